/*
 * Run states of a system check: idle, start triggered, running, aborting.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    public enum CMSystemCheckRunState
    {
        Idle,
        StartTriggered,
        Running,
        Aborting
    }
}
