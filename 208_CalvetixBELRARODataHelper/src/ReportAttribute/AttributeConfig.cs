using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.DataHelper.ReportAttribute
{
  /// <summary>
  /// Config ファイルのための属性管理クラス
  /// </summary>
  public class AttributeConfig : IReportAttribute
  {
    #region Method
    /// <summary>
    /// ヘッダ文字列の追加文字列を得る
    /// </summary>
    /// <param name="reportData">メソッドレポートデータ</param>
    /// <returns>ヘッダ文字列の追加文字列</returns>
    public string GetHeaderAdditionalString(ReportData reportData)
    {
      // Config reports add nothing to the header.
      return string.Empty;
    }


    /// <summary>
    /// Sectionレベルのインデントオフセットを得る
    /// </summary>
    /// <param name="sectionData">Reportデータ</param>
    /// <returns>「0」〜「1」</returns>
    public int GetSectionIndentOffset(SectionData sectionData)
    {
      // The General section and the report root are not indented. Every other section is indented
      // by one level.
      if (sectionData.ID == "General")
      {
        return 0;
      }

      if (sectionData is ReportData)
      {
        return 0;
      }

      return 1;
    }

    /// <summary>
    /// テーブルセクションレベルのインデントオフセットを得る
    /// </summary>
    /// <param name="sectionData">Reportデータ</param>
    /// <returns>「0」〜「1」</returns>
    public int GetTableIndentOffset(SectionData sectionData)
    {
      // Tables use the same offset as their section, so tables in General stay at level 0.
      return GetSectionIndentOffset(sectionData);
    }

    /// <summary>
    /// セクションが表示対象か否かを得る
    /// </summary>
    /// <param name="sectionData">Reportデータ</param>
    /// <returns>表示:true 非表示:false</returns>
    public bool IsSectionItemVisible(SectionData sectionData)
    {
      // The General section and the report root show no item line of their own. Their contents are
      // still laid out using the offsets above.
      if (sectionData.ID == "General")
      {
        return false;
      }

      if (sectionData is ReportData)
      {
        return false;
      }

      return true;
    }
    #endregion
   
  }
}
