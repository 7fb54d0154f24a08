/*
 * Keeps the system controller's chromatogram and monitor trace run information in step with its
 * configuration and method. A config change discards both arrays and rebuilds them from _traceInfo
 * with neutral defaults. A method change then sets the first chromatogram trace's acquire flag,
 * sample frequency and Y scale, and recomputes its run time. Run time is also recomputed when the
 * stop time changes. Method updates do nothing until a config change has built the chromatogram
 * array.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// SystemController用トレース実行情報クラス
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public TraceRunInfo()
        {

        }

        /// <summary>
        /// Config が変更された時のイベント
        /// </summary>
        public override void NotifyConfigChange()
        {
            // The base handler runs before the old arrays are discarded and rebuilt.
            base.NotifyConfigChange();

            // トレース情報クリア
            if (_chromTraceRunInfo != null)
            {
                // Elements are cleared before the reference is dropped. Setting the field to null
                // means a config with no chromatogram traces leaves it null instead of keeping the
                // previous traces.
                System.Array.Clear(_chromTraceRunInfo, 0, _chromTraceRunInfo.Length);
                _chromTraceRunInfo = null;
            }
            if (_monitorTraceDataInfo != null)
            {
                System.Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            // トレース情報作成
            this.CreateTraceRunInfo();
        }
        
        /// <summary>
        /// Method が変更された時のイベント
        /// </summary>
        public override void NotifyMethodChange()
        {
            // Until a config change has created the array, there is no trace to update.
            if (_chromTraceRunInfo == null) return;

            //EE_Trace[0]
            if (_methodData != null)
            {
                // The acquire flag simply mirrors the method's DataAcquisition value.
                if (_methodData.DataAcquisition)
                {
                    _chromTraceRunInfo[0].Acquire = true;
                }
                else
                {
                    _chromTraceRunInfo[0].Acquire = false;
                }
                // Only trace 0 is tied to the method; other chromatogram traces keep the defaults
                // set when they were created. The frequency is 1000.0 divided by SamplingPeriod,
                // so a period of 500 gives 2.0.
                _chromTraceRunInfo[0].SampleFreq = GetSamplingFrequency();    //データ取り込み周期[ms] → サンプルフレーム[回/sec]
                // The Y scale is the constant 0.001, whatever the method contains.
                _chromTraceRunInfo[0].YAxisMult = GetScaleFactor();           //信号値を単位当量 0.0 ～ 1.0 に変換する為の除数。

                // Run time depends on method fields, so it is refreshed after each method update.
                this.UpdateRunTime();
            }
        }
        
        /// <summary>
        /// サンプリング間隔をサンプリング周波数に変換
        /// </summary>
        private double GetSamplingFrequency()
        {
            //データ取り込み周期[ms] → サンプルフレーム[回/sec]
            return (1000.0 / _methodData.SamplingPeriod);
        }

        /// <summary>
        /// 停止時間が変更された際のイベント
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            // Stop time only matters to run time when the method does not use its own acquisition
            // stop time.
            this.UpdateRunTime();
        }

        /// <summary>
        /// 分析情報を元にTraceRunInfoを作成する
        /// </summary>
        private void CreateTraceRunInfo()
        {
            //クロマトグラム作成
            if (_traceInfo.NumChromTraces > 0)
            {
                // One run-info element is created per configured chromatogram trace. A count of
                // zero leaves the array null, so later method updates are ignored.
                _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];

                for (int i = 0; i < _chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo chromTraceInfo = DataFactory.CreateChromTraceRunInfo(_traceInfo.ChromTraceInfo[i]);
                    chromTraceInfo.Acquire = false;
                    chromTraceInfo.RunDelayTime = 0.0;                               //Delay なし
                    chromTraceInfo.RunTime = 0.0;
                    // The starting value of 10 matches a 100 ms period. NotifyMethodChange
                    // overwrites it for trace 0.
                    chromTraceInfo.SampleFreq = 10.0; //取り込み間隔 0.1sec = 10Hz
                    _chromTraceRunInfo[i] = chromTraceInfo;
                }
            }
            // モニター CFは．．．
            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

                for (int index = 0; index < _monitorTraceDataInfo.Length; index++)
                {
                    IUCMonitorTraceDataInfo monitorTraceInfo = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo info = _traceInfo.MonitorTraceInfo[index];
                    // The monitor name combines the trace name with its Y-axis title in
                    // parentheses; for example, name A with title B gives "A (B)".
                    monitorTraceInfo.TraceName = string.Format("{0} ({1})", info.TraceName, info.YAxisTitle);
                    monitorTraceInfo.YAxisMult = _traceInfo.MonitorTraceInfo[index].YAxisMult;
                    monitorTraceInfo.YAxisTitle = _traceInfo.MonitorTraceInfo[index].YAxisTitle;
                    _monitorTraceDataInfo[index] = monitorTraceInfo;
                }
            }
        }
        /// <summary>
        /// 実行時間の更新
        /// </summary>
        private void UpdateRunTime()
        {

            // Both the array and the method are required. Without either one, run time is left
            // unchanged.
            if (_chromTraceRunInfo == null || _methodData == null) return;

            if (_methodData.UseAcquisitionStopTime)
            {
                // The chosen stop time is multiplied by 60, so 12.5 becomes 750.0. The method's
                // acquisition stop time is used when UseAcquisitionStopTime is set; otherwise the
                // inherited _stopTime is used.
                _chromTraceRunInfo[0].RunTime = _methodData.AcquisitionStopTime * 60.0;
            }
            else
            {
                _chromTraceRunInfo[0].RunTime = _stopTime * 60.0;
            }
        }

        /// <summary>
        /// スケールファクタを得る。
        /// </summary>
        /// <returns>スケールファクタ[-]</returns>
        private double GetScaleFactor()
        {
            //スケールファクター
            return 0.001;
        }
    }
}
