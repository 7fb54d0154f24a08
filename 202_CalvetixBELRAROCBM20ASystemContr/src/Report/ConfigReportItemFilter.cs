/*
 * Decides, per key-value ID, whether a configuration item appears on a report, using the
 * ConfigData given to the constructor; any ID not listed in the switch is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.SystemController.Report
{
    public class ConfigReportItemFilter:IReportItemFilter
    {
        ConfigData _config = null;



        public ConfigReportItemFilter(ConfigData config)
        {
            _config = config;
        }

        #region IReportItemFilter Members

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "TurnOffRelaysOnError":
                case "Relay3":
                case "Relay4":
                    // The relay-off-on-error flag and the third and fourth relays appear only when
                    // the model is CBM20A.
                    return (_config.Model == EnumSysconType.CBM20A);
                // Mode 3 shows SystemPMaxValue and mode 2 shows SystemPMaxAutoValue; any other
                // mode hides both.
                case "SystemPMaxValue":
                    return (_config.SystemPMaxMode == 3);
                case "SystemPMaxAutoValue":
                    return (_config.SystemPMaxMode == 2);
            }
            return true;//出力しないときだけfalseを返す。
        }


        #endregion
    }
}
