/*
 * Device control on the unified interface that adds UV spectrum and chromatogram trace reads, and
 * extends monitor-trace dequeuing with spectra monitor reads. Each run-trace read casts the stored
 * UnifiedControlIF to the matching interface, forwards this device's number and the trace number,
 * and falls back to empty results when the interface is missing. The monitor override first takes
 * the base class's trace list, then queries each spectra monitor trace by number.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// クロマトトレース、UVスペクトルトレースに対し操作できるデバイスコントロールクラスです
    /// </summary>
    public class UCDeviceControlUnifiedUVSpectrum : UCDeviceControlUnified, IDeviceControlRunChromTrace, IDeviceControlRunUVSpectrum
    {
        /// <summary>
        /// Number of spectra monitor traces queried on each dequeue. It is set only by the
        /// constructor.
        /// </summary>
        private int _spectraMonitorTraceCount;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="unifiedControlIF"></param>
        public UCDeviceControlUnifiedUVSpectrum(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF,
            int deviceNumber, int monitorTraceCount, int spectraCount, bool isMasterDevice, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, action)
        {
            // Stored separately from monitorTraceCount, which goes to the base class and drives
            // the base dequeue.
            this._spectraMonitorTraceCount = spectraCount;
        }

        /// <summary>
        /// モニタートレースデータの取得
        /// </summary>
        /// <returns></returns>
        public override List<TraceData<IUCMonitorTraceDataInfo>> OnDequeueMonitorTrace()
        {
            // The base dequeue runs first, so the normal monitor traces are gathered whether or
            // not spectra monitoring is supported.
            List<TraceData<IUCMonitorTraceDataInfo>> traceList = base.OnDequeueMonitorTrace();

            IUCUnifiedControlSpectraMonitorTrace unifiedControlIF = this.UnifiedControlIF as IUCUnifiedControlSpectraMonitorTrace;
            // Without IUCUnifiedControlSpectraMonitorTrace, no spectra reads are attempted and the
            // base list is returned as is.
            if (unifiedControlIF == null)
            {
                return traceList;
            }

            // Trace numbers start at 1 and include the count. A count of 2 calls traces 1 and 2,
            // while 0 or a negative count makes no calls.
            for (int i = 1; i <= this._spectraMonitorTraceCount; i++)
            {
                IUCMonitoringSpectra[] monitoringSpectraArray;
                IUCMonitorTraceDataInfo traceDataInfo;
                unifiedControlIF.GetSpectraMonitorTraceData(DeviceNumber, i, out traceDataInfo, out monitoringSpectraArray);
            }

            return traceList;
        }

        /// <summary>
        /// UVスペクトルトレースデータの取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="uvSpectraArray"></param>
        /// <param name="traceDataInfo"></param>
        public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            var unifiedControlIF = this.UnifiedControlIF as IUCUnifiedControlUVSpectrumTraces;
            // Null means UnifiedControlIF lacks IUCUnifiedControlUVSpectrumTraces. Empty spectra
            // and a default info built with true fill the out parameters.
            if (unifiedControlIF == null)
            {
                uvSpectraArray = new IUCUVSpectra[0];
                traceDataInfo = new UCUVSpectrumTraceDataInfo(true);
                return;
            }

            // The unified call is addressed with this instance's DeviceNumber.
            unifiedControlIF.GetUVSpectrumRunTraceData(this.DeviceNumber, traceNumber, out uvSpectraArray, out traceDataInfo);
        }

        /// <summary>
        /// クロマトトレースデータの取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="time"></param>
        /// <param name="chromData"></param>
        /// <param name="traceDataInfo"></param>
        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            var unifiedControlIF = this.UnifiedControlIF as IUCUnifiedControlChromTraces;
            // Checked independently of the spectrum interface, so chromatogram reads can succeed
            // while spectrum reads return empty results, or the other way round.
            if (unifiedControlIF == null)
            {
                time = new double[0];
                chromData = new double[0];
                traceDataInfo = new UCChromTraceDataInfo(true);
                return;
            }

            unifiedControlIF.GetChromTraceData(this.DeviceNumber, traceNumber, out time, out chromData, out traceDataInfo);
        }
    }
}
