/*
 * Contract that decides, for each key-value ID string, whether that item appears on a report.
 */
namespace Calvetix.LCDriver.LCBase
{
    public interface IReportItemFilter
    {
        bool IsThisShownOnReport(string rcKeyValueID);
    }
}
