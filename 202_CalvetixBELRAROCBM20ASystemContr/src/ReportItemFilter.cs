/*
 * Report filter for method items: StopTime is hidden when the method's own configuration XML shows
 * a pump, and every other item is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    public class ReportItemFilter:IReportItemFilter
    {
        ConfigData _config = null;
        MethodData _method = null;

        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        #region IReportItemFilter Members

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                // StopTime is checked on each call, so the configuration XML is parsed again every
                // time.
                case "StopTime":
                    if (InstalledPump())
                        return false;
                    break;
            }
            return true;//出力しないときだけfalseを返す。
        }


        #endregion
        #region internal utility

        private bool InstalledPump()
        {
            object instance = null;
            // The ConfigurationXml text is deserialized with ConfigData's shared serializer.
            bool parseResult = XmlUtil.TryParse(this._method.ConfigurationXml, ConfigData.Serializer, out instance);
            // A parse failure counts as a pump being present, so StopTime is hidden in that case
            // as well.
            if (!parseResult)
                return true;

            ConfigData configData = instance as ConfigData;
            return configData.Attribute_ContainPump;
        }
        #endregion


    }
}
