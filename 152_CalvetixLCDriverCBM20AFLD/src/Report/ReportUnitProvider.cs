using Calvetix.LCDriver.DataHelper;

using rcData = Calvetix.LCDriver.CBM20A.FLD;
using rcRes = Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD.Report
{
    /// <summary>
    ///     The provider class to return the unit string to show on the report sheet. 
    /// </summary>
    public class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method = null;

        /// <summary>
        ///     The method of the FLD
        /// </summary>
        /// <param name="method">The method of the FLD.</param>
        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        ///     Returns the unit corresponding to the target parameter.
        /// </summary>
        /// <param name="identification">The parameter to request the unit for.</param>
        /// <returns>The unit.</returns>
        public string GetUnit(IUCKeyIdentification identification)
        {
            if (identification.ID == "SamplingRate")
            {
                // Select mode 0 means Hz, and every other mode reports milliseconds. This matches
                // the converter, which switches to the _MS texts for modes above zero.
                if (SELECTMODE_HZ != _method.SamplingRateSelectMode)
                {
                    return UnitString.Unit_MilliSecond;
                }
                else
                {
                    return UnitString.Unit_Hz;
                }
            }
            else if (identification.ID == "Response")
            {
                // "No Filter" is printed as text, so response 0 gets no unit and every other value
                // gets seconds.
                if (NO_FILTER != _method.Response)
                {
                    return UnitString.Unit_Second;
                }
                else
                {
                    return string.Empty;
                }
            }

            // Other parameters take the unit stored on their identification, or an empty string
            // when it carries none.
            IUCKeyIdentificationUnit model = identification as IUCKeyIdentificationUnit;
            if (null != model)
            {
                return model.Unit;
            }
            else
            {
                return string.Empty;
            }
        }

        readonly int SELECTMODE_HZ = 0;

        readonly int NO_FILTER = 0;
    }
}
