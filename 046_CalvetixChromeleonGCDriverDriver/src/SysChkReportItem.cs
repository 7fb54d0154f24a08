/*
 * Int values 0 to 4 naming report fields: item, current, standard, rate and result.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public enum SysChkReportItem : int
    {
        Item = 0,
        Current,
        Standard,
        Rate,
        Result,
    }
}
