/*
 * Device control for instruments reached through a plain control interface, adding chromatogram
 * trace reads to the base UCDeviceControl. The read casts the stored ControlIF to the
 * chromatogram-traces interface and forwards the call. If the cast fails, it returns empty results
 * instead of throwing.
 */
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// クロマトトレースに対し操作できるデバイスコントロールクラスです
    /// </summary>
    public class UCDeviceControlChrom : UCDeviceControl, IDeviceControlRunChromTrace
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="controlIF"></param>
        public UCDeviceControlChrom(string instrumentName, IUCControlIFBase controlIF,
            int monitorTraceCount, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, action)
        {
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
            // The cast yields null when ControlIF does not implement IUCControlChromTraces. All
            // three out parameters must still be set before returning, so empty arrays and a
            // default info built with true are used.
            if (controlIF == null)
            {
                time = new double[0];
                chromData = new double[0];
                traceDataInfo = new UCChromTraceDataInfo(true);
                return;
            }

            // The time array, data array and info come straight from the interface without copying
            // or checks.
            controlIF.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }
    }
}
