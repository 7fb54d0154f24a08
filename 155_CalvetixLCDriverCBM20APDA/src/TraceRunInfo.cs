/*
 * Fills in run-time trace descriptions from the current method: one chromatogram and one monitor
 * trace per channel, plus the 3D spectrum trace. NotifyConfigChange rebuilds the trace objects
 * from _traceInfo through DataFactory, then reapplies any method already held. NotifyMethodChange
 * sets acquisition flags, sample frequency, names and signal IDs, and ends by setting run times.
 * OnStopTimeChanged refreshes only the run times. _chromTraceRunInfo and _monitorTraceDataInfo are
 * indexed in step with the method's WavelengthSetting2DList.
 */
using System;
using System.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// 分析時のトレース情報。取り込み有無・サンプリング周波数・トレース名とシグナルIDをメソッドから、
    /// 測定時間を取り込み停止時間 (無効ならシステム停止時間) から決める。
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// {0} is the configured trace name and {1} the setting text.
        /// </summary>
        private static readonly string Format_TraceName = "{0}, {1}";
        /// <summary>
        /// Takes the configured trace name, the monitor's Y axis title and the setting text, in
        /// that order.
        /// </summary>
        private static readonly string Format_MonitorTraceName = "{0} ({1}), {2}";

        /// <summary>
        /// 構成変更でトレース情報を作り直し、メソッドがあればその内容を反映する。
        /// </summary>
        public override void NotifyConfigChange()
        {
            // The base update runs before the trace arrays are rebuilt from _traceInfo.
            base.NotifyConfigChange();

            _chromTraceRunInfo = _traceInfo.ChromTraceInfo.Select(info => DataFactory.CreateChromTraceRunInfo(info)).ToArray();
            _monitorTraceDataInfo = _traceInfo.MonitorTraceInfo.Select(info => DataFactory.CreateMonitorTraceDataInfo(info)).ToArray();
            _spectrumTraceRunInfo = _traceInfo.SpectrumTraceInfo.Select(info => DataFactory.CreateSpectrumTraceRunInfo(info)).ToArray();
            _spectrumMonitorTraceDataInfo = _traceInfo.SpectrumMonitorTraceInfo.Select(info => DataFactory.CreateSpectrumMonitorTraceDataInfo(info)).ToArray();

            // A method may arrive before the configuration, so it is reapplied here to the newly
            // built trace objects.
            if (_methodData != null)
            {
                NotifyMethodChange();
            }
        }

        /// <summary>
        /// メソッド変更を反映する (構成がまだなければ何もしない)。
        /// </summary>
        public override void NotifyMethodChange()
        {
            // Both the trace objects and a method are needed, so a call made before either exists
            // does nothing.
            if (_chromTraceRunInfo == null || _methodData == null)
            {
                return;
            }
            for (int i = 0; i < _chromTraceRunInfo.Length; i++)
            {
                // The reference index has no wavelength setting of its own. It is named from the
                // method's reference wavelength and bandwidth, and it is acquired only when
                // OutputReferenceChannel is set. Every other index reads the 2D setting at the
                // same position.
                bool isReference = (i == ADBufPDA.INDEX_REFERENCE);
                MethodWavelengthSetting2D setting = isReference ? null : _methodData.WavelengthSetting2DList[i];
                string settingText = isReference ? FormatReference(Properties.Resources.TraceSettingFormat_Reference) : FormatSetting(setting, true);
                string signalID = isReference ? FormatReference(Properties.Resources.SignalIdFormat_Reference) : FormatSetting(setting, false);

                IUCChromTraceRunInfo trace = _chromTraceRunInfo[i];
                trace.Acquire = isReference ? _methodData.OutputReferenceChannel : setting.Acquire;
                // SamplingRate is treated as a period in milliseconds, so 40 gives 25 samples per
                // second.
                trace.SampleFreq = 1000.0 / _methodData.SamplingRate;
                trace.TraceName = string.Format(Format_TraceName, _traceInfo.ChromTraceInfo[i].TraceName, settingText);
                SetSignalID(trace, signalID);

                IUCMonitorTraceDataInfo monitor = _monitorTraceDataInfo[i];
                monitor.TraceName = string.Format(Format_MonitorTraceName, _traceInfo.ChromTraceInfo[i].TraceName, monitor.YAxisTitle, settingText);
                SetSignalID(monitor, signalID);
            }

            // Only the first spectrum trace is configured.
            IUCUVSpectrumTraceRunInfo spectrum = _spectrumTraceRunInfo[0];
            spectrum.Acquire = _methodData.Acquire3D;
            spectrum.SampleFreq = 1000.0 / _methodData.SamplingRate;
            spectrum.FromWavelength = _methodData.FromWavelength3D;
            spectrum.ToWavelength = _methodData.ToWavelength3D;
            spectrum.Step = _methodData.StepValue;
            spectrum.TraceName = string.Format(Format_TraceName, _traceInfo.SpectrumTraceInfo[0].TraceName,
                string.Format(Properties.Resources.TraceSettingFormat_Spectrum, _methodData.FromWavelength3D, _methodData.ToWavelength3D));

            UpdateRunTime();
        }

        protected override void OnStopTimeChanged()
        {
            if (_chromTraceRunInfo != null && _methodData != null)
            {
                UpdateRunTime();
            }
        }

        /// <summary>
        /// 測定時間 (秒)。取り込み停止時間が有効ならそれを、無効ならシステム停止時間 (分) を使う。
        /// </summary>
        private void UpdateRunTime()
        {
            // Minutes are converted to seconds, so a 10 minute stop time gives 600. The method's
            // acquisition stop time is used when enabled, otherwise the system stop time.
            double runTime = (_methodData.UseAcquisitionStopTime ? _methodData.AcquisitionStopTime : _stopTime) * 60d;
            // Monitor traces get no run time.
            Array.ForEach(_chromTraceRunInfo, trace => trace.RunTime = runTime);
            Array.ForEach(_spectrumTraceRunInfo, trace => trace.RunTime = runTime);
        }

        /// <summary>
        /// チャンネル設定の書式化。forName が true ならトレース名用、false ならシグナルID用の書式を使う。
        /// </summary>
        private string FormatSetting(MethodWavelengthSetting2D setting, bool forName)
        {
            // Absorbance uses wavelength and bandwidth, max plot uses the range plus bandwidth,
            // and any other type is formatted as an average over the range. The reference values
            // are appended only when the channel uses the reference.
            switch (setting.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    return setting.UseReference
                        ? string.Format(forName ? Properties.Resources.TraceSettingFormat_Absorbance : Properties.Resources.SignalIdFormat_Absorbance, setting.Wavelength, setting.Bandwidth, _methodData.ReferenceWavelength, _methodData.ReferenceBandwidth)
                        : string.Format(forName ? Properties.Resources.TraceSettingFormat_AbsorbanceNoRef : Properties.Resources.SignalIdFormat_AbsorbanceNoRef, setting.Wavelength, setting.Bandwidth);
                case MethodData.EnumChromatogramType.MaxPlot:
                    return setting.UseReference
                        ? string.Format(forName ? Properties.Resources.TraceSettingFormat_MaxPlot : Properties.Resources.SignalIdFormat_MaxPlot, setting.FromWavelength, setting.ToWavelength, setting.Bandwidth, _methodData.ReferenceWavelength, _methodData.ReferenceBandwidth)
                        : string.Format(forName ? Properties.Resources.TraceSettingFormat_MaxPlotNoRef : Properties.Resources.SignalIdFormat_MaxPlotNoRef, setting.FromWavelength, setting.ToWavelength, setting.Bandwidth);
                default:
                    return setting.UseReference
                        ? string.Format(forName ? Properties.Resources.TraceSettingFormat_Average : Properties.Resources.SignalIdFormat_Average, setting.FromWavelength, setting.ToWavelength, _methodData.ReferenceWavelength, _methodData.ReferenceBandwidth)
                        : string.Format(forName ? Properties.Resources.TraceSettingFormat_AverageNoRef : Properties.Resources.SignalIdFormat_AverageNoRef, setting.FromWavelength, setting.ToWavelength);
            }
        }

        private string FormatReference(string format)
        {
            return string.Format(format, _methodData.ReferenceWavelength, _methodData.ReferenceBandwidth);
        }

        private static void SetSignalID(object trace, string signalID)
        {
            // Traces that do not implement IUCTraceInfoEx keep no signal ID, and no error is
            // raised.
            IUCTraceInfoEx ex = trace as IUCTraceInfoEx;
            if (ex != null)
            {
                ex.SignalID = signalID;
            }
        }
    }
}
