/*
 * Supplies the unit text shown beside a report item. Pressure limits take their unit from the
 * method's pressure unit; every other item uses the unit carried by its identification, or an
 * empty string when it has none.
 */
using System.Text;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    public class ReportUnitProvider: IReportUnitProvider
    {
        MethodData _method;

        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        public string GetUnit(IUCKeyIdentification identification)
        {
            if(identification.ID == "MaximumPressureLimit" || identification.ID == "MinimumPressureLimit")
            {
                //Unit 不足のため段差FWの場合はここで暫定対処
                ResourceManager unitManager = UnitString.ResourceManager;
                // The string form of the method's PressureUnit is used as the key into the shared
                // unit strings.
                return unitManager.GetString(_method.PressureUnit.ToString());
            }
                
            IUCKeyIdentificationUnit rcValue = identification as IUCKeyIdentificationUnit;
            if(rcValue == null)
            {
                return string.Empty;
            }
            return rcValue.Unit;
        }
    }
}
