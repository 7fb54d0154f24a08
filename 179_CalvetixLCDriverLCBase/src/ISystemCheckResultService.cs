/*
 * Contract that says whether system-check results are initialized and returns those results.
 */
using Calvetix.LCDriver.CommonData;
namespace Calvetix.LCDriver.LCBase
{
    public interface ISystemCheckResultService
    {
        bool Initialized();
        SystemCheckReportData GetSystemCheckResult();
    }
}
