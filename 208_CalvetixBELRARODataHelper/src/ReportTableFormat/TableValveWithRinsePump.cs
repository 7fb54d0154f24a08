/*
 * Builds a single report line for a valve table that also has a rinsing pump, from the first row
 * only. The line holds the title, then the Model value, then the formatted valve position and pump
 * values. Structural mismatches return an empty string, but a missing valve or pump parameter
 * returns the title text alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using Calvetix.BELRARO.DataHelper.Resources;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
  /// <summary>
  /// バルブでリンスポンプのパラメーターが入る時用のレポート出力クラス
  /// </summary>
  public class TableValveWithRinsePump : IReportTableFormat
  {
    #region Private Member

    // テーブル表題文字
    private string _tableTitle;

    /// <summary>
    /// Shared resource source for the "Table_Valve_Position" and "Table_Valve_RinsingPump"
    /// templates used below.
    /// </summary>
    private ResourceManager RESOURCE_STRINGS = MethodReportStrings.ResourceManager;
    #endregion

    #region Constructor

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="tableTitle">テーブルのタイトル文字遣い</param>
    public TableValveWithRinsePump(string tableTitle)
    {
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
      if (tableData == null || tableData.Row == null || tableData.Row.Count == 0)
      {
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
      // The measured width of the indent, title and colon becomes the left offset for the data
      // part.
      strdata.Append(_tableTitle);
      strdata.Append(":");

      //　位置調整用
      int headerLeft = indent.GetLeft(strdata.ToString());
      //　フォーマット作成用オブジェクト
      TextReportRowFormat headerFormat = new TextReportRowFormat(headerLeft);
      // データを作成する
      // サイズチェック
      RowData rowdata = tableData.Row.First();

      // Only the first row's parameters are used, and any later rows are ignored.
      List<ParameterData> parameterCollection = rowdata.Parameter;
      ParameterData modelData = parameterCollection.FirstOrDefault((oneParameter) =>
      {
        return oneParameter.ID == "Model";
      });
      //　一つ目の列だけを出力
      if (modelData == null)
      {
        return string.Empty;
      }

      // Modelのところを開始位置ずらして出力
      StringBuilder rectreportData = new StringBuilder(modelData.Value);
      rectreportData.Append(", ");

      List<ParameterData> targetParameters = parameterCollection.FindAll((oneParameter) =>
      {
        return oneParameter.ID != "Model";
      });

      // Exactly two non-Model parameters are accepted. For example, Model plus valve plus pump
      // passes, and one more parameter gives an empty string.
      if (targetParameters == null || targetParameters.Count != 2)
      {
        return string.Empty;
      }

      // バルブとリンスポンプ
      ParameterData solenoidParameter = targetParameters.FirstOrDefault((oneParameter) =>
        {
          // The valve is matched by an ID that contains "SolenoidValve", while the pump needs the
          // exact ID "RinsingPump".
          return oneParameter.ID.Contains("SolenoidValve");
        });
      ParameterData rinsingPumpParameter = targetParameters.FirstOrDefault((oneParameter) =>
        {
          return oneParameter.ID == "RinsingPump";
        });

      if (solenoidParameter == null || rinsingPumpParameter == null)
      {
        // This path differs from the earlier guards: it returns the indent, title and colon with
        // no line break instead of an empty string.
        return strdata.ToString();
      }

      string rawData1 = solenoidParameter.Value;
      string rawData2 = rinsingPumpParameter.Value;
      // Each raw value is placed into its own resource template. Units are not included here.
      string data1String = string.Format(RESOURCE_STRINGS.GetString("Table_Valve_Position"), rawData1);
      string data2String = string.Format(RESOURCE_STRINGS.GetString("Table_Valve_RinsingPump"), rawData2);

      // PositionとRinsingPumpを追加する
      rectreportData.Append(data1String);
      rectreportData.Append(", ");
      rectreportData.Append(data2String);

      // The combined "Model, position, pump" text is placed with the row format derived from the
      // title position and closes the line.
      string tableString = headerFormat.GetCellStringRight(rectreportData.ToString());
      strdata.AppendLine(tableString);
      return strdata.ToString();
    }
    #endregion
  }
}
