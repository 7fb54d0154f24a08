/*
 * Builds the trace descriptions the PDA driver exposes: nine chromatogram slots, nine monitor
 * slots, one spectrum and one spectrum monitor. The constructor sets the counts and allocates slot
 * arrays held by the UCTraceInfo base, but nothing fills them until NotifyConfigChange runs, which
 * ConfigIF calls after assigning Config. That method refills the slots in a fixed order: 2D
 * channels, then the reference traces, then the spectrum pair. The 2D and spectrum trace objects
 * are created once and cached, while the reference traces are rebuilt on every notification.
 */
using System;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CbmNet;
using Calvetix.UniversalControl;
using Calvetix.LCDriver.CommonData.Resources;


namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// ConfigTraceInfo class to hold trace information
    /// </summary>
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        #region Private Fields

        /// <summary>
        /// Slot counts. CHROM_TRACES also bounds the 2D channel loop, picks the reference slot
        /// (CHROM_TRACES - 1), and gives the SignalIndex values 9 and 10 used by the reference and
        /// spectrum traces.
        /// </summary>
        private static readonly int CHROM_TRACES = 9;
        private static readonly int SPECTRUM_TRACES = 1;
        private static readonly int MONITOR_TRACES = 9;
        private static readonly int SPECTRUM_MONITOR_TRACES = 1;

        private static readonly string PDA_PRIFIX = "PDA";
        private static readonly string DEVICE_SHORT_NAME = "DAD";
        private static readonly string SIGNAL_ID_REFERENCE = "Reference";

        /// <summary>
        /// Format for the 2D SignalID, so channel 3 gives "Signal3"; the reference and both
        /// spectrum traces use the fixed IDs instead.
        /// </summary>
        private static readonly string SIGNAL_ID_2DFORMAT = "Signal{0}";
        private static readonly string SIGNAL_ID_SPECTRUM = "Spectrum";
        
        /// <summary>
        /// Caches of the created trace objects, kept across NotifyConfigChange calls so the 2D and
        /// spectrum objects are reused rather than recreated; the reference fields are overwritten
        /// each time.
        /// </summary>
        private IUCChromTraceInfo[] _2DTraces = null;
        private IUCChromTraceInfo _referenceTrace = null;
        private IUCUVSpectrumTraceInfo _spectrumTrace = null;
        
        private IUCMonitorTraceInfo[] _2DMonitorTraces = null;
        private IUCMonitorTraceInfo _referenceMonitorTrace = null;
        private IUCUVSpectrumMonitorTraceInfo _spectrumMonitorTrace = null;

        private string _deviceName;

        #endregion

        public ConfigTraceInfo() : base()
        {
            _deviceName = PDA_PRIFIX;

            _numChromTraces = CHROM_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[CHROM_TRACES];

            _numSpectrumTraces = SPECTRUM_TRACES;
            _spectrumTraceInfo = new IUCUVSpectrumTraceInfo[SPECTRUM_TRACES];

            _numMonitorTraces = MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MONITOR_TRACES];

            _numSpectrumMonitorTraces = SPECTRUM_MONITOR_TRACES;
            _spectrumMonitorTraceInfo = new IUCUVSpectrumMonitorTraceInfo[SPECTRUM_MONITOR_TRACES];
        }

        public override void NotifyConfigChange()
        {
            _deviceName = PDA_PRIFIX;

            // Empties the chrom, monitor and spectrum-monitor slot arrays before they are refilled
            // below.
            Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);
            Array.Clear(_spectrumMonitorTraceInfo, 0, _spectrumMonitorTraceInfo.Length);
            Array.Clear(_spectrumMonitorTraceInfo, 0, _spectrumMonitorTraceInfo.Length);

            // Order matters here. Create2DTraceInfo fills all nine chrom and monitor slots with
            // channels 1 to 9, and CreateReferenceInfo then overwrites slot 8 in both, so the
            // arrays end with channels 1 to 8 plus the reference. Reversing these calls would let
            // channel 9 replace the reference.
            Create2DTraceInfo();
            CreateReferenceInfo();
            CreateSpectrumInfo();
        }

        /// <summary>
        /// To create ChromTraceInfo data of 2D Channels
        /// </summary>
        private void Create2DTraceInfo()
        {
            // Channel1 to Channel 9
            if (_2DTraces == null)
                _2DTraces = new IUCChromTraceInfo[CHROM_TRACES];
            // Slot index ch holds channel ch + 1; for example, slot 0 is channel 1 with SignalID
            // "Signal1" and SignalIndex 1.
            for (int ch = 0; ch < CHROM_TRACES; ch++)
            {
                // Only missing entries are created, so after the first notification the same
                // objects are put back into the slots.
                if (_2DTraces[ch] == null)
                    _2DTraces[ch] = Create2DTraceInfo(ch + 1);
                _chromTraceInfo[ch] = _2DTraces[ch];
            }

            // MonitorChannel1 to MonitorChannel9
            if (_2DMonitorTraces == null)
                _2DMonitorTraces = new IUCMonitorTraceInfo[MONITOR_TRACES];
            for (int ch = 0; ch < MONITOR_TRACES; ch++)
            {
                if (_2DMonitorTraces[ch] == null)
                    _2DMonitorTraces[ch] = Create2DMonitorTraceInfo(ch + 1);
                _monitorTraceInfo[ch] = _2DMonitorTraces[ch];
            }
        }

        /// <summary>
        /// To create trace informaion for Reference
        /// </summary>
        private void CreateReferenceInfo()
        {
            IUCChromTraceInfo reference = DataFactory.CreateChromTraceInfo();
            reference.DetectorName = Properties.Resources.TabLabel;
            reference.TraceName = string.Format(Properties.Resources.TraceNameFormat_Reference, _deviceName);
            reference.YAxisMult = 0.001;
            reference.YAxisTitle = UnitString.Unit_mAU;

            reference.IsEquidistant = true;
            reference.IsIntegrable = true;
            reference.WantMultiChannnel = false;
            (reference as IUCTraceInfoEx).SignalID = SIGNAL_ID_REFERENCE;
            (reference as IUCTraceInfoEx).SignalIndex = CHROM_TRACES;  // For Internal Use;
            (reference as IUCTraceInfoEx).DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail

            _referenceTrace = reference;
            // CHROM_TRACES - 1 is index 8, the last slot, which the 2D loop had given to channel
            // 9; the reference's SignalIndex of 9 equals that channel's index.
            _chromTraceInfo[CHROM_TRACES - 1] = reference;

            // The monitor counterpart gets the same signal ID, index and device short name as the
            // chrom reference, and lands in the same slot index 8.
            IUCMonitorTraceInfo referenceMonitor = DataFactory.CreateMonitorTraceInfo();
            referenceMonitor.DetectorName = Properties.Resources.TabLabel;
            referenceMonitor.TraceName = string.Format(Properties.Resources.TraceNameFormat_ReferenceMonitor, _deviceName);
            referenceMonitor.YAxisMult = 0.001;
            referenceMonitor.YAxisTitle = UnitString.Unit_mAU;

            (referenceMonitor as IUCTraceInfoEx).SignalID = SIGNAL_ID_REFERENCE;
            (referenceMonitor as IUCTraceInfoEx).SignalIndex = CHROM_TRACES;  // For Internal Use;
            (referenceMonitor as IUCTraceInfoEx).DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail

            _referenceMonitorTrace = referenceMonitor;
            _monitorTraceInfo[CHROM_TRACES - 1] = referenceMonitor;
        }

        /// <summary>
        /// To create IUCChromTraceInfo object of ChromTrace
        /// </summary>
        /// <param name="ch">Channel number</param>
        /// <returns>Created IUCChromTraceInfo object</returns>
        private IUCChromTraceInfo Create2DTraceInfo(int ch)
        {
            // TraceName comes from the TraceNameFormat_2DTrace resource, with _deviceName as
            // argument 0 and the channel number as argument 1.
            IUCChromTraceInfo chrom = DataFactory.CreateChromTraceInfo();
            chrom.DetectorName = Properties.Resources.TabLabel;
            chrom.TraceName = string.Format(Properties.Resources.TraceNameFormat_2DTrace, _deviceName, ch);
            chrom.YAxisMult = 0.001;
            chrom.YAxisTitle = UnitString.Unit_mAU;

            chrom.IsEquidistant = true;
            chrom.IsIntegrable = true;
            chrom.WantMultiChannnel = false;
            // The as-cast relies on the factory object implementing IUCTraceInfoEx; if it does
            // not, ex is null and the next line throws NullReferenceException.
            IUCTraceInfoEx ex = chrom as IUCTraceInfoEx;
            ex.SignalID = string.Format(SIGNAL_ID_2DFORMAT, ch);
            ex.SignalIndex = ch;  // For Internal Use;
            ex.DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail

            return chrom;
        }

        /// <summary>
        /// To create IUCMonitorTraceInfo object for Monitor traces
        /// </summary>
        /// <param name="ch">Channel number</param>
        /// <returns>Created IUCMonitorTraceInfo object</returns>
        private IUCMonitorTraceInfo Create2DMonitorTraceInfo(int ch)
        {
            // Mirrors the chrom builder but uses the monitor factory and name format, and sets no
            // equidistant, integrable or multichannel flags.
            IUCMonitorTraceInfo chrom = DataFactory.CreateMonitorTraceInfo();
            chrom.DetectorName = Properties.Resources.TabLabel;
            chrom.TraceName = string.Format(Properties.Resources.TraceNameFormat_2DMonitorTrace, _deviceName, ch);
            chrom.YAxisMult = 0.001;
            chrom.YAxisTitle = UnitString.Unit_mAU;

            IUCTraceInfoEx ex = chrom as IUCTraceInfoEx;
            ex.SignalID = string.Format(SIGNAL_ID_2DFORMAT, ch);
            ex.SignalIndex = ch;  // For Internal Use;
            ex.DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail

            return chrom;
        }

        private void CreateSpectrumInfo()
        {
            // Each spectrum object is created only on the first call; later calls reuse the cached
            // one.
            if (_spectrumTrace == null)
            {
                _spectrumTrace = CreateSpectrumTraceInfo();
            }
            if (_spectrumMonitorTrace == null)
            {
                _spectrumMonitorTrace = CreateSpectrumMonitorTraceInfo();
            }

            _spectrumTraceInfo[0] = _spectrumTrace;
            _spectrumMonitorTraceInfo[0] = _spectrumMonitorTrace;
        }

        /// <summary>
        /// The X axis is in nm with a multiplier of 1, and the Y axis is in mAU with 0.001, the
        /// same Y settings as the chrom traces.
        /// </summary>
        private IUCUVSpectrumTraceInfo CreateSpectrumTraceInfo()
        {
            IUCUVSpectrumTraceInfo spectrumTrace = DataFactory.CreateSpectrumTraceInfo();
            spectrumTrace.DetectorName = Properties.Resources.TabLabel;
            spectrumTrace.TraceName = string.Format(Properties.Resources.TraceNameFormat_Spectrum, _deviceName);
            spectrumTrace.XAxisMult = 1;
            spectrumTrace.XAxisTitle = UnitString.Unit_nm;
            spectrumTrace.YAxisMult = 0.001;
            spectrumTrace.YAxisTitle = UnitString.Unit_mAU;

            IUCTraceInfoEx spectrumEx = spectrumTrace as IUCTraceInfoEx;
            spectrumEx.SignalID = SIGNAL_ID_SPECTRUM;
            // SignalIndex 10 (CHROM_TRACES + 1) sits above channels 1 to 9 and the reference's 9,
            // so it matches no other index.
            spectrumEx.SignalIndex = CHROM_TRACES + 1;  // For Internal Use;
            spectrumEx.DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail

            return spectrumTrace;
        }

        /// <summary>
        /// Same settings as the spectrum trace, but built from the spectrum-monitor factory and
        /// name format; it also uses SignalID "Spectrum" and SignalIndex 10.
        /// </summary>
        private IUCUVSpectrumMonitorTraceInfo CreateSpectrumMonitorTraceInfo()
        {
            IUCUVSpectrumMonitorTraceInfo spectrumMonitor = DataFactory.CreateSpectrumMonitorTraceInfo();
            spectrumMonitor.DetectorName = Properties.Resources.TabLabel;
            spectrumMonitor.TraceName = string.Format(Properties.Resources.TraceNameFormat_SpectrumMonitor, _deviceName);
            spectrumMonitor.XAxisMult = 1;
            spectrumMonitor.XAxisTitle = UnitString.Unit_nm;
            spectrumMonitor.YAxisMult = 0.001;
            spectrumMonitor.YAxisTitle = UnitString.Unit_mAU;

            IUCTraceInfoEx spectrumMonitorEx = spectrumMonitor as IUCTraceInfoEx;
            spectrumMonitorEx.SignalID = SIGNAL_ID_SPECTRUM;
            spectrumMonitorEx.SignalIndex = CHROM_TRACES + 1;  // For Internal Use;
            spectrumMonitorEx.DeviceShortName = DEVICE_SHORT_NAME;  // For Audit Trail

            return spectrumMonitor;
        }



    }        
}
