/*
 * Decides whether a key-value item is shown on the report; two IDs depend on settings and every
 * other ID is always shown.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// レポートに表示するのかどうかを判断するロジック
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        private MethodData _method;
        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// レポートに表示するかチェックする
        /// </summary>
        /// <param name="rcKeyValueID">項目のRCID</param>
        /// <returns>True：表示より / False：非表示より</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            if (rcKeyValueID == @"InitConcReplacementTime")
            {
                // The replacement time is shown only when the method's InitConcReplacement flag is
                // set.
                return _method.InitConcReplacement;
            }
            // StopTime follows the global optional setting; all remaining IDs return true.
            return (rcKeyValueID == @"StopTime") ?
                OptionalSettings.Settings.MethodStopTimeEnabled : true;
        }
    }
}
