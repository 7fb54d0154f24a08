/*
 * Enumerates system check run states: idle, start triggered, running and aborting.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public enum ESystemCheckRunState
    {
        Idle,
        StartTriggered,
        Running,
        Aborting,
    }
}
