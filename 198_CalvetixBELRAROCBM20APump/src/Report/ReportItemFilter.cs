/*
 * Decides which method items appear in the report. InitConcReplacementTime is shown only when the
 * method has initial-concentration replacement switched on, and every other item is always shown.
 * The method's flag is read on each query rather than when the filter is created.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    /// <summary>
    /// レポート印刷時に項目ごとの表示可否を判定するクラス。
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        /// <summary>
        /// Methodのメソッド
        /// </summary>
        private MethodData _method;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="method">Methodのメソッド</param>
        public ReportItemFilter(MethodData method)
        {
            this._method = method;
        }

        /// <summary>
        /// プロパティ印刷可否を判定する
        /// </summary>
        /// <param name="rcKeyValueID">識別用文字列</param>
        /// <returns>
        /// true:プロパティ印刷可のため表示<br></br>
        /// false:プロパティ印刷不可のため非表示
        /// </returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            //条件変更がONのときだけ設定時間表示
            if (rcKeyValueID == "InitConcReplacementTime")
            {
                return this._method.InitConcReplacement;
            }
            else
            {
                return true;
            }
        }
    }
}
