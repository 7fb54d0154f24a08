/*
 * Design-time subclass hiding ParameterName and ParameterUnit with new, returning fixed sample
 * strings.
 */
namespace Calvetix.LCDriver.LCBaseUI.UIData.DesignTimeData
{
    class ParameterSettingUIData : UIData.ParameterSettingUIData
    {
        public new string ParameterName
        {
            get { return "parameter name"; }
        }

        public new string ParameterUnit
        {
            get { return "unit"; }
        }
    }
}
