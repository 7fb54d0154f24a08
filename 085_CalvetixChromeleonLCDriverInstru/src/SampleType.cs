/*
 * Kinds of run: manual, blank, manual injection and injection.
 */
namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum SampleType
	{
		ManualRun = 0,
		BlankRun = 1,
		ManualInjection = 2,
		Injection = 3,
	}
}
