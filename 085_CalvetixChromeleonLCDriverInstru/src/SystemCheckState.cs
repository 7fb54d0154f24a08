/*
 * States of a system check: idle, running, stopping or error.
 */
namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum SystemCheckState
	{
		Idle = 0,
		Running = 1,
		Stopping = 2,
		Error = 3
	}
}
