/*
 * Builds and maintains the run attributes of the 2D chromatogram, 3D spectrum, monitor and
 * spectrum-monitor traces, taking them from the configured trace list and the current method data.
 * A configuration change drops all four arrays, CreateTraceRunInfo rebuilds them with defaults
 * from the trace configuration, and then, only when method data exists, the acquisition flags,
 * sampling frequency, scale and descriptive names are laid over them. A method change lays that
 * overlay over the existing objects again and recomputes run times, while a stop-time change
 * recomputes run times only. The chromatogram and monitor arrays are indexed in parallel, and
 * their last entries are kept for the reference channel.
 */
using System;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// クロマトグラム／波長スペクトル／モニタデータのトレース属性情報のクラスです。
    /// </summary>
    public class TraceRunInfo : RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        #region 定数
        /// <summary>
        /// Monitor trace name: the base trace name, the Y-axis title in parentheses, then the
        /// settings text, so "A", "B" and "S" give "A (B), S".
        /// </summary>
        private static readonly string Format_MonitorTraceName = "{0} ({1}), {2}";
        /// <summary>
        /// Run-info trace name: the base trace name and the settings text, so "A" and "S" give "A,
        /// S".
        /// </summary>
        private static readonly string Format_TraceName = "{0}, {1}";
        #endregion

        #region 公開メソッド
        /// <summary>
        /// The constructor sets nothing itself; the trace arrays are built by CreateTraceRunInfo
        /// when NotifyConfigChange runs.
        /// </summary>
        public TraceRunInfo()
        {
        }

        /// <summary>
        /// Rebuilds every trace array from the new configuration. The base call runs first, and
        /// then each array is emptied and its field set to null, so CreateTraceRunInfo starts from
        /// null fields and a trace kind whose configured count is zero stays null afterwards.
        /// </summary>
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();

            if (_chromTraceRunInfo != null)
            {
                Array.Clear(_chromTraceRunInfo, 0, _chromTraceRunInfo.Length);
                _chromTraceRunInfo = null;
            }
            if (_spectrumTraceRunInfo != null)
            {
                Array.Clear(_spectrumTraceRunInfo, 0, _spectrumTraceRunInfo.Length);
                _spectrumTraceRunInfo = null;
            }
            if (_monitorTraceDataInfo != null)
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }
            if (_spectrumMonitorTraceDataInfo != null)
            {
                Array.Clear(_spectrumMonitorTraceDataInfo, 0, _spectrumMonitorTraceDataInfo.Length);
                _spectrumMonitorTraceDataInfo = null;
            }

            // Defaults are created before the method overlay, which writes into the objects
            // created here. RunTime is left at its default of 0 until NotifyMethodChange or
            // OnStopTimeChanged calls UpdateRunTime.
            CreateTraceRunInfo();

            if (_methodData != null)
            {
                // The order of these three calls does not change their results, since each writes
                // a separate set of entries: the 2D entries, the last (reference) entry, and the
                // spectrum entries.
                Update2DTrace();
                UpdateReferenceTrace();
                UpdateSpectrumTrace();
            }
        }

        /// <summary>
        /// Lays the method overlay over the existing trace objects without rebuilding them, then
        /// recomputes run times, which can depend on the method's acquisition stop time.
        /// </summary>
        public override void NotifyMethodChange()
        {
            // Without method data the traces keep the defaults from CreateTraceRunInfo.
            if (_methodData != null)
            {
                Update2DTrace();
                UpdateReferenceTrace();
                UpdateSpectrumTrace();
            }
            // This runs even with no method data, and in that case the run time comes from
            // _stopTime alone.
            UpdateRunTime();
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Copies each 2D wavelength setting onto the chromatogram entry with the same index and
        /// renames the monitor entry at that index. The loop stops one short of the array end
        /// because the last chromatogram entry is the reference channel, which UpdateReferenceTrace
        /// handles; with 3 entries, only indices 0 and 1 are written here. WavelengthSetting2DList,
        /// ChromTraceInfo and _monitorTraceDataInfo each need at least Length − 1 entries.
        /// </summary>
        private void Update2DTrace()
        {
            for (int i = 0; i < _chromTraceRunInfo.Length - 1; i++)
            {
                IUCChromTraceRunInfo chromRunInfo = _chromTraceRunInfo[i];

                chromRunInfo.Acquire = _methodData.WavelengthSetting2DList[i].Acquire;
                // Every 2D trace gets the same method sampling frequency and the same fixed scale
                // factor.
                chromRunInfo.SampleFreq = GetSamplingRate();
                chromRunInfo.YAxisMult = GetScaleFactor();
                // The settings text is computed once and used for both the chromatogram name and
                // the monitor name, so both describe the same setting.
                string traceString = FormatWavelengthSetting(_methodData.WavelengthSetting2DList[i]);
                chromRunInfo.TraceName = string.Format(Format_TraceName,
                    _traceInfo.ChromTraceInfo[i].TraceName,
                    traceString);

                IUCMonitorTraceDataInfo monitorTraceInfo = _monitorTraceDataInfo[i];
                // Replaces the "name (title)" default set in CreateTraceRunInfo; the Y-axis title
                // is read back from the monitor entry itself.
                monitorTraceInfo.TraceName = string.Format(Format_MonitorTraceName,
                    _traceInfo.ChromTraceInfo[i].TraceName,
                    monitorTraceInfo.YAxisTitle,
                    traceString);

            }
        }

        /// <summary>
        /// The period is turned into a rate by dividing 1000 by it: 240 gives 1000 / 240 ≈ 4.1667,
        /// the same value CreateTraceRunInfo uses as its default. A period of 0 gives infinity
        /// rather than an exception, because the division is done in double arithmetic.
        /// </summary>
        private double GetSamplingRate()
        {
            //サンプリングレートはmsなのでHzに変換
            return (1000.0 / _methodData.SamplingRate);
        }

        /// <summary>
        /// Picks one of six resource formats based on the chromatogram type and on whether a
        /// reference is used. Absorbance fills in the single wavelength and the bandwidth, MaxPlot
        /// fills in the wavelength range plus the bandwidth, and every other type (the Average
        /// branch) fills in the range only. With a reference, the method-wide reference wavelength
        /// and bandwidth are added as the last two arguments.
        /// </summary>
        private string FormatWavelengthSetting(MethodWavelengthSetting2D setting)
        {
            if (setting.ChromatogramType == MethodData.EnumChromatogramType.Absorbance)
            {
                if (setting.UseReference)
                {
                    return string.Format(
                        Properties.Resources.TraceSettingFormat_Absorbance,
                        setting.Wavelength,
                        setting.Bandwidth,
                        _methodData.ReferenceWavelength,
                        _methodData.ReferenceBandwidth);
                }
                else
                {
                    return string.Format(
                        Properties.Resources.TraceSettingFormat_AbsorbanceNoRef,
                        setting.Wavelength,
                        setting.Bandwidth);
                }
            }
            else if (setting.ChromatogramType == MethodData.EnumChromatogramType.MaxPlot)
            {
                if (setting.UseReference)
                {
                    return string.Format(
                        Properties.Resources.TraceSettingFormat_MaxPlot,
                        setting.FromWavelength,
                        setting.ToWavelength,
                        setting.Bandwidth,
                        _methodData.ReferenceWavelength,
                        _methodData.ReferenceBandwidth);
                }
                else
                {
                    return string.Format(
                        Properties.Resources.TraceSettingFormat_MaxPlotNoRef,
                        setting.FromWavelength,
                        setting.ToWavelength,
                        setting.Bandwidth);
                }
            }
            else // Average
            {
                if (setting.UseReference)
                {
                    // Unlike the other two types, Average passes no bandwidth for the trace
                    // itself, only the range and the reference pair.
                    return string.Format(
                        Properties.Resources.TraceSettingFormat_Average,
                        setting.FromWavelength,
                        setting.ToWavelength,
                        _methodData.ReferenceWavelength,
                        _methodData.ReferenceBandwidth);
                }
                else
                {
                    return string.Format(
                        Properties.Resources.TraceSettingFormat_AverageNoRef,
                        setting.FromWavelength,
                        setting.ToWavelength);
                }
            }
        }

        /// <summary>
        /// Fills the last chromatogram entry and the last monitor entry for the reference channel.
        /// The Acquire flag comes from OutputReferenceChannel instead of a 2D setting, and the
        /// settings text lists only the reference wavelength and bandwidth. Enumerable.Last throws
        /// if either array is null or empty.
        /// </summary>
        private void UpdateReferenceTrace()
        {
            IUCChromTraceRunInfo chromRunInfo = _chromTraceRunInfo.Last<IUCChromTraceRunInfo>();

            chromRunInfo.Acquire = _methodData.OutputReferenceChannel;
            chromRunInfo.SampleFreq = GetSamplingRate();
            chromRunInfo.YAxisMult = GetScaleFactor();
            string traceString = FormatReferenceSetting();
            chromRunInfo.TraceName = string.Format(Format_TraceName,
                _traceInfo.ChromTraceInfo.Last<IUCChromTraceInfo>().TraceName,
                traceString);

            IUCMonitorTraceDataInfo monitorTraceInfo = _monitorTraceDataInfo.Last<IUCMonitorTraceDataInfo>();
            monitorTraceInfo.TraceName = string.Format(Format_MonitorTraceName,
                _traceInfo.ChromTraceInfo.Last<IUCChromTraceInfo>().TraceName,
                monitorTraceInfo.YAxisTitle,
                traceString);
        }

        /// <summary>
        /// Both values come from the method, so every 2D trace that uses a reference shows this
        /// same pair in its name.
        /// </summary>
        private string FormatReferenceSetting()
        {
            return string.Format(
                Properties.Resources.TraceSettingFormat_Reference,
                    _methodData.ReferenceWavelength,
                        _methodData.ReferenceBandwidth);
        }

        /// <summary>
        /// Applies the 3D settings to the first spectrum entry and the first spectrum-monitor entry
        /// only; any further entries keep their defaults from CreateTraceRunInfo. First throws if
        /// either array is null or empty, so this depends on both spectrum counts being positive in
        /// the configuration.
        /// </summary>
        private void UpdateSpectrumTrace()
        {
            IUCUVSpectrumTraceRunInfo spectrumRunInfo = _spectrumTraceRunInfo.First<IUCUVSpectrumTraceRunInfo>();

            spectrumRunInfo.Acquire = _methodData.Acquire3D;
            spectrumRunInfo.FromWavelength = _methodData.FromWavelength3D;
            spectrumRunInfo.FromWavelength = _methodData.FromWavelength3D;
            spectrumRunInfo.SampleFreq = GetSamplingRate();
            spectrumRunInfo.YAxisMult = GetScaleFactor();
            spectrumRunInfo.Step = _methodData.StepValue;
            spectrumRunInfo.ToWavelength = _methodData.ToWavelength3D;
            // The name shows only the wavelength range; the step and the sampling frequency are
            // set on the entry but are not part of the name.
            string traceString = FormatSpectrumSetting();
            spectrumRunInfo.TraceName = string.Format(Format_TraceName,
                _traceInfo.SpectrumTraceInfo.First<IUCUVSpectrumTraceInfo>().TraceName,
                traceString);

            IUCUVSpectraMonitorTraceDataInfo monitorTraceInfo = _spectrumMonitorTraceDataInfo.First<IUCUVSpectraMonitorTraceDataInfo>();
            monitorTraceInfo.TraceName = string.Format(Format_MonitorTraceName,
                _traceInfo.SpectrumTraceInfo.First<IUCUVSpectrumTraceInfo>().TraceName,
                monitorTraceInfo.YAxisTitle,
                traceString);

        }

        /// <summary>
        /// Puts the 3D start and end wavelengths into the spectrum format resource, in that order.
        /// </summary>
        private string FormatSpectrumSetting()
        {
            return string.Format(
                Properties.Resources.TraceSettingFormat_Spectrum,
                    _methodData.FromWavelength3D, _methodData.ToWavelength3D);

        }

        /// <summary>
        /// A stop-time change affects only run times, so trace names and acquisition settings are
        /// left unchanged.
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }

        /// <summary>
        /// Creates one run-info object per configured trace for each of the four kinds. Each object
        /// gets fixed defaults (no acquisition, zero run and delay time, a frequency of 4.1667, and
        /// for spectra a 190 to 700 range with step 1.0), plus names, scale and titles copied from
        /// the trace configuration. A kind whose count is zero is not allocated, so its field keeps
        /// its previous value.
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // クロマトグラム（2Dデータ）
            if (_traceInfo.NumChromTraces > 0)
            {
                _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];
                for (int i = 0; i < _chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo info = DataFactory.CreateChromTraceRunInfo();
                    info.Acquire = false;
                    info.IsEquidistant = false;
                    info.IsIntegrable = true;
                    info.RunDelayTime = 0;
                    info.RunTime = 0;
                    info.SampleFreq = 4.1667; // PDA は 1/240ms 固定
                    info.TraceName = _traceInfo.ChromTraceInfo[i].TraceName;
                    info.YAxisMult = _traceInfo.ChromTraceInfo[i].YAxisMult;
                    info.YAxisTitle = _traceInfo.ChromTraceInfo[i].YAxisTitle;

                    _chromTraceRunInfo[i] = info;
                }
            }

            // 3Dデータートレース情報
            if (_traceInfo.NumSpectrumTraces > 0)
            {
                _spectrumTraceRunInfo = new IUCUVSpectrumTraceRunInfo[_traceInfo.NumSpectrumTraces];
                for (int i = 0; i < _spectrumTraceRunInfo.Length; i++)
                {
                    IUCUVSpectrumTraceRunInfo info = DataFactory.CreateSpectrumTraceRunInfo();
                    info.Acquire = false;
                    info.EnabledBackgroundSpectrum = false;
                    info.FromWavelength = 190.0;
                    info.PostRunACQ = null;
                    info.RunDelayTime = 0;
                    info.RunTime = 0;
                    info.SampleFreq = 4.1667; // PDA は 1/240ms 固定
                    info.SignalAssociation = null;
                    info.Step = 1.0;
                    info.ToWavelength = 700;
                    info.TraceName = _traceInfo.SpectrumTraceInfo[i].TraceName;
                    info.YAxisMult = _traceInfo.SpectrumTraceInfo[i].YAxisMult;
                    info.YAxisTitle = _traceInfo.SpectrumTraceInfo[i].YAxisTitle;

                    _spectrumTraceRunInfo[i] = info;
                }
            }

            // モニタデータートレース情報
            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo info = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo traceInfo = _traceInfo.MonitorTraceInfo[i];
                    // Until method data overwrites it, the monitor name is the trace name followed
                    // by its Y-axis title in parentheses, so "A" and "B" give "A (B)".
                    info.TraceName = string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
                    info.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    info.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;

                    _monitorTraceDataInfo[i] = info;
                }
            }

            // スペクトルモニタデータートレース情報
            if (_traceInfo.NumSpectrumMonitorTraces > 0)
            {
                _spectrumMonitorTraceDataInfo = new IUCUVSpectraMonitorTraceDataInfo[_traceInfo.NumSpectrumTraces];
                for (int i = 0; i < _spectrumTraceRunInfo.Length; i++)
                {
                    IUCUVSpectraMonitorTraceDataInfo info = DataFactory.CreateSpectrumMonitorTraceDataInfo();
                    IUCUVSpectrumMonitorTraceInfo traceInfo = _traceInfo.SpectrumMonitorTraceInfo[i];
                    info.TraceName = string.Format("{0} ({1})", traceInfo.TraceName, traceInfo.YAxisTitle);
                    info.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    info.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;

                    _spectrumMonitorTraceDataInfo[i] = info;
                }
            }
        }

        /// <summary>
        /// Sets one run time on every chromatogram and spectrum entry. The method's
        /// AcquisitionStopTime is used only when method data exists and UseAcquisitionStopTime is
        /// set; otherwise the inherited _stopTime is used. Either value is multiplied by 60, so 2.5
        /// becomes 150. The loops run to NumChromTraces and NumSpectrumTraces, so the arrays must
        /// hold at least that many entries; monitor entries get no run time.
        /// </summary>
        private void UpdateRunTime()
        {
            double runTime = ((_methodData != null && _methodData.UseAcquisitionStopTime) ? (_methodData.AcquisitionStopTime * 60) : (_stopTime * 60));

            for (int i = 0; i < NumChromTraces; i++)
            {
                _chromTraceRunInfo[i].RunTime = runTime;
            }
            for (int i = 0; i < NumSpectrumTraces; i++)
            {
                _spectrumTraceRunInfo[i].RunTime = runTime;
            }
        }

        /// <summary>
        /// Every YAxisMult written during the method overlay comes from this one constant, 0.001,
        /// which replaces the value copied from the trace configuration.
        /// </summary>
        private double GetScaleFactor()
        {
            return 0.001;
        }
        #endregion
    }
}
