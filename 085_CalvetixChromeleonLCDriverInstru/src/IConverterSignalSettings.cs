/*
 * Declares a converter that turns ISignalSettings lists into SignalSettings for a module ID and
 * unit order, and derives converters for other ones.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public interface IConverterSignalSettings
	{
		List<SignalSettings> Convert( List<ISignalSettings> signals, string moduleID, int unitOrder );
		IConverterSignalSettings CreateChanged( string moduleID, int unitOrder );
	}
}
