/*
 * Two orderings for MTP: column-major as zero and row-major as one.
 */
using Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum MTPOrderType
    {
		ColumnMajor = 0,
		RowMajor = 1,
	}
}
