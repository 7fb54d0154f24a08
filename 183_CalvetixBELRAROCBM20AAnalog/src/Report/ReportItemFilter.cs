/*
 * Decides which report items appear, using the method data. The two acquisition-stop-time items
 * appear only when DataAcquisition is true, and every other ID is always shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Analog.Report
{
    /// <summary>
    /// レポートに表示する項目を判定するクラスです。
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        /// <summary>
        /// メソッドデータ
        /// </summary>
        private MethodData _method;

        /// <summary>
        /// ReportItemFilter クラスのインスタンスを初期化します。<br />
        /// </summary>
        /// <param name="method">メソッドデータ</param>
        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// キー値IDからレポートに含むかどうかを判断します。
        /// </summary>
        /// <param name="rcKeyValueID">キー値ID</param>
        /// <returns>
        /// レポートに含む場合はtrue、そうでない場合はfalse。
        /// </returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                // Both IDs follow one rule: when data acquisition is off, neither the flag nor the
                // stop time appears on the report.
                case "UseAcquisitionStopTime":
                case "AcquisitionStopTime":
                    return _method.DataAcquisition;
                default:
                    return true;
            }
        }
    }
}
