/*
 * Contract for turning a TableType at a given nesting depth into text.
 */
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.DataHelper
{
	public interface ITableFormatter
	{
		string FormatTableType(int nestDepth, TableType tableType);
	}
}
