/*
 * Keeps a detector's run-time trace descriptors in step with its configuration and measurement
 * method. The chromatogram, spectrum, monitor and spectrum-monitor arrays it edits are not
 * declared here, so they come from the base class. NotifyConfigChange discards the arrays and
 * rebuilds them with defaults in CreateTraceRunInfo, then reapplies the method when one is loaded.
 * NotifyMethodChange reapplies the method and the run time, and OnStopTimeChanged refreshes only
 * the run time. The chromatogram array is split by position: every entry but the last follows the
 * method's 2D wavelength list, and the last is the reference channel. Names and signal IDs are
 * built from resource format strings fed with wavelength, bandwidth and reference values.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.PDA.Properties;
using Calvetix.UniversalControl.DataInterfaces;
using System;
using System.Linq;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// Trace配置情報クラス
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        /// <summary>
        /// Monitor trace name: the configured trace name, then the monitor's Y-axis title in
        /// parentheses, then the wavelength text. For example, name N, title T and setting S give
        /// "N (T), S".
        /// </summary>
        private static readonly string Format_MonitorTraceName = "{0} ({1}), {2}";
        /// <summary>
        /// Chromatogram and spectrum trace name: the configured trace name, a comma, then the
        /// wavelength text.
        /// </summary>
        private static readonly string Format_TraceName = "{0}, {1}";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TraceRunInfo()
        {
        }

        /// <summary>
        /// 構成情報変更通知
        /// </summary>
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();
            // Existing arrays are emptied and dropped so that CreateTraceRunInfo starts from
            // scratch. A kind whose configured count is zero stays null afterwards, because
            // CreateTraceRunInfo then skips it.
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

            // Rebuilds the arrays with defaults, including RunTime 0. UpdateRunTime is not called
            // on this path, so run times are set again only by NotifyMethodChange or
            // OnStopTimeChanged.
            CreateTraceRunInfo();

            // Method values are applied only when a method is loaded; without one, the traces keep
            // the defaults from CreateTraceRunInfo.
            if (_methodData != null)
            {
                Update2DTrace();
                UpdateReferenceTrace();
                UpdateSpectrumTrace();
            }
        }

        /// <summary>
        /// 測定メソッド変更通知
        /// </summary>
        public override void NotifyMethodChange()
        {
            // There are no null checks here: the Update methods dereference _methodData and the
            // trace arrays directly, so this expects a loaded method and a prior
            // CreateTraceRunInfo. Only UpdateRunTime tolerates a missing method.
            Update2DTrace();
            UpdateReferenceTrace();
            UpdateSpectrumTrace();
            UpdateRunTime();
        }

        /// <summary>
        /// 2Dデータ更新処理
        /// </summary>
        private void Update2DTrace()
        {
            // The last chromatogram entry is the reference trace handled by UpdateReferenceTrace,
            // so only the first Length - 1 entries follow the 2D list. For example, 5 traces give
            // indices 0-3 here and 4 as the reference. WavelengthSetting2DList, ChromTraceInfo and
            // _monitorTraceDataInfo are all indexed with the same i, so each must have at least
            // count entries.
            int count = _chromTraceRunInfo.Length - 1;
            for (int i = 0; i < count; i++)
            {
                // トレースデータ情報
                IUCChromTraceRunInfo trace = _chromTraceRunInfo[i];
                trace.Acquire = _methodData.WavelengthSetting2DList[i].Acquire;
                trace.SampleFreq = GetSamplingFrequency();
                trace.YAxisMult = GetScaleFactor();
                // The display text and the signal ID come from parallel formatters with identical
                // branching, so both describe the same setting.
                string wavelengthSettingStr = FormatWavelengthSetting(_methodData.WavelengthSetting2DList[i]);
                string signalID = FormatSignalID(_methodData.WavelengthSetting2DList[i]);
                trace.TraceName = string.Format(Format_TraceName, _traceInfo.ChromTraceInfo[i].TraceName, wavelengthSettingStr);
                
                // SignalID exists only on the extended interface; traces that do not implement it
                // get only the name.
                IUCTraceInfoEx traceEx = trace as IUCTraceInfoEx;
                if (traceEx != null)
                {
                    traceEx.SignalID = signalID;
                }
                
                // モニタトレースデータ情報
                IUCMonitorTraceDataInfo monitorTrace = _monitorTraceDataInfo[i];
                // The monitor at the same index reuses the chromatogram's configured name and
                // wavelength text, adding its own Y-axis title.
                monitorTrace.TraceName =
                    string.Format(Format_MonitorTraceName,
                        _traceInfo.ChromTraceInfo[i].TraceName,
                        monitorTrace.YAxisTitle,
                        wavelengthSettingStr);
                
                IUCTraceInfoEx monitorTraceEx = monitorTrace as IUCTraceInfoEx;
                if (monitorTraceEx != null)
                {
                    monitorTraceEx.SignalID = signalID;
                }
            }
        }

        /// <summary>
        /// サンプリングレートをHz単位で取得する(サンプリングレートはmsec単位で保存)
        /// </summary>
        /// <returns>サンプリングレート(Hz)</returns>
        private double GetSamplingFrequency()
        {
            // Converts the stored period in milliseconds to hertz, e.g. 200 ms gives 1000.0 / 200
            // = 5 Hz. The division is floating-point, so a zero period yields infinity rather than
            // throwing.
            return 1000.0 / _methodData.SamplingPeriod;
        }

        /// <summary>
        /// 条件設定列書式化
        /// </summary>
        /// <param name="setting">条件設定</param>
        /// <returns>条件設定列文字列</returns>
        private string FormatWavelengthSetting(MethodWavelengthSetting2D setting)
        {
            // Absorbance uses the single Wavelength with its Bandwidth, and MaxPlot uses the
            // From-To range plus Bandwidth. Every other type falls through to the Average formats,
            // which take the range without a bandwidth. With UseReference, each format also gets
            // the method-wide ReferenceWavelength and ReferenceBandwidth as trailing arguments.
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
                return string.Format(
                    Properties.Resources.TraceSettingFormat_AbsorbanceNoRef,
                    setting.Wavelength,
                    setting.Bandwidth);
            }
            if (setting.ChromatogramType == MethodData.EnumChromatogramType.MaxPlot)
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
                return string.Format(
                    Properties.Resources.TraceSettingFormat_MaxPlotNoRef,
                    setting.FromWavelength,
                    setting.ToWavelength,
                    setting.Bandwidth);
            }
            if (setting.UseReference)
            {
                return string.Format(
                    Properties.Resources.TraceSettingFormat_Average,
                    setting.FromWavelength,
                    setting.ToWavelength,
                    _methodData.ReferenceWavelength,
                    _methodData.ReferenceBandwidth);
            }
            return string.Format(
                Properties.Resources.TraceSettingFormat_AverageNoRef,
                setting.FromWavelength,
                setting.ToWavelength);
        }

        /// <summary>
        /// シグナルID列書式化
        /// </summary>
        /// <param name="setting">条件設定</param>
        /// <returns>シグナルID列文字列</returns>
        private string FormatSignalID(MethodWavelengthSetting2D setting)
        {
            // Uses the same branching and argument lists as FormatWavelengthSetting but with the
            // SignalIdFormat resources. The two are kept parallel so that the display text and the
            // ID of one setting match.
            if (setting.ChromatogramType == MethodData.EnumChromatogramType.Absorbance)
            {
                if (setting.UseReference)
                {
                    return string.Format(
                        Properties.Resources.SignalIdFormat_Absorbance,
                        setting.Wavelength,
                        setting.Bandwidth,
                        _methodData.ReferenceWavelength,
                        _methodData.ReferenceBandwidth);
                }
                return string.Format(
                    Properties.Resources.SignalIdFormat_AbsorbanceNoRef,
                    setting.Wavelength,
                    setting.Bandwidth);
            }
            if (setting.ChromatogramType == MethodData.EnumChromatogramType.MaxPlot)
            {
                if (setting.UseReference)
                {
                    return string.Format(
                        Properties.Resources.SignalIdFormat_MaxPlot,
                        setting.FromWavelength,
                        setting.ToWavelength,
                        setting.Bandwidth,
                        _methodData.ReferenceWavelength,
                        _methodData.ReferenceBandwidth);
                }
                return string.Format(
                    Properties.Resources.SignalIdFormat_MaxPlotNoRef,
                    setting.FromWavelength,
                    setting.ToWavelength,
                    setting.Bandwidth);
            }
            if (setting.UseReference)
            {
                return string.Format(
                    Properties.Resources.SignalIdFormat_Average,
                    setting.FromWavelength,
                    setting.ToWavelength,
                    _methodData.ReferenceWavelength,
                    _methodData.ReferenceBandwidth);
            }
            return string.Format(
                Properties.Resources.SignalIdFormat_AverageNoRef,
                setting.FromWavelength,
                setting.ToWavelength);
        }

        /// <summary>
        /// リファレンストレースデータを更新
        /// </summary>
        private void UpdateReferenceTrace()
        {
            // トレースデータ情報
            IUCChromTraceRunInfo trace = _chromTraceRunInfo.Last();
            // Acquire follows the method's OutputReferenceChannel flag rather than a 2D list
            // entry. The entry itself comes from Last(), which throws on an empty array.
            trace.Acquire = _methodData.OutputReferenceChannel;
            trace.SampleFreq = GetSamplingFrequency();
            trace.YAxisMult = GetScaleFactor();
            string wavelengthSettingStr = FormatReferenceSetting();
            string signalID = FormatReferenceSignalID();
            trace.TraceName = string.Format(Format_TraceName, _traceInfo.ChromTraceInfo.Last().TraceName, wavelengthSettingStr);
            
            IUCTraceInfoEx traceEx = trace as IUCTraceInfoEx;
            if (traceEx != null)
            {
                traceEx.SignalID = signalID;
            }

            // モニタトレースデータ情報
            IUCMonitorTraceDataInfo monitorTrace = _monitorTraceDataInfo.Last();

            // The last monitor entry pairs with the reference trace and is named from the last
            // configured chromatogram name and the reference text.
            monitorTrace.TraceName =
                string.Format(Format_MonitorTraceName,
                    _traceInfo.ChromTraceInfo.Last().TraceName,
                    monitorTrace.YAxisTitle,
                    wavelengthSettingStr);
            
            IUCTraceInfoEx monitorTraceEx = monitorTrace as IUCTraceInfoEx;
            if (monitorTraceEx != null)
            {
                monitorTraceEx.SignalID = signalID;
            }
        }

        /// <summary>
        /// Reference 条件設定列書式化
        /// </summary>
        /// <returns>条件設定列文字列</returns>
        private string FormatReferenceSetting()
        {
            return string.Format(
                Properties.Resources.TraceSettingFormat_Reference,
                _methodData.ReferenceWavelength,
                _methodData.ReferenceBandwidth);
        }

        /// <summary>
        /// Reference シグナルID列書式化
        /// </summary>
        /// <returns>シグナルID列文字列</returns>
        private string FormatReferenceSignalID()
        {
            return string.Format(
                Properties.Resources.SignalIdFormat_Reference,
                _methodData.ReferenceWavelength,
                _methodData.ReferenceBandwidth);
        }

        /// <summary>
        /// スペクトルトレースデータを更新
        /// </summary>
        private void UpdateSpectrumTrace()
        {
            // Only the first spectrum trace receives method settings; any further entries keep the
            // defaults from CreateTraceRunInfo. First() throws if the array is empty.
            IUCUVSpectrumTraceRunInfo trace = _spectrumTraceRunInfo.First();
            trace.Acquire = _methodData.Acquire3D;
            trace.SampleFreq = GetSamplingFrequency();
            trace.YAxisMult = GetScaleFactor();
            // 3Dスペクトル始点終点を 190nm 基準でステップ値の刻みに包含されるように値を修正する
            double actualFrom;
            double actualTo;
            double actualStep;
            // The requested 3D range is snapped to the step grid before being stored, so the
            // trace's From, To and Step may differ from the method values.
            GetSpectrumRange(_methodData.FromWavelength3D, _methodData.ToWavelength3D, _methodData.StepValue, out actualFrom,
                             out actualTo, out actualStep);
            trace.FromWavelength = actualFrom;
            trace.ToWavelength = actualTo;
            trace.Step = actualStep;

            // The name shows the snapped range, not the requested one.
            string wavelengthSettingStr = FormatSpectrumSetting(actualFrom, actualTo);

            trace.TraceName = string.Format(Format_TraceName,
                                            _traceInfo.SpectrumTraceInfo.First().TraceName,
                                            wavelengthSettingStr);
        }

        ///<summary>
        ///始点終点を 190nm 基準でステップ値(最小 0.5nm)の刻みに包含されるように値を修正する
        ///</summary>
        private void GetSpectrumRange(double methodFrom, double methodTo, double methodStep, out double actualFrom,
                                      out double actualTo, out double actualStep)
        {
            // Values are scaled to hundredths of a nanometre and rounded half up (0.5 is added
            // before truncation), so the grid arithmetic below works in integers.
            int from100 = (int)(methodFrom*100 + 0.5);
            int to100 = (int)(methodTo*100 + 0.5);
            int step100 = (int)(methodStep*100 + 0.5);
            // Steps below 0.5 nm are raised to 0.5 nm, e.g. a step of 0.3 (30 hundredths) becomes
            // 50.
            if (step100 < 50)
                step100 = 50;
            // The grid starts at 190 nm (19000). Integer division floors the start, and adding
            // step100 - 1 ceils the end, so the snapped range covers the request. Example: from
            // 200.3, to 399.9, step 1.2 give 20030, 39990 and 120; fromId = 1030/120 = 8 and toId
            // = 21109/120 = 175, giving 199.6 to 400.0 in steps of 1.2. Below 190 nm, C# division
            // truncates toward zero, so a start of 189.5 with step 1 becomes 190.0.
            int fromId = (from100 - 19000)/step100;
            int toId = (to100 - 19000 + step100 - 1)/step100;
            actualFrom = (fromId*step100 + 19000)/100.0;
            actualTo = (toId*step100 + 19000)/100.0;
            actualStep = step100/100.0;
        }

        /// <summary>
        /// Spectrum 条件設定列書式化
        /// </summary>
        /// <returns>条件設定列文字列</returns>
        private string FormatSpectrumSetting()
        {
            // Formats the range as stored in the method, before snapping. UpdateSpectrumTrace uses
            // the overload below with the snapped range.
            return string.Format(
                Properties.Resources.TraceSettingFormat_Spectrum,
                _methodData.FromWavelength3D,
                _methodData.ToWavelength3D);
        }

        /// <summary>
        /// Spectrum 条件設定列書式化
        /// </summary>
        /// <param name="fromWavelength">実際に計測する始波長</param>
        /// <param name="toWavelength">実際に計測する終波長</param>
        /// <returns>条件設定列文字列</returns>
        private string FormatSpectrumSetting(double fromWavelength, double toWavelength)
        {
            // Uses the same resource as the overload above, fed with the range actually measured.
            return string.Format(
                Properties.Resources.TraceSettingFormat_Spectrum,
                fromWavelength,
                toWavelength);
        }

        /// <summary>
        /// 分析開始時間/分析停止時間OnChangeイベント発生時の処理
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            // Start and stop time changes affect only the run time, so names, wavelengths and
            // acquire flags are left alone.
            UpdateRunTime();
        }

        /// <summary>
        /// トレース情報インスタンスを生成する。
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // クロマトグラム トレースデータ情報
            const double sampleFreq   = 4.1667;

            // Each array is sized from the configured count. A kind with a count of zero is not
            // allocated, so its field keeps its current value, which is null after
            // NotifyConfigChange.
            if (_traceInfo.NumChromTraces > 0)
            {
                _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];
                for (int i = 0; i < _chromTraceRunInfo.Length; i++)
                {
                    IUCChromTraceRunInfo info =
                        DataFactory.CreateChromTraceRunInfo(_traceInfo.ChromTraceInfo[i]);
                    // Defaults until a method is applied: not acquiring, post-run acquisition off,
                    // no delay, zero run time and a fixed 4.1667 Hz.
                    info.Acquire = false;
                    var acquisition = new UCTraceRunInfoPostRunACQ {ClearData = false, EnablePostRunACQ = false};
                    info.PostRunACQ = acquisition;
                    info.RunDelayTime = 0.0d;
                    info.RunTime = 0.0d;
                    info.SampleFreq = sampleFreq;

                    _chromTraceRunInfo[i] = info;
                }
            }

            // スペクトル トレースデータ情報
            if (_traceInfo.NumSpectrumTraces > 0)
            {
                _spectrumTraceRunInfo = new IUCUVSpectrumTraceRunInfo[_traceInfo.NumSpectrumTraces];
                for (int i = 0; i < _spectrumTraceRunInfo.Length; i++)
                {
                    IUCUVSpectrumTraceRunInfo info =
                        DataFactory.CreateSpectrumTraceRunInfo(_traceInfo.SpectrumTraceInfo[i]);
                    info.Acquire = false;
                    info.EnabledBackgroundSpectrum = false;
                    // Spectra default to 190-700 nm in 1 nm steps with the background spectrum
                    // off. UpdateSpectrumTrace later replaces the range and step of the first
                    // entry.
                    info.FromWavelength = 190.0d;
                    var acquisition = new UCTraceRunInfoPostRunACQ {ClearData = false, EnablePostRunACQ = false};
                    info.PostRunACQ = acquisition;
                    info.RunDelayTime = 0.0d;
                    info.RunTime = 0.0d;

                    info.SampleFreq = sampleFreq;
                    // Signal association is numbered from 1, so spectrum entry i links to
                    // association i + 1.
                    info.SignalAssociation = new UCChromTraceRunInfoSignalAssociation
                                                 {SignalAssociation = i + 1};
                    info.Step = 1.0;
                    info.ToWavelength = 700.0d;
                    _spectrumTraceRunInfo[i] = info;
                }
            }

            // モニタトレース情報
            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    // Monitor entries get no settings here; Update2DTrace and UpdateReferenceTrace
                    // later set their names and signal IDs. Spectrum monitor entries below are not
                    // touched again in this class.
                    IUCMonitorTraceDataInfo info =
                        DataFactory.CreateMonitorTraceDataInfo(_traceInfo.MonitorTraceInfo[i]);
                    _monitorTraceDataInfo[i] = info;
                }
            }

            // スペクトルモニタトレース情報
            if (_traceInfo.NumSpectrumMonitorTraces > 0)
            {
                _spectrumMonitorTraceDataInfo = new IUCUVSpectraMonitorTraceDataInfo[_traceInfo.NumSpectrumMonitorTraces];
                for (int i = 0; i < _spectrumMonitorTraceDataInfo.Length; i++)
                {
                    IUCUVSpectraMonitorTraceDataInfo info =
                        DataFactory.CreateSpectrumMonitorTraceDataInfo(_traceInfo.SpectrumMonitorTraceInfo[i]);
                    _spectrumMonitorTraceDataInfo[i] = info;
                }
            }
        }

        /// <summary>
        /// 測定時間を更新する処理
        /// </summary>
        private void UpdateRunTime()
        {
            // Without method data it is skipped; the next method change sets the run time.
            if (_methodData == null)
            {
                return;
            }

            // Stop times are in minutes and RunTime is in seconds, e.g. 12.5 min gives 750 s. The
            // method's acquisition stop time wins when it is enabled; otherwise _stopTime is used.
            double runTime = (_methodData.UseAcquisitionStopTime)
                                 ? _methodData.AcquisitionStopTime * 60d
                                 : _stopTime * 60d;

            // Loop bounds come from NumChromTraces and NumSpectrumTraces, so the arrays must be at
            // least that long. Monitor traces get no run time.
            for (int j = 0; j < NumChromTraces; j++)
            {
                _chromTraceRunInfo[j].RunTime = runTime;
            }
            for (int j = 0; j < NumSpectrumTraces; j++)
            {
                _spectrumTraceRunInfo[j].RunTime = runTime;
            }
        }

        /// <summary>
        /// Y軸倍率取得処理
        /// </summary>
        /// <returns>Y軸倍率</returns>
        private double GetScaleFactor()
        {
            // A fixed Y-axis multiplier of 0.001, applied to each chromatogram entry and to the
            // first spectrum entry whenever the method is applied.
            return 0.001;
        }
    }

}
