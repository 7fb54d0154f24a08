/*
 * Enumerates system check states: ready, waiting to run, running, waiting for cancellation,
 * waiting for report.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public enum CMSystemCheckState
    {
        Ready,
        WaitForRun,
        Running,
        WaitForCanceled,
        WaitForReport,
    }
}
