/*
 * Decides, per key-value ID, whether an item goes on a report.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// レポートに出力する項目を絞るフィルターのインターフェースです。
    /// </summary>
	public interface IReportItemFilter
	{
        /// <summary>
        /// True means the item is printed.
        /// </summary>
        bool IsThisShownOnReport(string rcKeyValueID);
    }
}
