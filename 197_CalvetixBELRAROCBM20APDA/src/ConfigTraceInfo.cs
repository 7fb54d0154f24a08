/*
 * Builds the trace descriptions that the PDA detector reports: one chromatogram trace and one
 * monitor trace for each data-buffer slot up to and including the reference, plus one spectrum
 * trace and one spectrum-monitor trace. The constructor only sizes the arrays held by the base
 * class. NotifyConfigChange fills them, so their entries stay null until it has run at least once.
 * Every trace gets the tab label of the current configuration, or the PDA component name when none
 * is set, a mAU y axis with factor 0.001, and a signal ID and index through SetSignal.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// PDAのトレース構成情報。2Dチャンネル (MethodData.Max2DChannel 本) の後にリファレンスを置き、
    /// クロマトとモニタのトレース番号はデータバッファの番号 + 1 (リファレンスは ADBufPDA.INDEX_REFERENCE + 1)。
    /// スペクトルとスペクトルモニタは 1 本ずつ。
    /// </summary>
    public class ConfigTraceInfo : RCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Slots 0 to INDEX_REFERENCE, so the reference is always the last slot. For example, an
        /// INDEX_REFERENCE of 4 gives 5 traces at indices 0 to 4, with index 4 the reference.
        /// </summary>
        private static readonly int CHROM_TRACES = ADBufPDA.INDEX_REFERENCE + 1;
        /// <summary>
        /// SetSignal writes this into DeviceShortName on every trace that supports it.
        /// </summary>
        private static readonly string DEVICE_SHORT_NAME = "PDA";
        /// <summary>
        /// Filled with the one-based slot number, so slot 0 gets the ID Signal1.
        /// </summary>
        private static readonly string SIGNAL_ID_2DFORMAT = "Signal{0}";
        private static readonly string SIGNAL_ID_REFERENCE = "Reference";
        private static readonly string SIGNAL_ID_SPECTRUM = "Spectrum";

        /// <summary>
        /// Sets the counts and array sizes in the base class. The trace objects themselves are
        /// created only in NotifyConfigChange.
        /// </summary>
        public ConfigTraceInfo()
        {
            _numChromTraces = CHROM_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[CHROM_TRACES];
            _numMonitorTraces = CHROM_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[CHROM_TRACES];
            _numSpectrumTraces = 1;
            _spectrumTraceInfo = new IUCUVSpectrumTraceInfo[1];
            _numSpectrumMonitorTraces = 1;
            _spectrumMonitorTraceInfo = new IUCUVSpectrumMonitorTraceInfo[1];
        }

        /// <summary>
        /// 構成変更のたびにトレース名 (タブラベル入り) を作り直す。
        /// </summary>
        public override void NotifyConfigChange()
        {
            // Falling back to the component name lets names be built even before a configuration
            // is attached.
            string deviceName = (_configData != null) ? _configData.GetTabLabel() : ComponentName.PDA;
            for (int i = 0; i < CHROM_TRACES; i++)
            {
                // Only the last slot is the reference, and all lower slots are 2D channels.
                bool isReference = (i == ADBufPDA.INDEX_REFERENCE);
                // 2D names carry the one-based number i + 1, matching the signal ID and signal
                // index set below.
                string traceName = isReference
                    ? string.Format(Properties.Resources.TraceNameFormat_Reference, deviceName)
                    : string.Format(Properties.Resources.TraceNameFormat_2DTrace, deviceName, i + 1);
                string monitorName = isReference
                    ? string.Format(Properties.Resources.TraceNameFormat_ReferenceMonitor, deviceName)
                    : string.Format(Properties.Resources.TraceNameFormat_2DMonitorTrace, deviceName, i + 1);
                // The IDs run Signal1, Signal2 and so on for the 2D slots, and Reference for the
                // last slot.
                string signalID = isReference ? SIGNAL_ID_REFERENCE : string.Format(SIGNAL_ID_2DFORMAT, i + 1);

                // A new object is created on every call and replaces the previous one in the
                // array. The old objects are not changed.
                IUCChromTraceInfo chrom = DataFactory.CreateChromTraceInfo();
                chrom.DetectorName = deviceName;
                chrom.TraceName = traceName;
                // The same 0.001 factor with the mAU title is set on the monitor and spectrum
                // traces, so all y axes share one scale.
                chrom.YAxisMult = 0.001;
                chrom.YAxisTitle = UnitString.Unit_mAU;
                chrom.IsEquidistant = true;
                chrom.IsIntegrable = true;
                chrom.WantMultiChannnel = false;
                // The chromatogram and the monitor of one slot share the same signal ID and the
                // same one-based index.
                SetSignal(chrom, signalID, i + 1);
                _chromTraceInfo[i] = chrom;

                IUCMonitorTraceInfo monitor = DataFactory.CreateMonitorTraceInfo();
                monitor.DetectorName = deviceName;
                monitor.TraceName = monitorName;
                monitor.YAxisMult = 0.001;
                monitor.YAxisTitle = UnitString.Unit_mAU;
                SetSignal(monitor, signalID, i + 1);
                _monitorTraceInfo[i] = monitor;
            }

            // The spectrum has a wavelength axis in nm with factor 1, and the same mAU y axis as
            // the chromatograms.
            IUCUVSpectrumTraceInfo spectrum = DataFactory.CreateSpectrumTraceInfo();
            spectrum.DetectorName = deviceName;
            spectrum.TraceName = string.Format(Properties.Resources.TraceNameFormat_Spectrum, deviceName);
            spectrum.XAxisMult = 1;
            spectrum.XAxisTitle = UnitString.Unit_nm;
            spectrum.YAxisMult = 0.001;
            spectrum.YAxisTitle = UnitString.Unit_mAU;
            // Index CHROM_TRACES + 1 is one past the reference index CHROM_TRACES. With 5 slots,
            // the reference uses index 5 and the spectrum uses 6.
            SetSignal(spectrum, SIGNAL_ID_SPECTRUM, CHROM_TRACES + 1);
            _spectrumTraceInfo[0] = spectrum;

            IUCUVSpectrumMonitorTraceInfo spectrumMonitor = DataFactory.CreateSpectrumMonitorTraceInfo();
            spectrumMonitor.DetectorName = deviceName;
            spectrumMonitor.TraceName = string.Format(Properties.Resources.TraceNameFormat_SpectrumMonitor, deviceName);
            spectrumMonitor.XAxisMult = 1;
            spectrumMonitor.XAxisTitle = UnitString.Unit_nm;
            spectrumMonitor.YAxisMult = 0.001;
            spectrumMonitor.YAxisTitle = UnitString.Unit_mAU;
            // Shares the spectrum's signal ID and index, as the chromatogram and monitor pairs do.
            SetSignal(spectrumMonitor, SIGNAL_ID_SPECTRUM, CHROM_TRACES + 1);
            _spectrumMonitorTraceInfo[0] = spectrumMonitor;
        }

        /// <summary>
        /// Takes object so that one helper serves all four trace kinds. A trace that does not
        /// implement IUCTraceInfoEx is left without signal data, and no error is raised.
        /// </summary>
        private static void SetSignal(object trace, string signalID, int signalIndex)
        {
            IUCTraceInfoEx ex = trace as IUCTraceInfoEx;
            if (ex != null)
            {
                ex.SignalID = signalID;
                ex.SignalIndex = signalIndex;  // For Internal Use;
                ex.DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail
            }
        }
    }
}
