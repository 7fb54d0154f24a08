/*
 * Supplies the short name used for a method data item in reports.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IGCMethodDataReportDisplayName
    {
        string GetReportShortName();
    }
}
