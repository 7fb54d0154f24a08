/*
 * Supplies the unit text shown next to a report item. The sampling period's unit depends on the
 * method's sampling-rate select mode. Any other item takes the unit carried by its identification,
 * or an empty string if it has none.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    class ReportUnitProvider : IReportUnitProvider
    {
        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }


        private MethodData _method;

        private readonly int SELECTMODE_HZ = 0;
        #region IReportUnitProvider メンバ

        public string GetUnit(IUCKeyIdentification identification)
        {
            if(identification.ID== "SamplingPeriod")
            {
                // Mode 0 means hertz, and any other mode, such as 1, reports milliseconds.
                if (_method.SamplingRateSelectMode == SELECTMODE_HZ)
                {
                    return UnitString.Unit_Hz;
                }
                else
                {
                    return UnitString.Unit_MilliSecond;
                }
            }


            var withUnit = identification as IUCKeyIdentificationUnit;

            if (withUnit == null)
            {
                return string.Empty;
            }

            return withUnit.Unit;
        }

        #endregion
    }


}
