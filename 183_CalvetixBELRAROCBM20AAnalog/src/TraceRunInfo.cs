/*
 * Builds and keeps run information for chromatogram and monitor traces from the configured trace
 * info and the current method. A configuration change drops both arrays and rebuilds them from
 * _traceInfo. A method change then sets acquisition, sample frequency, Y-axis multiplier and run
 * time on the first chromatogram trace only. Run time is refreshed on both method changes and
 * stop-time changes.
 */
using System;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// トレース情報クラス
    /// </summary>
    public class TraceRunInfo : RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TraceRunInfo()
            : base()
        {
        }

        /// <summary>
        /// コンフィギュレーション変更通知を行う。
        /// </summary>
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange ();

            if(_chromTraceRunInfo != null)
            {
                // Clearing and nulling the old array matters when the new configuration has no
                // traces of this kind, because CreateTraceRunInfo then leaves the field null.
                Array.Clear(_chromTraceRunInfo , 0 , _chromTraceRunInfo.Length);
                _chromTraceRunInfo = null;
            }

            if (_monitorTraceDataInfo != null)
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            CreateTraceRunInfo();
        }

        /// <summary>
        /// メソッド変更を通知する。
        /// </summary>
        public override void NotifyMethodChange()
        {
            // Nothing is updated until method data exists. After that, the code assumes
            // _chromTraceRunInfo holds at least one element from an earlier configuration change.
            if(_methodData != null)
            {
                if (_methodData.DataAcquisition == true)
                {
                     _chromTraceRunInfo[0].Acquire = true;
                }
                else
                {
                    _chromTraceRunInfo[0].Acquire = false;
                }

                _chromTraceRunInfo[0].SampleFreq = CommonData.SamplingRate.GetFrequency( _methodData.SamplingRate );
				// The multiplier is always 0.001 from GetScaleFactor, replacing the value copied
				// from the configured trace info.
				_chromTraceRunInfo[0].YAxisMult = GetScaleFactor();

                UpdateRunTime();
            }
        }

        /// <summary>
        /// 解析停止時間変更時の処理を行う。
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            // A stop-time change only affects the result when the method does not use its own
            // acquisition stop time.
            UpdateRunTime();
        }

        /// <summary>
        /// RCTraceRunInfoを作成する。
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // A count of zero or less leaves the array null.
            if(_traceInfo.NumChromTraces > 0)
            {
                 _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];

                for (int i = 0; i < _chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo p = DataFactory.CreateChromTraceRunInfo();
                    p.Acquire = false;
                    p.IsEquidistant = true;
                    p.IsIntegrable = true;
                    p.RunDelayTime = 0.0;
                    p.RunTime = 0.0;
                    // These defaults (acquisition off, sample frequency 10.0, run time 0) stay in
                    // place until NotifyMethodChange overwrites the first trace.
                    p.SampleFreq = 10.0;
                    p.TraceName = _traceInfo.ChromTraceInfo[i].TraceName;
                    p.YAxisMult = _traceInfo.ChromTraceInfo[i].YAxisMult;
                    p.YAxisTitle = _traceInfo.ChromTraceInfo[i].YAxisTitle;
                    _chromTraceRunInfo[i] = p;
                }
            }

            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo p = DataFactory.CreateMonitorTraceDataInfo();

                    IUCMonitorTraceInfo info = _traceInfo.MonitorTraceInfo[i];

                    // トレース名に単位を加える　（例）RI-A  mV/min
                    p.TraceName =string.Format("{0} ({1})", info.TraceName, info.YAxisTitle);

                    p.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    p.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;
                    _monitorTraceDataInfo[i] = p;
                }
            }
        }

        /// <summary>
        /// 解析時間を更新する。
        /// </summary>
        private void UpdateRunTime()
        {
            // The chosen stop time is scaled by 60. For example, an AcquisitionStopTime of 15
            // gives a RunTime of 900, and without method data or the flag, _stopTime is scaled the
            // same way.
            if (_methodData != null && _methodData.UseAcquisitionStopTime == true)
            {
                _chromTraceRunInfo[0].RunTime = _methodData.AcquisitionStopTime * 60;
            }

			else _chromTraceRunInfo[0].RunTime = _stopTime * 60;
        }

		/// <summary>
		/// スケールファクタを求める
		/// </summary>
		/// <returns></returns>
		private double GetScaleFactor()
		{
			// This is a constant, and it is applied only to the first chromatogram trace.
			double result = 0.001;

			return result;
		}
	}
}
