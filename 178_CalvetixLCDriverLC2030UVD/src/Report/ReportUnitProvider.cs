/*
 * Chooses the unit text printed beside a report item. Sampling period, response and both aux
 * ranges get units from the method's settings. Any other key uses the unit on its identification
 * when it implements IUCKeyIdentificationUnit, and an empty string otherwise.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.UVD.Report
{
    public class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method;

        /// <summary>
        /// Never assigned, so it holds 0; a SamplingRateSelectMode of 0 yields Hz and any other
        /// value yields milliseconds.
        /// </summary>
        private readonly int SELECTMODE_HZ;
        
        /// <summary>
        /// Also left at 0, so a Response of 0 prints no unit and any other value prints seconds.
        /// </summary>
        private readonly int NO_FILTER;

        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        public string GetUnit(IUCKeyIdentification identification)
        {
            if (identification.ID == "SamplingPeriod")
            {
                if (_method.SamplingRateSelectMode == SELECTMODE_HZ)
                {
                    return UnitString.Unit_Hz;
                }
                return UnitString.Unit_MilliSecond;
            }

            if (identification.ID == "Response")
            {
                if (_method.Response == NO_FILTER)
                {
                    return string.Empty;
                }
                return UnitString.Unit_Second;
            }

            if (identification.ID == "AuxRange1" || identification.ID == "AuxRange2")
            {
                return UnitString.Unit_AU_per_V;
            }

            IUCKeyIdentificationUnit ius = identification as IUCKeyIdentificationUnit;
            if (ius == null)
            {
                return string.Empty;
            }
            return ius.Unit;
        }
    }
}
