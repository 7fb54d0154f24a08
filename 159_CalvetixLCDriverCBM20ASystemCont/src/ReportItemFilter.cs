/*
 * Decides which method keys appear in the instrument-condition report. Every key is shown except
 * StopTime, which depends on the configuration stored with the method and on a global option.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 装置条件表示のフィルター/定義を行うやつ 2014/01/30
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        MethodData _method = null;

        public ReportItemFilter(MethodData method)
        {
            this._method = method;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            // With a pump in the configuration, StopTime is hidden. With no pump, it is shown only
            // when MethodStopTimeEnabled is set.
            return (rcKeyValueID != "StopTime")
                   || (!InstalledPump() && OptionalSettings.Settings.MethodStopTimeEnabled);
        }

        private bool InstalledPump()
        {
            object obj = null;
            // A configuration that cannot be parsed counts as having a pump, so StopTime is
            // hidden.
            if (!XmlUtil.TryParse(this._method.ConfigurationXml, ConfigData.Serializer, out obj))
            {
                return true;
            }

            return (obj as ConfigData).Attribute_ContainPump;
        }
    }
}
