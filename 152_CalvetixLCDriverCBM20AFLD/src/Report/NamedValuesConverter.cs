using Calvetix.LCDriver.DataHelper;
using rcData = Calvetix.LCDriver.CBM20A.FLD;
using rcRes = Calvetix.LCDriver.CBM20A.FLD.Resources;
using System.Text.RegularExpressions;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.FLD.Report
{
    /// <summary>
    ///     The class to get the resource IDs to set on the report sheet from the parameter IDs an containded CLCLogicData has.
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        private MethodData _method;

        private readonly Regex ANALOG_OUTPUT_MODE = new Regex("AnalogOutput[12]Mode");

        /// <summary>
        ///     The method of FLD
        /// </summary>
        /// <param name="method">The method of FLD.</param>
        public NamedValueIDConverter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        ///     Converts a parameter ID to the resource ID.
        /// </summary>
        /// <param name="rcKeyValyeID">The ID corresponding to the parameter in the RC model.</param>
        /// <returns>The resource ID corresponding to the parameter in the RC model.</returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // Both analog outputs share one set of value texts, so AnalogOutput1Mode and
            // AnalogOutput2Mode map to the AnalogOutputMode_0 to AnalogOutputMode_8 resources. The
            // pattern is unanchored, so any ID that contains either name also matches.
            if (ANALOG_OUTPUT_MODE.IsMatch(rcKeyValyeID))
            {
                return "AnalogOutputMode";
            }
            else if (rcKeyValyeID == "SamplingRate" && 0 < _method.SamplingRateSelectMode)
            {
                // Any select mode above zero reports the rate as a period, so "SamplingRate"
                // becomes "SamplingRate_MS" and index 1 prints "8.3 ms" instead of "120 Hz". Mode
                // zero or below keeps the Hz texts.
                return rcKeyValyeID + "_MS";
            }
            else if (rcKeyValyeID == "Lamp")
            {
                // The method's lamp values use the LampOn_0/LampOn_1 texts, not Lamp_0/Lamp_1.
                return "LampOn";
            }
            else if (rcKeyValyeID == "UseTemperatureControl")
            {
                // The plain UseTemperatureControl texts read "Off" for both values, so the method
                // report uses the _Method texts, which give "Off" and "On".
                return "UseTemperatureControl_Method";
            }
            else
            {
                return rcKeyValyeID;
            }
        }
    }

    /// <summary>
    ///     The class to filter the information to display.
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        private MethodData _method;

        /// <summary>
        ///     The method of FLD
        /// </summary>
        /// <param name="method">The method of FLD.</param>
        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        ///     Determine whether the parameter (RC identifier ID) should be shown or not.
        /// </summary>
        /// <param name="rcKeyValueID">The identifier of the target item in the RC Identifier ID.</param>
        /// <returns><c>true</c>, if the parameter should be shown, <c>false</c> otherwise.</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {

                case "UseAcquisitionStopTime":
                case "AcquisitionStopTime":
                    // The stop time and its switch only apply while data acquisition is on.
                    return _method.DataAcquisition;

                case "ExcitationWavelength2":
                case "EmissionWavelength2":
                    // WavelengthMode is the number of channels in use. Channel n is shown only
                    // when the mode is at least n, so mode 2 shows channels 1 and 2.
                    return (1 < _method.WavelengthMode);

                case "ExcitationWavelength3":
                case "EmissionWavelength3":
                    return (2 < _method.WavelengthMode);

                case "ExcitationWavelength4":
                case "EmissionWavelength4":
                    return (3 < _method.WavelengthMode);

                case "AnalogOutput1Range":
                    // A range is shown only for modes 1, 3, 5 and 7. With the AnalogOutputMode
                    // texts these are S1, S3, Actual Ex and External input. For any other mode the
                    // range is hidden.
                    return (1 == _method.AnalogOutput1Mode || 3 == _method.AnalogOutput1Mode || 5 == _method.AnalogOutput1Mode || 7 == _method.AnalogOutput1Mode);

                case "AnalogOutput2Range":
                    return (1 == _method.AnalogOutput2Mode || 3 == _method.AnalogOutput2Mode || 5 == _method.AnalogOutput2Mode || 7 == _method.AnalogOutput2Mode);

                default:
                    return true;
            }
        }
    }
}
