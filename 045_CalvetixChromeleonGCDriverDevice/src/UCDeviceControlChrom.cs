/*
 * Reads chromatogram trace data for a device driven by a plain control interface.
 * GetChromTraceData forwards to ControlIF when that object also supports chromatogram traces, and
 * otherwise answers with empty time and data arrays and an end-of-data flag set to true.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// UCデバイスコントロール用デバイスコントロールクラスです。
    /// </summary>
    public class UCDeviceControlChrom :
        UCDeviceControl
        , IDeviceControlRunChromTrace
    {
        #region Constructors

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="instrumentName">装置名</param>
        /// <param name="controlIF">コントロールIFインスタンス。</param>
        /// <param name="monitorTraceCount">モニタトレース数。</param>
        /// <param name="deviceReadyCheck">機器状態確認ロジック。</param>
        public UCDeviceControlChrom(string instrumentName, IUCControlIFBase controlIF, int monitorTraceCount, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, action)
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
            // The as cast yields null when ControlIF lacks the trace interface or is itself null,
            // and both cases take the fallback below.
            IUCControlChromTraces ucControlChromTraces = ControlIF as IUCControlChromTraces;
            if (ucControlChromTraces != null)
            {
                ucControlChromTraces.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
                // Returning here keeps the fallback from overwriting the values the interface has
                // just set.
                return;
            }
            // Zero-length arrays rather than null let callers read Length and loop without a null
            // check, and the two arrays stay equal in length.
            time = new double[0];
            chromData = new double[0];
            // AsyncではEndOfDataFlasgを常時PresenceにしているのでAsyncにあわせる
            traceDataInfo = new UCChromTraceDataInfo(true);
            return;
        }
        #endregion
    }
}
