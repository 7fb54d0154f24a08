/*
 * Describes the analog module's traces: one chromatogram trace and one monitor trace. Each config
 * change clears both single-slot arrays and refills them. The trace objects are built on first use
 * and then reused.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class ConfigTraceInfo : UCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Both the array sizes and the trace counts come from these values, so slot 0 is the only
        /// slot.
        /// </summary>
        private const int MAX_CHROM_TRACES = 1;
        private const int ANALOG_CHROM_TRACES = 1;
        private const int MAX_MONITOR_TRACES = 1;
        private const int ANALOG_MONITOR_TRACES = 1;

        private IUCChromTraceInfo _signal;
        private IUCMonitorTraceInfo _monitorSignal;

        public ConfigTraceInfo()
            : base()
        {
            _numChromTraces = MAX_CHROM_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[MAX_CHROM_TRACES];

            _numMonitorTraces = MAX_MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }

        public override void NotifyConfigChange()
        {
            // The slots are cleared first, so they are null until CreateTraceInfo_AD stores the
            // trace objects again.
            Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);
            CreateTraceInfo_AD();
        }

        private void CreateTraceInfo_AD()
        {
            // The label is read from the current configuration, but names and labels are set only
            // when the trace objects are first created. Later calls just put the same objects back
            // into slot 0.
            string label = this._configData.GetTabLabel();

            if (_signal == null)
            {
                _signal = DataFactory.CreateChromTraceInfo();
                _signal.DetectorName = label;
                _signal.TraceName = string.Format(Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel());
                // Values are scaled by 0.001 and shown with the mV unit title. Samples are marked
                // as equally spaced, and the trace as integrable.
                _signal.YAxisMult = 0.001;
                _signal.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mV;
                _signal.IsEquidistant = true;
                _signal.IsIntegrable = true;
                _signal.WantMultiChannnel = false;
                // The extended signal fields are set only when the factory returns an object that
                // supports IUCTraceInfoEx.
                if (_signal is IUCTraceInfoEx)
                {
                    ((IUCTraceInfoEx)_signal).SignalID = "Signal";
                    ((IUCTraceInfoEx)_signal).SignalIndex = 1;
                    ((IUCTraceInfoEx)_signal).DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.AD;
                }
            }
            _chromTraceInfo[0] = _signal;

            if (_monitorSignal == null)
            {
                _monitorSignal = DataFactory.CreateMonitorTraceInfo();
                _monitorSignal.DetectorName = label;
                // Copies the chromatogram trace name, so the chromatogram trace must be built
                // first.
                _monitorSignal.TraceName = _signal.TraceName;
                _monitorSignal.YAxisMult = 0.001;
                _monitorSignal.YAxisTitle = Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_mV;
                if (_monitorSignal is IUCTraceInfoEx)
                {
                    ((IUCTraceInfoEx)_monitorSignal).SignalID = "Signal";
                    ((IUCTraceInfoEx)_monitorSignal).SignalIndex = 1;
                    ((IUCTraceInfoEx)_monitorSignal).DeviceShortName = Calvetix.LCDriver.CommonData.Resources.ComponentName.AD;
                }
            }
            _monitorTraceInfo[0] = _monitorSignal;
        }
    }
}
