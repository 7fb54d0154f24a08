/*
 * Lists FCV model choices numbered zero to seven, with None as the zero value.
 */
using Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum FCVModel
	{
		None = 0,
		LPGEUnit = 1,
		FCV10AL = 2,
		FCV10ALvp = 3,
		FCV11AL = 4,
		FCV11ALS = 5,
		FCV15AL = 6,
		RSV30A = 7,
	}
}
