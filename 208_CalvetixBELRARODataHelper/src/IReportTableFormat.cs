namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// テーブル整理フォーマットIF
    /// </summary>
    public interface IReportTableFormat
    {
        /// <summary>
        /// テーブルのフォーマットを行う。
        /// </summary>
        /// <param name="tableData">データ</param>
        /// <returns>テーブル文字列</returns>
        string GetTextReport(TableData tableData);
    }
}
