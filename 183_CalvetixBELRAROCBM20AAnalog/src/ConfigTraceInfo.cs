///////////////////////////////////////////////////////
//   Class Name : Calvetix.BELRARO.CBM20A.Analog.ConfigTraceInfo
//   Notes : This class is an implementation of RCTraceInfo class for ConfigData in the driver.
//-----------------------------------------------------------------------------
//   Version : 1.0.0
///////////////////////////////////////////////////////
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// RCTraceInfo node object for ConfigData.
    /// </summary>
    public class ConfigTraceInfo : RCTraceInfo<ConfigData>
    {
        /// <summary>
        /// Each trace array gets exactly one slot: one chromatogram trace and one monitor trace.
        /// </summary>
        private const int MAX_CHROM_TRACES = 1;
        private const int ANALOG_CHROM_TRACES = 1;
        private const int MAX_MONITOR_TRACES = 1;
        private const int ANALOG_MONITOR_TRACES = 1;

        /// <summary>
        /// Both trace objects are cached here and built only once; later config changes place the
        /// same instances back into the arrays.
        /// </summary>
        private IUCChromTraceInfo _signal;
        private IUCMonitorTraceInfo _monitorSignal;


        /// <summary>
        /// The counts and array sizes are set up front, so the base class sees one slot of each
        /// kind even before any configuration arrives.
        /// </summary>
        public ConfigTraceInfo()
            : base()
        {
            _numChromTraces = MAX_CHROM_TRACES;
            _chromTraceInfo = new IUCChromTraceInfo[MAX_CHROM_TRACES];
            _numMonitorTraces = MAX_MONITOR_TRACES;
            _monitorTraceInfo = new IUCMonitorTraceInfo[MAX_MONITOR_TRACES];
        }

        /// <summary>
        /// Both arrays are emptied before the rebuild, so every slot is filled again by
        /// CreateTraceInfo_AD.
        /// </summary>
        public override void NotifyConfigChange()
        {
            Array.Clear(_chromTraceInfo, 0, _chromTraceInfo.Length);
            Array.Clear(_monitorTraceInfo, 0, _monitorTraceInfo.Length);
            CreateTraceInfo_AD();
        }

        private void CreateTraceInfo_AD()
        {
            string detectorName = _configData.GetTabLabel();
            // Detector and trace names are set only on the first build, so a later change of tab
            // label does not rename an existing trace.
            if (_signal == null)
            {
                _signal = DataFactory.CreateChromTraceInfo();
                _signal.DetectorName = detectorName;
                _signal.TraceName = string.Format(Properties.Resources.TraceName_Signal_Format, _configData.GetTabLabel());
                _signal.YAxisMult = 1.0E-3;
                _signal.YAxisTitle = CommonData.Resources.UnitString.Unit_mV;
                _signal.IsEquidistant = true;
                _signal.IsIntegrable = true;
                _signal.WantMultiChannnel = false;

                // The ID, index and short-name fields are set only when the factory's object also
                // implements IUCTraceInfoEx; otherwise they are skipped.
                IUCTraceInfoEx ex = _signal as IUCTraceInfoEx;
                if (ex != null)
                {
                    ex.SignalID = "Signal";
                    ex.SignalIndex = 1;
                    ex.DeviceShortName = CommonData.Resources.ComponentName.AD;
                }
            }
            _chromTraceInfo[0] = _signal;

            // This block reads _signal.TraceName, so the chromatogram trace must already exist;
            // the code above guarantees that.
            if (_monitorSignal == null)
            {
                _monitorSignal = DataFactory.CreateMonitorTraceInfo();
                _monitorSignal.DetectorName = detectorName;
                _monitorSignal.TraceName = this._signal.TraceName;
                // The monitor trace uses the same axis scale and mV title as the chromatogram
                // trace, so both plot on one scale.
                _monitorSignal.YAxisMult = 1.0E-3;
                _monitorSignal.YAxisTitle = CommonData.Resources.UnitString.Unit_mV;

                IUCTraceInfoEx ex = _monitorSignal as IUCTraceInfoEx;
                if (ex != null)
                {
                    ex.SignalID = "Signal";
                    ex.SignalIndex = 1;
                    ex.DeviceShortName = CommonData.Resources.ComponentName.AD;
                }
            }
            _monitorTraceInfo[0] = _monitorSignal;
        }
    }
}
