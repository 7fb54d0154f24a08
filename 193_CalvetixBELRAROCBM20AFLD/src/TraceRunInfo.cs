/*
 * Keeps the run descriptions of the chromatogram, auxiliary and monitor traces in step with
 * configuration, method and stop-time notifications, working on arrays and settings held by the
 * RCTraceRunInfo base. A configuration change discards those arrays and rebuilds them from the
 * configured trace info. A method change then sets which chromatogram traces acquire, based on the
 * wavelength mode, and refreshes their frequency, scale and run time. A stop-time change only
 * recomputes run times. UpdateMonitorTraceName relabels monitor traces from device status and
 * relies on the arrays that a configuration change builds.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.FLD.Properties;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// 各種トレースの情報を管理するクラス
    /// </summary>
    public class TraceRunInfo : RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// TraceRunInfoクラスの新しいインスタンスを初期化します。
        /// </summary>
        public TraceRunInfo()
        {
        }

        /// <summary>
        /// 設定変更時の情報更新処理
        /// </summary>
        /// <remarks>TPDA.exeがモジュールからの設定通知応答を受信したときに割り込む</remarks>
        public override void NotifyConfigChange()
        {
            // 基本処理呼び出し
            base.NotifyConfigChange();

            // 各トレース情報クリア
            if (this._chromTraceRunInfo != null)
            {
                // These arrays are set to null, not just cleared, because CreateTraceRunInfo
                // rebuilds a kind only when its configured count is above zero. Without this, a
                // kind that drops to zero traces would keep its old array.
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

            // 各トレース情報作成
            this.CreateTraceRunInfo();
        }

        /// <summary>
        /// メソッド通知時の情報更新処理
        /// </summary>
        /// <remarks>TPDA.exeがシステムイベントクラスより、メソッド通知を受信したときに割り込む</remarks>
        public override void NotifyMethodChange()
        {
            // The number of acquiring chromatogram traces is the wavelength mode, but only when a
            // method exists and has data acquisition on. Otherwise every trace is marked as not
            // acquiring.
            int psNumberOfChannels = 0;
            if (this._methodData != null && this._methodData.DataAcquisition)
            {
                psNumberOfChannels = this._methodData.WavelengthMode;
            }

            // クロマトグラムトレースのAcquire状態と、SampleFreq・YAxisMultを更新する
            for (int i = 0; i < this.NumChromTraces; i++)
            {
                // Trace i acquires when i is below that count; for example, mode 2 turns on traces
                // 0 and 1 and turns the rest off.
                this._chromTraceRunInfo[i].Acquire = (i < psNumberOfChannels);
                // Without method data the frequency and scale keep their earlier values.
                if (this._methodData == null)
                {
                    continue;
                }
                this._chromTraceRunInfo[i].SampleFreq = SamplingRate.GetFrequency(this._methodData.SamplingRate);
                // Replaces the scale taken from the configured trace info at creation with the
                // fixed factor from GetScaleFactor.
                this._chromTraceRunInfo[i].YAxisMult = this.GetScaleFactor();
            }
            this.UpdateRunTime();
        }

        /// <summary>
        /// ストップ時間変更時の情報更新処理
        /// </summary>
        /// <remarks>TPDA.exeがシステムイベントクラスより、ストップ時間通知を受信したときに割り込む</remarks>
        protected override void OnStopTimeChanged()
        {
            this.UpdateRunTime();
        }
        /// <summary>
        /// 各種トレース情報作成処理
        /// </summary>
        private void CreateTraceRunInfo()
        {
            if (this._traceInfo.NumChromTraces > 0)
            {//クロマトグラムトレース作成処理
                this._chromTraceRunInfo = new IUCChromTraceRunInfo[this._traceInfo.NumChromTraces];

                for (int i = 0; i < this._chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo info = DataFactory.CreateChromTraceRunInfo();

                    // New chromatogram traces start not acquiring, at a frequency of 10 and a run
                    // time of 0, until a method notification updates them.
                    info.Acquire = false;
                    info.IsEquidistant = true;
                    info.IsIntegrable = true;
                    info.RunDelayTime = 0;
                    info.RunTime = 0;
                    info.SampleFreq = 10;
                    info.TraceName = this._traceInfo.ChromTraceInfo[i].TraceName;
                    info.YAxisMult = this._traceInfo.ChromTraceInfo[i].YAxisMult;
                    info.YAxisTitle = this._traceInfo.ChromTraceInfo[i].YAxisTitle;

                    this._chromTraceRunInfo[i] = info;
                }
            }

            if (this._traceInfo.NumAuxTraces > 0)
            {//アナログ出力トレース作成処理
                this._auxTraceRunInfo = new IUCAuxTraceRunInfo[this._traceInfo.NumAuxTraces];

                for (int i = 0; i < this._auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo info = DataFactory.CreateAuxTraceRunInfo();

                    // Auxiliary traces are sampled at 1 and always take their run time from the
                    // stop time in UpdateRunTime.
                    info.AdjustRunTime = true;
                    info.RunTime = 0d;
                    info.SampleFreq = 1d;
                    info.TraceName = this._traceInfo.AuxTraceInfo[i].TraceName;
                    info.YAxisMult = this._traceInfo.AuxTraceInfo[i].YAxisMult;
                    info.YAxisTitle = this._traceInfo.AuxTraceInfo[i].YAxisTitle;

                    this._auxTraceRunInfo[i] = info;
                }
            }

            if (this._traceInfo.NumMonitorTraces > 0)
            {//モニタートレース作成処理
                this._monitorTraceDataInfo = new IUCMonitorTraceDataInfo[this._traceInfo.NumMonitorTraces];

                for (int i = 0; i < this._monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo data = DataFactory.CreateMonitorTraceDataInfo();

                    IUCMonitorTraceInfo monitorInfo = this._traceInfo.MonitorTraceInfo[i];

                    // The name is built without device status, so every monitor name starts in the
                    // plain "name (title)" form.
                    data.TraceName = GetTraceName(i, null);

                    data.YAxisMult = monitorInfo.YAxisMult;
                    data.YAxisTitle = monitorInfo.YAxisTitle;

                    this._monitorTraceDataInfo[i] = data;
                }
            }
        }

        /// <summary>
        /// モニタートレース名の更新
        /// </summary>
        /// <param name="status">装置情報</param>
        public void UpdateMonitorTraceName(StatusData status)
        {
            // Uses the monitor array built by CreateTraceRunInfo and recomputes every monitor name
            // from the given status.
            if (this._traceInfo.NumMonitorTraces > 0)
            {
                for (int i = 0; i < this._monitorTraceDataInfo.Length; i++)
                {
                    this._monitorTraceDataInfo[i].TraceName = GetTraceName(i, status);
                }
            }
        }

        /// <summary>
        /// モニタートレース名
        /// </summary>
        /// <param name="traceIndex">トレースインデックス</param>
        /// <param name="status">装置情報</param>
        /// <returns>トレース名</returns>
        private string GetTraceName(int traceIndex, StatusData status)
        {
            IUCMonitorTraceInfo traceInfo = this._traceInfo.MonitorTraceInfo[traceIndex];
            IUCTraceInfoEx traceInfoEx = traceInfo as IUCTraceInfoEx;

            // Falls back to "name (title)" when there is no status, when the device is not online,
            // or when the signal is the actual cell temperature.
            if (status == null)
            {
                return string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            }

            bool isConnected = status.ConnectionState == EDeviceConnectionStates.eOnline;

            if (isConnected == false || traceInfoEx.SignalID == "CellTemperature_Actual")
            {
                return string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
            }

            // Online wavelength signals add the status wavelengths through resource format
            // strings. Any other signal ID gets an empty name.
            switch (traceInfoEx.SignalID)
            {
                case "Signal1":
                    // With zero-order emission on channel 1, only the excitation wavelength is
                    // passed, using a separate format.
                    if (status.EmissionWavelength1_ZeroOrder)
                    {
                        return string.Format(Properties.Resources.TraceName_Format_Online_ZeroOrder, traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength1);
                    }
                    else
                    {
                        return string.Format(Properties.Resources.TraceName_Format_Online, traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength1, status.EmissionWavelength1);
                    }
                case "Signal2":
                    return string.Format(Properties.Resources.TraceName_Format_Online, traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength2, status.EmissionWavelength2);
                case "Signal3":
                    return string.Format(Properties.Resources.TraceName_Format_Online, traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength3, status.EmissionWavelength3);
                case "Signal4":
                    return string.Format(Properties.Resources.TraceName_Format_Online, traceInfo.TraceName, traceInfo.YAxisTitle, status.ExcitationWavelength4, status.EmissionWavelength4);
                default:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// 表示時間の更新
        /// </summary>
        private void UpdateRunTime()
        {
            for (int i = 0; i < this.NumChromTraces; i++)
            {
                // Chromatogram run time uses the method's acquisition stop time when that option
                // is on, otherwise the shared stop time. Either value is multiplied by 60, so 15
                // becomes 900. Auxiliary traces always use the stop time.
                if (this._methodData != null && this._methodData.UseAcquisitionStopTime == true)
                {
                    this._chromTraceRunInfo[i].RunTime = this._methodData.AcquisitionStopTime * 60;
                }
                else
                {
                    this._chromTraceRunInfo[i].RunTime = this._stopTime * 60;
                }
            }

            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                this._auxTraceRunInfo[i].RunTime = this._stopTime * 60;
            }
        }

        /// <summary>
        /// 表示倍数
        /// </summary>
        /// <returns>表示倍数</returns>
        private double GetScaleFactor()
        {
            // This fixed factor of 0.001 is applied to every chromatogram trace on each method
            // notification.
            return 0.001;
        }
    }
}
