using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Analog.Report
{
    /// <summary>
    /// レポートに表示する項目を判定するクラスです。The stop-time items show only while the method
    /// acquires data; every other item always shows.
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        private MethodData _method;

        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "UseAcquisitionStopTime":
                case "AcquisitionStopTime":
                    return _method.DataAcquisition;
                default:
                    return true;
            }
        }
    }
}
