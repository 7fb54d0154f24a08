/*
 * Keeps the run-time descriptions of the aux and monitor traces in step with the configuration and
 * the method. A configuration change clears both arrays, rebuilds them from _traceInfo, then sets
 * run times. Method and stop-time changes only recompute the run times, which UpdateRunTime
 * derives from the stop time in minutes.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 分析実行中に共通GUIへ提供するデータの特性を保持するクラス
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// 装置構成の情報を更新する処理が成功した通知を受け取る
        /// </summary>
        public override void NotifyConfigChange()
        {
            // The base handling runs first. The arrays are then rebuilt from _traceInfo as it
            // stands afterwards.
            base.NotifyConfigChange();
            if (_auxTraceRunInfo != null)
            {
                // Cleared and set to null so that a configuration without aux or monitor traces
                // leaves null arrays rather than stale entries.
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                _auxTraceRunInfo = null;
            }
            if (_monitorTraceDataInfo != null)
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }
            CreateTraceRunInfo();
            // Needed after the rebuild, because new aux entries start with RunTime 0.
            UpdateRunTime();
        }

        /// <summary>
        /// 装置メソッドの設定が成功した通知を受け取る。
        /// </summary>
        public override void NotifyMethodChange()
        {
            UpdateRunTime();
        }

        /// <summary>
        /// StopTimeが変わった時に呼ばれる処理
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }

        /// <summary>
        /// 各トレースの作成
        /// </summary>
        private void CreateTraceRunInfo()
        {
            if (_traceInfo.NumAuxTraces > 0)
            {
                _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
                for (int i = 0; i < _auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo auxTraceInfo = DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[i]);
                    // New entries start at RunTime 0, with AdjustRunTime set and a sample
                    // frequency of 1.
                    auxTraceInfo.AdjustRunTime = true;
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
                    IUCMonitorTraceInfo monTraceInfo = _traceInfo.MonitorTraceInfo[i];
                    // The monitor trace name carries its axis title, in the form "Name (Title)".
                    monTrace.TraceName = string.Format("{0} ({1})", monTraceInfo.TraceName, monTraceInfo.YAxisTitle);
                    monTrace.YAxisMult = monTraceInfo.YAxisMult;
                    monTrace.YAxisTitle = monTraceInfo.YAxisTitle;
                    _monitorTraceDataInfo[i] = monTrace;
                }
            }
        }

        /// <summary>
        /// 分析時間を更新する (分 → 秒)
        /// </summary>
        private void UpdateRunTime()
        {
            // The loop runs to NumAuxTraces, so _auxTraceRunInfo must hold that many entries when
            // this runs.
            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                // Converts minutes to seconds; for example, a stop time of 12.5 gives 750.
                _auxTraceRunInfo[i].RunTime = _stopTime * 60d;
            }
        }
    }
}
