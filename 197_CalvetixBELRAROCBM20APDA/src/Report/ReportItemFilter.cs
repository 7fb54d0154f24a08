/*
 * Decides whether a method-configuration item appears on the report. It does this by checking the
 * instrument options parsed from the method's configuration XML.
 */
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class ReportItemFilter : IReportItemFilter
    {
        private readonly MethodData _method;

        private readonly PDAProperty _property;

        public ReportItemFilter(MethodData method)
        {
            _method = method;
            _property = new PDAProperty(method.ConfigurationXml);
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            // Only the UV cut filter and cell temperature items depend on installed hardware.
            // Every other ID, including unknown ones, is shown.
            switch (rcKeyValueID)
            {
                case "UseUVCutFilter":
                    return _property.UVCutFilterInstalled;
                case "UseTemperatureControl":
                case "CellTemperature":
                    return _property.CellTemperatureControlInstalled;
                default:
                    return true;
            }
        }
    }

}
