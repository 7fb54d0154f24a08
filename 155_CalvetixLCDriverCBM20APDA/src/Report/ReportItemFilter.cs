/*
 * Hides report items for optional detector hardware that the method's embedded configuration does
 * not mark as installed.
 */
using Calvetix.LCDriver.LCBase;


namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    class ReportItemFilter : IReportItemFilter
    {
        private readonly MethodData _method;
        private readonly PDAProperty _property;

        public ReportItemFilter(MethodData method)
        {
            _method = method;
            // If the configuration XML is empty or fails to parse, both installed flags read false
            // and those items are hidden.
            _property = new PDAProperty(method.ConfigurationXml);
        }

        #region IReportItemFilter メンバ

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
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

        #endregion
    }
}
