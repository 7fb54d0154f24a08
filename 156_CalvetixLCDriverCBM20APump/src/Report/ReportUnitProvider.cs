/*
 * Returns the unit label shown next to a report parameter, taking the pressure-limit unit from the
 * method.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// Reportで使用する単位の情報を各種取得（OnLine用）
    /// </summary>
    public class ReportUnitProvider : IReportUnitProvider
    {
        MethodData _method;
        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        public string GetUnit(IUCKeyIdentification identification)
        {
            // Pressure limits take their unit from the method rather than from the identification;
            // the enum name of the method's pressure unit, such as Unit_MPa, is used as the key
            // into the UnitString resources.
            if ((identification.ID == @"MaximumPressureLimit") || (identification.ID == @"MinimumPressureLimit"))
            {
                return UnitString.ResourceManager.GetString(
                    _method.PressureUnit.ToString());
            }

            IUCKeyIdentificationUnit identificationWithUnit = identification as IUCKeyIdentificationUnit;
            // Identifications that carry no unit information show no unit.
            if (identificationWithUnit == null)
            {
                return string.Empty;
            }

            return identificationWithUnit.Unit;
        }
    }
}
