/*
 * Run phases, from None through Preparing and Running to Finishing.
 */
namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum SampleState
	{
		None = 0,
		Preparing = 1,
		Running = 2,
		Finishing = 3,
	}
}
