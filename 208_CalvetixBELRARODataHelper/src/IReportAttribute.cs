namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// レポート出力の要素のデータを形成するインターフェース
    /// </summary>
    public interface IReportAttribute
    {
        /// <summary>
        /// Sectionの表示・非表示
        /// </summary>
        /// <param name="sectionData">非表示とするセクションデータ</param>
        /// <returns>セクションの表示・非表示状態</returns>
        bool IsSectionItemVisible(SectionData sectionData);

        /// <summary>
        /// TableHeaderの付加文字列
        /// </summary>
        /// <remarks>リソースより取得する</remarks>
        /// <param name="reportData">レポート出力オブジェクト</param>
        /// <returns>付加文字列</returns>
        string GetHeaderAdditionalString(ReportData reportData);

        /// <summary>
        /// SectionIndentOffset
        /// </summary>
        /// <param name="sectionData">セクション</param>
        /// <returns>セクションに設定されているIndent</returns>
        int GetSectionIndentOffset(SectionData sectionData);

        /// <summary>
        /// TableIndentOffset
        /// </summary>
        /// <param name="sectionData">セクション</param>
        /// <returns>テーブルに設定されているIndent</returns>
        int GetTableIndentOffset(SectionData sectionData);
    }
}
