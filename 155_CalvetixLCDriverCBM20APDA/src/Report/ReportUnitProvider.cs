/*
 * Gives the unit label printed beside each report item: fixed units for five PDA item IDs, with
 * sampling rate depending on the method's select mode, and otherwise whatever unit the
 * identification itself carries.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Unit = Calvetix.LCDriver.CommonData.Resources.UnitString;

namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method;
        /// <summary>
        /// Select mode 0 shows sampling rate in Hz, the same mode in which PDAStringValueProvider
        /// converts the value; any other mode shows milliseconds.
        /// </summary>
        private readonly int SELECTMODE_HZ = 0;

        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        #region IReportUnitProvider メンバ

        public string GetUnit(IUCKeyIdentification identification)
        {
            if (identification.ID == "SamplingRate")
            {
                if (_method.SamplingRateSelectMode != SELECTMODE_HZ)
                {
                    return Unit.Unit_MilliSecond;
                }
                else
                {
                    return Unit.Unit_Hz;
                }
            }
            else if (identification.ID == "TimeConstant_NoFilter")
            {
                // The no-filter time constant is in milliseconds whatever the select mode.
                return Unit.Unit_MilliSecond;
            }
            else if (identification.ID == "Step")
            {
                return Unit.Unit_nm;
            }
            else if (identification.ID == "SlitWidth")
            {
                return Unit.Unit_nm;
            }
            else if (identification.ID == "OutputRange")
            {
                return Unit.Unit_AU_per_V;
            }

            // Identifications that don't implement IUCKeyIdentificationUnit have no unit and get
            // an empty string, not null.
            IUCKeyIdentificationUnit ukeyidu = identification as IUCKeyIdentificationUnit;

            if (ukeyidu == null)
            {
                return string.Empty;
            }
            else
            {
                return ukeyidu.Unit;
            }
        }

        #endregion
    }
}
