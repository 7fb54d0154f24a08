/*
 * Builds a single report line for a mixing valve table from the first row only: the title, then
 * the Model value and three ratio values. Any missing or unexpected input returns an empty string,
 * and the title is dropped too. Parameter order sets the A/B/C order of the ratios.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Resources;
using Calvetix.BELRARO.DataHelper.Resources;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
  /// <summary>
  /// 混合比付きバルブに特化したテーブルのフォーマット作成を担当します。
  /// </summary>
  public class TableValveMixing : IReportTableFormat
  {
    #region Private Member

    // テーブル表題文字
    private string _tableTitle;

    // リソースマネージャー
    private readonly ResourceManager RESOURCE_STRINGS = MethodReportStrings.ResourceManager;

    #endregion

    #region Constructor

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="tableTitle">テーブルのタイトル文字遣い</param>
    public TableValveMixing(string tableTitle)
    {
      // テーブル表題文字
      this._tableTitle = tableTitle;
    }
   
    #endregion

    #region Override Methods

    /// <summary>
    /// データからメソッドレポート文字列を作成して返す
    /// </summary>
    /// <param name="tableData">テーブルデータ</param>
    /// <returns>テーブルのデータ</returns>
    public string GetTextReport(TableData tableData)
    {
      // A null table, a null row list or an empty row list leads to an empty result.
      if (tableData == null || tableData.Row == null || !tableData.Row.Any())
      {
        // Returning before any text is built means an empty table prints nothing, not even its
        // title.
        return string.Empty;
      }
      
      // 表題文字の作成
      StringBuilder strdata = new StringBuilder();
      //　インデント
      TextReportIndent header = tableData.GetIndent();
      // 項目文字のHeader
      TextReportIndent indent = header.CreateIndent(1);
      // 表題の項目文字
      strdata.Append(indent.GetIndentText());
      // The title goes after the indent text and is followed by a colon. Its measured left
      // position sets the width of the row format used for the data part.
      strdata.Append(_tableTitle);
      strdata.Append(":");

      //　位置調整用
      int headerLeft = indent.GetLeft(strdata.ToString());
      //　フォーマット作成用オブジェクト
      TextReportRowFormat headerFormat = new TextReportRowFormat(headerLeft);
      
      // データを作成する
      // サイズチェック
      RowData rowdata = tableData.Row.First();
      // Only the first row is read, and any further rows are ignored.
      List<ParameterData> parameterCollection = rowdata.Parameter;
      ParameterData modelData = parameterCollection.FirstOrDefault((oneParameter) =>
      {
        return oneParameter.ID == "Model";
      });
      //　一つ目の列だけを出力
      if (modelData == null)
      {
        // Without a "Model" parameter the whole output is empty, even though the title has already
        // been built.
        return string.Empty;
      }

      // Modelのところを開始位置ずらして出力
      StringBuilder rectreportData = new StringBuilder(modelData.Value);
      rectreportData.Append(", ");

      // Everything except Model counts as a ratio value. They are kept in their original order,
      // which becomes the order of the three placeholders below.
      List<ParameterData> targetParameters = parameterCollection.FindAll((oneParameter) =>
      {
        return oneParameter.ID != "Model";
      });
      if (targetParameters == null || targetParameters.Count == 0)
      {
        return string.Empty;
      }

      // Exactly three non-Model parameters are needed, and at least one ID must contain
      // "MixingPercent". For example, three MixingPercent parameters plus Model pass, while two of
      // them or an extra parameter return an empty string.
      if (!targetParameters.Exists((oneParameter) =>
      {
        return oneParameter.ID.Contains("MixingPercent");
      }) || targetParameters.Count != 3)
      {
        return string.Empty;
      }
      
      // 混合比を「SolventRatio:A/B/Cで」入れる
      string solventRatio = string.Format(RESOURCE_STRINGS.GetString("Table_Valve_SolventRatio"), targetParameters[0].ToValueUnitString(), targetParameters[1].ToValueUnitString(), targetParameters[2].ToValueUnitString());

      // 混合比を追加する
      rectreportData.Append(solventRatio);

      // The Model-plus-ratio text is placed with GetCellStringRight of the format built from the
      // title position, and it ends the returned line.
      string tableString = headerFormat.GetCellStringRight(rectreportData.ToString());
      strdata.AppendLine(tableString);
      return strdata.ToString();
    }
    #endregion
  }
}
