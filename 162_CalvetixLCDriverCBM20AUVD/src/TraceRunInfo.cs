/*
 * Keeps the UV detector's run information for chromatogram, auxiliary and monitor traces in step
 * with configuration data, method data, stop time and live status. A configuration change clears
 * the inherited arrays and rebuilds them from _traceInfo with fixed defaults. A method change then
 * sets acquisition flags, sample rate, scale and names, followed by run times, and a stop time
 * change recomputes only the run times. UpdateMonitorTraceName renames monitor traces from device
 * status, adding the current wavelength to the Signal1 and Signal2 traces while the device is
 * online.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// 取得波形に関連する情報クラス。
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        private const int MAX_CHROM_TRACES = 2;
        private const int MAX_AUX_TRACES = 1;

        #region [ Constructor ]

        /// <summary>
        /// Constructor.
        /// </summary>
        public TraceRunInfo()
        {
        }

        #endregion

        #region [ Public method ]

        /// <summary>
        /// ユニット構成情報変更通知処理(Helper側から呼ばれる)
        /// </summary>
        public override void NotifyConfigChange()
        {
            // The base call runs before the arrays are rebuilt, and CreateTraceRunInfo below then
            // reads _traceInfo to size them.
            base.NotifyConfigChange();

            if (this._chromTraceRunInfo != null)
            {
                // Each existing array is emptied and dropped; if the new configuration has no
                // traces of a kind, that field stays null, because CreateTraceRunInfo creates an
                // array only when the count is above zero.
                Array.Clear(this._chromTraceRunInfo, 0, this._chromTraceRunInfo.Length);
                this._chromTraceRunInfo = null;
            }

            if (this._auxTraceRunInfo != null)
            {
                Array.Clear(this._auxTraceRunInfo, 0, this._auxTraceRunInfo.Length);
                this._auxTraceRunInfo = null;
            }

            if (this._monitorTraceDataInfo != null)
            {
                Array.Clear(this._monitorTraceDataInfo, 0, this._monitorTraceDataInfo.Length);
                this._monitorTraceDataInfo = null;
            }

            this.CreateTraceRunInfo();
        }

        /// <summary>
        /// メソッドデータ変更通知処理(Helper側から呼ばれる)
        /// </summary>
        public override void NotifyMethodChange()
        {
            // Acquisition flags are updated before run times; both need the trace arrays.
            this.UpdateTraceRunInfo();
            this.UpdateRunTime();
        }

        #endregion

        #region [ Private method ]

        /// <summary>
        /// This reads _methodData for sample rate and names even when acquisition is off; without
        /// method data they keep their earlier values.
        /// </summary>
        private void UpdateTraceRunInfo()
        {
            // 取得波形情報を更新する。

            // 取得波形数
            int numTrace = 0;

            // NOTE: DataAcquisition が false の場合はすべて取得しない。
            if (this._methodData != null && this._methodData.DataAcquisition)
            {
                // Any wavelength mode other than one or two wavelengths leaves numTrace at 0, so
                // no channel acquires.
                switch (this._methodData.WavelengthMode)
                {
                    case InitialSettings.OneWL:
                        numTrace = 1;
                        break;
                    case InitialSettings.TwoWL:
                        numTrace = 2;
                        break;
                }
            }

            // クロマトグラム取得チャンネル情報(Chromトレース情報として操作する)。
            for (int i = 0; i < this.NumChromTraces; i++)
            {
                // The first numTrace channels acquire and the rest do not; for example, with two
                // wavelengths and acquisition on, channels 0 and 1 acquire, and with one
                // wavelength only channel 0 does. This indexing needs the array built by a
                // configuration change first.
                if (i < numTrace)
                {
                    // 取得する。
                    this._chromTraceRunInfo[i].Acquire = true;
                }
                else
                {
                    // 取得しない。
                    this._chromTraceRunInfo[i].Acquire = false;
                }

                // Acquisition flags are set even without method data, but frequency, scale and
                // name are then left as they were.
                if (this._methodData == null)
                {
                    continue;
                }

                // サンプリング周波数[Hz]
                this._chromTraceRunInfo[i].SampleFreq = SamplingRate.GetFrequency(
                    this._methodData.SamplingRate);

                // 表示倍率
                this._chromTraceRunInfo[i].YAxisMult = this.GetScaleFactor();

                // トレース名
                double wavelength = (i == 0) ? this._methodData.Wavelength1 : this._methodData.Wavelength2;
                // Channel 0 uses Wavelength1 and every other index uses Wavelength2.
                string wavelengthStr = FormatWavelengthSetting(wavelength);

                // For a configured trace name "UV" and a wavelength of 254, the result is "UV, 254
                // nm".
                this._chromTraceRunInfo[i].TraceName = string.Format("{0}, {1}", 
                    this._traceInfo.ChromTraceInfo[i].TraceName, wavelengthStr);
            }
        }

        private string FormatWavelengthSetting(double wavelength)
        {
            // Uses default double formatting in the current culture, so 254 gives "254 nm" and
            // 254.5 gives "254.5 nm" or "254,5 nm" depending on the culture.
            return string.Format("{0} nm", wavelength);
        }

        /// <summary>
        /// ランストップ時間変更時処理
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            this.UpdateRunTime();
        }

        /// <summary>
        /// 取得波形に関する実行情報を生成する
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // Arrays are created only for kinds with a count above zero, so code that indexes them
            // must rely on the same counts.
            if (this._traceInfo.NumChromTraces > 0)
            {
                // Chromトレース情報を作成する
                this._chromTraceRunInfo = new IUCChromTraceRunInfo[this._traceInfo.NumChromTraces];

                // 取得波形ごとに作成する。
                for (int i = 0; i < this._chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo traceRunInfo =
                            DataFactory.CreateChromTraceRunInfo(this._traceInfo.ChromTraceInfo[i]);

                    // クロマ取得の初期値は常に「取得しない」で初期化する。
                    traceRunInfo.Acquire = false;
                    // Chromatogram traces start with no acquisition, zero delay and zero run time,
                    // and a 10 Hz sample frequency that the method update then replaces.
                    traceRunInfo.RunDelayTime = 0;
                    traceRunInfo.RunTime = 0;
                    traceRunInfo.SampleFreq = 10;

                    this._chromTraceRunInfo[i] = traceRunInfo;
                }
            }

            if (this._traceInfo.NumAuxTraces > 0)
            {
                // Auxトレース情報を作成する
                this._auxTraceRunInfo = new IUCAuxTraceRunInfo[this._traceInfo.NumAuxTraces];

                // Auxトレースごとに作成する。
                for (int i = 0; i < this._auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo traceRunInfo =
                            DataFactory.CreateAuxTraceRunInfo(this._traceInfo.AuxTraceInfo[i]);

                    // ランタイムを自動で調整する。
                    traceRunInfo.AdjustRunTime = true;

                    // Auxiliary traces start with zero run time at 1 Hz and adjust their run time
                    // automatically; UpdateRunTime later sets the run time from the stop time.
                    traceRunInfo.RunTime = 0;
                    traceRunInfo.SampleFreq = 1;

                    this._auxTraceRunInfo[i] = traceRunInfo;
                }
            }

            // モニタートレース情報を作成する
            if (this._traceInfo.NumMonitorTraces > 0)
            {
                this._monitorTraceDataInfo = new IUCMonitorTraceDataInfo[this._traceInfo.NumMonitorTraces];

                for (int i = 0; i < this._monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo traceRunInfo = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo traceInfo = this._traceInfo.MonitorTraceInfo[i];

                    // With no status yet, the initial monitor names hold only the trace name and
                    // unit.
                    traceRunInfo.TraceName = this.GetTraceName(i, null);
                    traceRunInfo.YAxisMult = traceInfo.YAxisMult;
                    traceRunInfo.YAxisTitle = traceInfo.YAxisTitle;

                    this._monitorTraceDataInfo[i] = traceRunInfo;
                }
            }
        }

        /// <summary>
        /// Depends on CreateTraceRunInfo having created _monitorTraceDataInfo; the count check uses
        /// _traceInfo while the loop runs over the array's own length.
        /// </summary>
        public void UpdateMonitorTraceName(StatusData status)
        {
            if (this._traceInfo.NumMonitorTraces > 0)
            {
                for (int i = 0; i < this._monitorTraceDataInfo.Length; i++)
                {
                    this._monitorTraceDataInfo[i].TraceName = this.GetTraceName(i, status);
                }
            }
        }

        private string GetTraceName(int traceIndex, StatusData status)
        {
            IUCMonitorTraceInfo traceInfo = this._traceInfo.MonitorTraceInfo[traceIndex];
            // The extended interface supplies the SignalID that selects the naming rule for online
            // status.
            IUCTraceInfoEx traceInfoEx = traceInfo as IUCTraceInfoEx;

            // ステータスが与えられなかった場合はトレース名と単位だけの名称を返す
            if (status == null)
            {
                // For example, a trace named "Signal" with axis title "mAU" yields "Signal (mAU)".
                return string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            }

            // ステータスが接続終了中の場合はトレース名と単位だけの名称を返す
            if (status.ConnectionState != UniversalControl.Types.EDeviceConnectionStates.eOnline ||
                traceInfoEx.SignalID == "CellTemperature_Actual")
            {
                // 接続中でない場合、またはActual温度の場合
                return string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            }

            // 信号ごとに処理を分ける
            switch(traceInfoEx.SignalID)
            {
                // Signal1、Signal2は波長を付加した名称を返す
                case "Signal1":
                    // A Wavelength1 of 254 in the status gives "<name> (<unit>), 254 nm".
                    return string.Format("{0} ({1}), {2} nm",
                        traceInfo.TraceName, traceInfo.YAxisTitle, status.Wavelength1);

                case "Signal2":
                    return string.Format("{0} ({1}), {2} nm",
                        traceInfo.TraceName, traceInfo.YAxisTitle, status.Wavelength2);

                // Any other signal ID gets an empty name while the device is online.
                default:
                    // 上記以外の時は空文字を返す
                    return string.Empty;
            }
        }

        /// <summary>
        /// Run times are the configured time multiplied by 60; for example, a stop time of 10 gives
        /// a run time of 600.
        /// </summary>
        private void UpdateRunTime()
        {
            // クロマトグラム取得情報。
            for (int i = 0; i < this.NumChromTraces; i++)
            {
                // ランタイム
                if (this._methodData != null && this._methodData.UseAcquisitionStopTime)
                {
                    // The method's own acquisition stop time takes priority over the run stop time
                    // when it is enabled.
                    this._chromTraceRunInfo[i].RunTime =
                            this._methodData.AcquisitionStopTime * 60.0;
                }
                else
                {
                    this._chromTraceRunInfo[i].RunTime = this._stopTime * 60.0;
                }
            }

            // Auxiliary traces always follow _stopTime, even when the method uses its own
            // acquisition stop time.
            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                // ランタイム
                this._auxTraceRunInfo[i].RunTime = this._stopTime * 60.0;
            }
        }
        #endregion

        private double GetScaleFactor()
        {
            // A fixed multiplier of 0.001 is applied to every chromatogram trace's Y axis.
            return 0.001;
        }
    }
}
