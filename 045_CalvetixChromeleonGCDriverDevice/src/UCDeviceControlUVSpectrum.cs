/*
 * Reads UV spectrum and chromatogram trace data for a device driven by a plain control interface.
 * Each method casts ControlIF to the matching trace interface and forwards the call when the cast
 * works; otherwise it returns empty arrays and a trace info whose end-of-data flag is true.
 * TraceData is a separate generic holder that pairs a trace number and info object with time and
 * data values, stored as pairs and split back into arrays on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// CalService用UVスペクトル対応UCデバイスコントロール用デバイスコントロールクラスです。
    /// </summary>
    public class UCDeviceControlUVSpectrum : UCDeviceControl
        , IDeviceControlRunChromTrace
        , IDeviceControlRunUVSpectrum
    {
        #region Constructors

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="instrumentName">装置名</param>
        /// <param name="controlIF">コントロールIFインスタンス。</param>
        /// <param name="monitorTraceCount">モニタトレース数。</param>
        /// <param name="deviceReadyCheck">機器状態確認ロジック。</param>
        public UCDeviceControlUVSpectrum(string instrumentName, IUCControlIFBase controlIF, int monitorTraceCount, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
            : base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, action)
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
            // A ControlIF that supports chromatogram traces but not UV spectra still takes the
            // fallback here, since each interface is checked on its own.
            IUCControlUVSpectrumTraces ucControlUVSpectrumTraces = ControlIF as IUCControlUVSpectrumTraces;
            if (ucControlUVSpectrumTraces != null)
            {
                ucControlUVSpectrumTraces.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
                return;
            }
            // An empty array rather than null lets callers loop over the result without a null
            // check.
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
            IUCControlChromTraces ucControlChromTraces = ControlIF as IUCControlChromTraces;
            if (ucControlChromTraces != null)
            {
                // The return keeps the fallback below from overwriting the callee's results.
                ucControlChromTraces.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
                return;
            }
            time = new double[0];
            chromData = new double[0];
            // AsyncではEndOfDataFlasgを常時PresenceにしているのでAsyncにあわせる
            traceDataInfo = new UCChromTraceDataInfo(true);
            return;
        }
        #endregion
    }

    /// <summary>
    /// Nothing here changes the trace number or info after construction; only subclasses can reach
    /// the stored pairs, through TimeDataList.
    /// </summary>
    public class TraceData<TraceInfoType> where TraceInfoType : class
    {
        private int _traceNo = 0;
        private TraceInfoType _info = null;
        private List<KeyValuePair<double, double>> _timeDataList = new List<KeyValuePair<double, double>>();
        /// <summary>
        /// Returns the live list, so a subclass that edits it changes what GetTimeArray and
        /// GetDataArray return.
        /// </summary>
        protected List<KeyValuePair<double, double>> TimeDataList
        {
            get { return this._timeDataList; }
        }
        public TraceData(int traceNo, TraceInfoType traceInfo, double[] time, double[] data)
        {
            this._traceNo = traceNo;
            this._info = traceInfo;
            // The pair count is the shorter array's length and extra values are dropped: time of
            // length 5 with data of length 3 gives i = 3 and pairs (time[0], data[0]) to (time[2],
            // data[2]). A null array makes Count throw ArgumentNullException.
            for (int i = Math.Min(time.Count(), data.Count()), i0 = 0; i0 < i; ++i0)
            {
                this._timeDataList.Add(new KeyValuePair<double, double>(time[i0], data[i0]));
            }
        }

        public int GetTraceNo()
        {
            return _traceNo;
        }

        public TraceInfoType GetTraceInfo()
        {
            return _info;
        }

        /// <summary>
        /// Each call builds a new array in stored order, so changes to it do not reach the stored
        /// pairs.
        /// </summary>
        public double[] GetTimeArray()
        {
            List<double> timeList = new List<double>();
            this._timeDataList.ForEach(one => timeList.Add(one.Key));
            return timeList.ToArray();
        }

        public double[] GetDataArray()
        {
            List<double> dataList = new List<double>();
            this._timeDataList.ForEach(one => dataList.Add(one.Value));
            return dataList.ToArray();
        }
    }
}
