/*
 * Supplies the default, minimum, maximum and step for numeric settings of detectors, APCs and
 * additional heaters. Every range starts at 0 and steps by 0.1. The detector temperature ranges
 * default to 25, and all other ranges default to 0. Some maxima come from the detector or pressure
 * configuration, and the rest are fixed numbers in this class.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    class ValueRangeProvider
    {
        /// <summary>
        /// The maximum comes from the detector's method maximum temperature. The default of 25 is
        /// not checked against that maximum.
        /// </summary>
        public void GetDetTempRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 25;
            increment = 0.1;
            min = 0;
            max = det.GetMethodMaxTemp();
        }

        /// <summary>
        /// Same as GetDetTempRange except that the maximum is a fixed 400, whatever the detector
        /// configuration says.
        /// </summary>
        public void GetDetTempPreRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 25;
            increment = 0.1;
            min = 0;
            max = 400;
        }

        /// <summary>
        /// The makeup, H2 and air flow maxima are read from the detector configuration. The ECD,
        /// discharge and reference flow maxima are fixed.
        /// </summary>
        public void GetDetMakeupFlowRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            increment = 0.1;
            min = 0;
            max = det.GetMakeupFlowMaxValue();
        }

        public void GetDetH2FlowRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            increment = 0.1;
            min = 0;
            max = det.GetH2FlowMaxValue();
        }

        public void GetDetAirFlowRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            increment = 0.1;
            min = 0;
            max = det.GetAirFlowMaxValue();
        }

        /// <summary>
        /// The detector argument is not read, so every detector gets a maximum of 200.
        /// </summary>
        public void GetDetECDFlowRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            increment = 0.1;
            min = 0;
            max = 200;
        }

        public void GetDetDischargeFlowRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            increment = 0.1;
            min = 0;
            max = 100;
        }

        public void GetDetReferenceFlowRange(DetModuleConfig det, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            increment = 0.1;
            min = 0;
            max = 100;
        }

        /// <summary>
        /// The maximum is always read from the kPa field of the given unit maximum. Converting it
        /// to another pressure unit is left to the caller.
        /// </summary>
        public void GetAPCPressRange(GCPressureUnitMax unitMax, out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            min = 0;
            max = unitMax.MaxkPa.GetDoubleValue();
            increment = 0.1;
        }

        /// <summary>
        /// Takes no configuration: APC flow is always limited to 0 to 1200 in steps of 0.1.
        /// </summary>
        public void GetAPCFlowRange(out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            min = 0;
            max = 1200;
            increment = 0.1;
        }

        /// <summary>
        /// Additional heater temperature is always limited to 0 to 450, with a default of 0.
        /// </summary>
        public void GetAddHeaterTempRange(out double defaultValue, out double min, out double max, out double increment)
        {
            defaultValue = 0;
            min = 0;
            max = 450;
            increment = 0.1;
        }
    }
}
