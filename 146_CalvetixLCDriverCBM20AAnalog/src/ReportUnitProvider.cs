/*
 * Supplies the unit text for report parameters, choosing the sampling rate's unit from the
 * method's select mode.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method;
        /// <summary>
        /// Mode 0 means Hz. Any other value, such as 1, reports milliseconds.
        /// </summary>
        private readonly int SELECTMODE_HZ = 0;

        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        public string GetUnit(IUCKeyIdentification identification)
        {
            // The sampling rate is recognized by an exact match on its ID string.
            if (identification.ID == "SamplingRate")
            {
                if (_method.SamplingRateSelectMode != SELECTMODE_HZ)
                {
                    return Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_MilliSecond;
                }
                else
                {
                    return Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Hz;
                }
            }

            // Every other parameter uses the description's own unit, or an empty string when it
            // carries none.
            IUCKeyIdentificationUnit id = identification as IUCKeyIdentificationUnit;
            if (id == null)
            {
                return string.Empty;
            }
            return id.Unit;
        }
    }
}
