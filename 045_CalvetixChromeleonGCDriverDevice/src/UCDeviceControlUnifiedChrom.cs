/*
 * Reads chromatogram trace data for one device behind a unified control interface.
 * GetChromTraceData passes this control's DeviceNumber with the trace number, so a shared
 * interface can tell which device is meant; when UnifiedControlIF lacks chromatogram trace
 * support, empty arrays and an end-of-data info come back instead.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// UCデバイスコントロール用デバイスコントロールクラスです。
    /// </summary>
    public class UCDeviceControlUnifiedChrom :
        UCDeviceControlUnified
        , IDeviceControlRunChromTrace
    {
        #region Constructors

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="instrumentName">装置名</param>
        /// <param name="unifiedControlIF">統合IFインスタンス。</param>
        /// <param name="deviceNumber">機器番号。</param>
        /// <param name="monitorTraceCount">モニタトレース数。</param>
        /// <param name="isMasterDevice">マスタ機器フラグ。</param>
        /// <param name="deviceReadyCheck">機器状態確認ロジック。</param>
        public UCDeviceControlUnifiedChrom(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber, int monitorTraceCount, bool isMasterDevice, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, action)
        {
        }

        #endregion

        #region IDeviceControlRunChromatographTrace メンバ

        /// <summary>
        /// <para>クロマトグラムデータの測定結果を取得します。</para>
        /// <para>データの取得結果は、パラメータに格納されます。</para>
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="time">測定時間格納用配列</param>
        /// <param name="chromData">クロマトデータ格納用配列</param>
        /// <param name="traceDataInfo">トレースデータ取得時の情報を格納したインスタンスを取得します。</param>
        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            // A null UnifiedControlIF also makes the cast yield null and so takes the fallback
            // path.
            IUCUnifiedControlChromTraces ucUnifiedControlChromTraces = UnifiedControlIF as IUCUnifiedControlChromTraces;
            if (ucUnifiedControlChromTraces != null)
            {
                // DeviceNumber comes from the base class and selects this device's trace within
                // the shared interface; the return keeps the fallback from overwriting the
                // results.
                ucUnifiedControlChromTraces.GetChromTraceData(this.DeviceNumber, traceNumber, out time, out chromData, out traceDataInfo);
                return;
            }
            // Both arrays have length zero, so time and data counts still match for callers that
            // pair them by index.
            time = new double[0];
            chromData = new double[0];
            // AsyncではEndOfDataFlasgを常時PresenceにしているのでAsyncにあわせる
            traceDataInfo = new UCChromTraceDataInfo(true);
            return;
        }
        #endregion
    }
}
