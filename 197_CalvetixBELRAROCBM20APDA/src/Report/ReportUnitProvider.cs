/*
 * Chooses the unit label printed next to each method parameter on the report. A few parameter IDs
 * get fixed units, and SamplingRate depends on the method's select mode. Any other ID falls back
 * to the unit carried by the identification object, if it has one.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method;

        /// <summary>
        /// Never assigned, so it keeps the default value 0. SamplingRate is therefore reported in
        /// Hz only when the select mode is 0.
        /// </summary>
        private readonly int SELECTMODE_HZ;

        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        public string GetUnit(IUCKeyIdentification identification)
        {
            if (identification.ID == "SamplingRate")
            {
                // Any select mode other than 0 is taken as a period and labelled in milliseconds.
                if (_method.SamplingRateSelectMode != SELECTMODE_HZ)
                {
                    return UnitString.Unit_MilliSecond;
                }

                return UnitString.Unit_Hz;
            }
            else if (identification.ID == "TimeConstant_NoFilter")
               
            {
                return UnitString.Unit_MilliSecond;
            }
            else if (identification.ID == "Step")
            {
                return UnitString.Unit_nm;
            }
            else if (identification.ID == "SlitWidth")
            {
                return UnitString.Unit_nm;
            }
            else if (identification.ID == "OutputRange")
            {
                return UnitString.Unit_AU_per_V;
            }

            // Identifications that do not carry a unit get an empty string, not null.
            var identificationUnit = identification as IUCKeyIdentificationUnit;
            return identificationUnit == null ? string.Empty : identificationUnit.Unit;
        }
    }
}
