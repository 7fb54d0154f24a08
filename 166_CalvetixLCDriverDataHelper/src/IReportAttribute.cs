namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Reportファイルへ出力するフォーマットを変更するインターフェイス
    /// </summary>
    public interface IReportAttribute
    {
        /// <summary>
        /// ヘッダ：メソッドを作成した 
        /// </summary>
        /// <param name="reportData">ReportDataオブジェクト</param>
        /// <returns>追加文字列</returns>
        string GetHeaderAdditionalString(ReportData reportData);

        /// <summary>
        /// SectionDataをReportファイルで使用する際のインデット量を取得する。
        /// </summary>
        /// <param name="sectionData">SectionDataオブジェクト</param>
        /// <returns>インデント量</returns>
        int GetSectionIndentOffset(SectionData sectionData);

        /// <summary>
        /// TableDataをReportファイルで使用する際のインデット量を取得する。
        /// </summary>
        /// <param name="sectionData">TableDataオブジェクト</param>
        /// <returns>インデント量</returns>
        int GetTableIndentOffset(SectionData sectionData);

        /// <summary>
        /// SectionDataを画面表示するか。
        /// </summary>
        /// <param name="sectionData">SectionDataオブジェクト</param>
        /// <returns>表示する：True　表示しない：False</returns>
        bool IsSectionItemVisible(SectionData sectionData);
    }
}
