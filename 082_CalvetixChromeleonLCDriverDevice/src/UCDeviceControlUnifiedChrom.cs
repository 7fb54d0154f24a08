/*
 * Device control on the unified interface that adds chromatogram trace reads. The read casts the
 * stored UnifiedControlIF to the chromatogram-traces interface and forwards the call. If the cast
 * fails, it returns empty arrays and a default info instead of throwing.
 */
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// クロマトトレースに対し操作できるデバイスコントロールクラスです
    /// </summary>
    public class UCDeviceControlUnifiedChrom : UCDeviceControlUnified, IDeviceControlRunChromTrace
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="unifiedControlIF"></param>
        public UCDeviceControlUnifiedChrom(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF,
            int deviceNumber, int monitorTraceCount, bool isMasterDevice, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, action)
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
            var unifiedControlIF = this.UnifiedControlIF as IUCUnifiedControlChromTraces;
            // Null when UnifiedControlIF does not implement IUCUnifiedControlChromTraces. Every
            // out parameter still gets a value, so callers never see unassigned data.
            if (unifiedControlIF == null)
            {
                time = new double[0];
                chromData = new double[0];
                traceDataInfo = new UCChromTraceDataInfo(true);
                return;
            }

            // Unlike the plain-interface version, the unified call also takes this instance's
            // DeviceNumber. This addresses the request to this device. Results pass through
            // unchanged.
            unifiedControlIF.GetChromTraceData(this.DeviceNumber, traceNumber, out time, out chromData, out traceDataInfo);
        }
    }
}
