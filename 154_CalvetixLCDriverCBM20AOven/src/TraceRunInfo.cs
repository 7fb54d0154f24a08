/*
 * Keeps the aux and monitor trace descriptions that the common GUI reads during a run, and ties
 * every aux trace's RunTime to the stop time. A configuration change runs the base handling,
 * discards the old arrays, rebuilds them from _traceInfo and then sets the run time. Method and
 * stop-time changes only recompute RunTime on the existing aux traces.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using CalvetixLCBase = Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// 分析実行中に共通GUIへ提供するデータの特性を保持するクラス
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        #region Constructor
        #endregion Constructor

        #region Override methods
        /// <summary>
        /// 装置構成の情報を更新する処理が成功した通知を受け取る
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Base processing runs before the arrays are rebuilt from _traceInfo.
            base.NotifyConfigChange();

            if (_auxTraceRunInfo != null)
            {
                // Dropping the old arrays means a new configuration with zero traces of a kind
                // leaves that field null instead of holding stale entries.
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                _auxTraceRunInfo = null;
            }
            if (_monitorTraceDataInfo != null)
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            // The rebuilt aux traces take their RunTime from the current stop time through
            // UpdateRunTime.
            CreateTraceRunInfo();
            // This must follow CreateTraceRunInfo, which sets each new aux trace's RunTime to 0.
            UpdateRunTime();
        }

        /// <summary>
        /// 装置メソッドの設定が成功した通知を受け取る。
        /// </summary>
        public override void NotifyMethodChange()
        {
            // A method change does not rebuild the traces; it only refreshes RunTime.
            UpdateRunTime();
        }

        /// <summary>
        /// StopTimeが変わった時に呼ばれる処理
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }
        #endregion Override methods


        #region Private methods
        /// <summary>
        /// 各トレースの作成
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // With no aux traces configured, no array is created and the field stays null.
            if (_traceInfo.NumAuxTraces > 0)
            {
                _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
                for (int i = 0; i < _auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo auxTraceInfo = DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[i]);
                    auxTraceInfo.AdjustRunTime = true;
                    // The RunTime of 0 is a placeholder that UpdateRunTime overwrites right after
                    // creation in NotifyConfigChange.
                    auxTraceInfo.RunTime = 0;
                    auxTraceInfo.SampleFreq = 1;

                    _auxTraceRunInfo[i] = auxTraceInfo;
                }
            }

            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo monTrace = DataFactory.CreateMonitorTraceDataInfo();
                    var monTraceInfo = _traceInfo.MonitorTraceInfo[i];
                    // The display name appends the Y-axis title in parentheses; for example, a
                    // trace "Oven" with title "degC" becomes "Oven (degC)".
                    monTrace.TraceName = string.Format("{0} ({1})", monTraceInfo.TraceName, monTraceInfo.YAxisTitle);

                    monTrace.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    monTrace.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;

                    _monitorTraceDataInfo[i] = monTrace;
                }
            }
        }

        /// <summary>
        /// 分析時間を更新する
        /// </summary>
        private void UpdateRunTime()
        {
            // The loop is bounded by the NumAuxTraces property rather than the array length.
            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                // RunTime is the stop time multiplied by 60, so a stop time of 10 gives 600.
                _auxTraceRunInfo[i].RunTime = _stopTime * 60d;
            }
        }
        #endregion Private methods
    }
}
