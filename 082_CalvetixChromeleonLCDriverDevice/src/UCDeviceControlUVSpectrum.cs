/*
 * Device control for instruments reached through a plain control interface, adding both UV
 * spectrum and chromatogram trace reads to the base UCDeviceControl. Each read casts the stored
 * ControlIF to the interface for that kind of trace and forwards the trace number. When the
 * interface lacks that capability, the read returns empty results instead of throwing. This lets
 * one instance serve both kinds of trace request even if only one is supported.
 */
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// クロマトトレース、UVスペクトルトレースに対し操作できるデバイスコントロールクラスです
    /// </summary>
    public class UCDeviceControlUVSpectrum : UCDeviceControl, IDeviceControlRunChromTrace, IDeviceControlRunUVSpectrum
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="controlIF"></param>
        public UCDeviceControlUVSpectrum(string instrumentName, IUCControlIFBase controlIF,
            int monitorTraceCount, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, action)
        {
        }

        /// <summary>
        /// UVスペクトルトレースデータの取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="uvSpectraArray"></param>
        /// <param name="traceDataInfo"></param>
        public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            var controlIF = this.ControlIF as IUCControlUVSpectrumTraces;
            // Null here means ControlIF does not implement IUCControlUVSpectrumTraces. An empty
            // spectra array and a default info built with true fill the required out parameters.
            if (controlIF == null)
            {
                uvSpectraArray = new IUCUVSpectra[0];
                traceDataInfo = new UCUVSpectrumTraceDataInfo(true);
                return;
            }

            // Spectra and info are returned exactly as the interface supplies them.
            controlIF.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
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
            var controlIF = this.ControlIF as IUCControlChromTraces;
            // Same fallback as the spectrum read, but it is checked separately against
            // IUCControlChromTraces. So one read can work while the other returns empty data.
            if (controlIF == null)
            {
                time = new double[0];
                chromData = new double[0];
                traceDataInfo = new UCChromTraceDataInfo(true);
                return;
            }

            controlIF.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }
    }
}
