/*
 * Keeps the auxiliary and monitor trace descriptors of an oven run in step with config and method
 * changes. On a config change the base is notified, the old arrays are dropped and new ones are
 * built from _traceInfo. On a method change or a stop-time change, each auxiliary trace's RunTime
 * is reset from the stop time. UpdateRunTime indexes the auxiliary array built by
 * CreateTraceRunInfo, so that build must come first.
 */
using System;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// トレースの情報を保持するクラス
    /// </summary>
    public class TraceRunInfo :
        RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TraceRunInfo()
            : base()
        { }

        #region Public メソッド

        /// <summary>
        /// コンフィグデータの変更が通知された
        /// </summary>
        public override void NotifyConfigChange()
        {
            // The base runs first; the rebuild below reads _traceInfo afterwards.
            base.NotifyConfigChange();

            if (_auxTraceRunInfo != null)
            {
                //既存の配列をクリアする
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                // Nulling the array means that a config with no auxiliary traces leaves it null,
                // so no stale entries remain.
                _auxTraceRunInfo = null;
            }

            if (_monitorTraceDataInfo != null)
            {
                //既存の配列をクリアする
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            // The rebuild only creates each array when its count is above zero.
            CreateTraceRunInfo();
        }

        /// <summary>
        /// メソッドデータの変更が通知された
        /// </summary>
        public override void NotifyMethodChange()
        {
            // A method change does not rebuild the descriptors; it only refreshes the run times.
            UpdateRunTime();
        }
        #endregion


        #region Protected メソッド

        /// <summary>
        /// 停止時間が変更された
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }
        #endregion


        #region Private メソッド

        /// <summary>
        /// トレースの情報を作成する
        /// </summary>
        private void CreateTraceRunInfo()
        {
            //補助トレースの情報を作成する
            if (_traceInfo.NumAuxTraces > 0)
            {
                // Each config entry gets a new descriptor at the same index, so the array length
                // equals NumAuxTraces.
                _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];

                for (int i = 0; i < _auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo ARTraceRunInfo
                        = DataFactory.CreateAuxTraceRunInfo();
                    // RunTime starts at 0 and is filled in later by UpdateRunTime; AdjustRunTime
                    // is set and the sample frequency is 1.
                    ARTraceRunInfo.AdjustRunTime = true;
                    ARTraceRunInfo.RunTime = 0;
                    ARTraceRunInfo.SampleFreq = 1;
                    ARTraceRunInfo.TraceName = _traceInfo.AuxTraceInfo[i].TraceName;
                    ARTraceRunInfo.YAxisMult = _traceInfo.AuxTraceInfo[i].YAxisMult;
                    ARTraceRunInfo.YAxisTitle = _traceInfo.AuxTraceInfo[i].YAxisTitle;

                    _auxTraceRunInfo[i] = ARTraceRunInfo;
                }
            }

            //トレースの情報を作成する
            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo MonitorTraceDataInfo
                        = DataFactory.CreateMonitorTraceDataInfo();

                    IUCMonitorTraceInfo monitorTraceInfo = _traceInfo.MonitorTraceInfo[i];
                    // 縦軸のユニットと TraceName を足してシミュレーションデータとして作成する
                    MonitorTraceDataInfo.TraceName = 
                        String.Format("{0} ({1})", monitorTraceInfo.TraceName, monitorTraceInfo.YAxisTitle);
                    MonitorTraceDataInfo.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    MonitorTraceDataInfo.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;

                    _monitorTraceDataInfo[i] = MonitorTraceDataInfo;
                }
            }
        }

        /// <summary>
        /// ランタイムを更新する
        /// </summary>
        private void UpdateRunTime()
        {
            //補助トレースのランタイムを更新する
            for (int i = 0; i < NumAuxTraces; i++)
            {
                // Run time is the stop time times 60, so a stop time of 10 gives 600.
                _auxTraceRunInfo[i].RunTime = _stopTime * 60;
            }
        }
        #endregion
    }
}
