namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// TableDataをReportファイルへ出力するためのフォーマッター
    /// </summary>
    public interface IReportTableFormat
    {
        /// <summary>
        /// ファイル出力する文字列を作成する。
        /// </summary>
        /// <param name="tableData">TableDataオブジェクト</param>
        /// <returns>作成した文字列</returns>
        string GetTextReport(TableData tableData);
    }
}
