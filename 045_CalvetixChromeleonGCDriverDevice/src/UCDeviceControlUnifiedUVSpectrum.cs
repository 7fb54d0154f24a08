/*
 * Reads UV spectrum and chromatogram trace data for one device behind a unified control interface.
 * Both methods pass the base class's DeviceNumber along with the trace number to the matching
 * unified trace interface when UnifiedControlIF implements it. Each interface is checked
 * separately, so an interface with only chromatogram support still answers chromatogram requests
 * while UV spectrum requests get an empty array and an end-of-data info.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// 統合IF用UVスペクトル対応UCデバイスコントロール用デバイスコントロールクラスです。
    /// </summary>
    public class UCDeviceControlUnifiedUVSpectrum : UCDeviceControlUnified
        , IDeviceControlRunChromTrace
        , IDeviceControlRunUVSpectrum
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
        public UCDeviceControlUnifiedUVSpectrum(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber, int monitorTraceCount, bool isMasterDevice, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, unifiedControlIF, deviceNumber, monitorTraceCount, isMasterDevice, deviceReadyCheck, action)
        {
        }
        #endregion

        #region IDeviceControlRunUVSpectrum メンバ

        /// <summary>
        /// UVスペクトルの測定結果を取得します。
        /// </summary>
        /// <param name="traceNumber">トレース番号を指定します。</param>
        /// <param name="uvSpectraArray">[OUT]UVスペクトル取得用のデータクラスで取得した結果を取得します。</param>
        /// <param name="traceDataInfo">[OUT]トレースデータ取得時の情報を格納したインスタンスを取得します。</param>
        public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // The as cast returns null both when the interface is missing and when
            // UnifiedControlIF is null; both take the fallback.
            IUCUnifiedControlUVSpectrumTraces ucUnifiedControlUVSpectrumTraces = UnifiedControlIF as IUCUnifiedControlUVSpectrumTraces;
            if (ucUnifiedControlUVSpectrumTraces != null)
            {
                // DeviceNumber picks this device's spectra within the shared interface; returning
                // right after keeps the callee's out values.
                ucUnifiedControlUVSpectrumTraces.GetUVSpectrumRunTraceData(this.DeviceNumber, traceNumber, out uvSpectraArray, out traceDataInfo);
                return;
            }
            // A zero-length array rather than null lets callers loop over the result without a
            // null check.
            uvSpectraArray = new IUCUVSpectra[0];
            // AsyncではEndOfDataFlasgを常時PresenceにしているのでAsyncにあわせる
            traceDataInfo = new UCUVSpectrumTraceDataInfo(true);
            return;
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
            // Same pattern as the UV spectrum method but with the chromatogram interface, so the
            // two checks can go different ways for one UnifiedControlIF.
            IUCUnifiedControlChromTraces ucUnifiedControlChromTraces = UnifiedControlIF as IUCUnifiedControlChromTraces;
            if (ucUnifiedControlChromTraces != null)
            {
                ucUnifiedControlChromTraces.GetChromTraceData(this.DeviceNumber, traceNumber, out time, out chromData, out traceDataInfo);
                return;
            }
            // Time and data are both empty, keeping their lengths equal for callers that pair them
            // by index.
            time = new double[0];
            chromData = new double[0];
            // AsyncではEndOfDataFlasgを常時PresenceにしているのでAsyncにあわせる
            traceDataInfo = new UCChromTraceDataInfo(true);
            return;
        }
        #endregion
    }
}
