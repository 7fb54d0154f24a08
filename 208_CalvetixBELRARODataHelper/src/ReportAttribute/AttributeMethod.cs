/*
 * Supplies the layout choices for method reports. The header extra is the model label and module
 * display name at indent level 0. The top-level ReportData section is hidden and not offset, other
 * sections are offset by 1, and tables are never offset.
 */
using System.Text;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.Resources;

namespace Calvetix.BELRARO.DataHelper.ReportAttribute
{
  /// <summary>
  /// Method のための属性管理クラス
  /// </summary>
  public class AttributeMethod : IReportAttribute
  {
    #region Method

    /// <summary>
    /// ヘッダ文字列の追加文字列を得る
    /// </summary>
    /// <param name="reportData">メソッドレポートデータ</param>
    /// <returns>ヘッダ文字列の追加文字列</returns>
    public string GetHeaderAdditionalString(ReportData reportData)
    {
      StringBuilder str = new StringBuilder();
      // A level-0 indent lines the model label up from the left margin, whatever the section
      // depth.
      TextReportIndent indent = new TextReportIndent(0);

      string name = indent.AppendToRightMargin(MethodReportStrings.Report_Model, reportData.ModuleDisplayName);
      str.Append(name);
      return str.ToString();
    }


    /// <summary>
    /// Sectionレベルのインデントオフセットを得る
    /// </summary>
    /// <param name="sectionData">Sectionデータ</param>
    /// <returns>「1」</returns>
    public int GetSectionIndentOffset(SectionData sectionData)
    {
      // The top-level ReportData keeps offset 0, and any other section is pushed one level deeper.
      if (sectionData is ReportData)
      {
        return 0;
      }
      return 1;
    }

    /// <summary>
    /// テーブルセクションレベルのインデントオフセットを得る
    /// </summary>
    /// <param name="sectionData">Sectionデータ</param>
    /// <returns>「0」</returns>
    public int GetTableIndentOffset(SectionData sectionData)
    {
      // Tables stay at the section's own level for every section.
      return 0;
    }

    /// <summary>
    /// セクションが表示対象か否かを得る
    /// </summary>
    /// <param name="sectionData">Sectionデータ</param>
    /// <returns>表示:true 非表示:false</returns>
    public bool IsSectionItemVisible(SectionData sectionData)
    {
      // ReportData is hidden, so only its child sections show as items, while its header comes
      // through GetHeaderAdditionalString.
      if (sectionData is ReportData)
      {
        return false;
      }
      return true;
    }
    #endregion
    
  }
}
