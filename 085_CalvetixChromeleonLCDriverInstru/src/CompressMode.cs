/*
 * Enumerates four named solvents and a user-defined option, numbered zero to four.
 */
using Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    public enum CompressMode
	{
		Water = 0,
		Acetonitrile = 1,
		Methanol = 2,
		Hexane = 3,
		UserDefined = 4,
	}
}
