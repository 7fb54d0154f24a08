/*
 * Computes one TextReportRowFormat per table column from a width rule. Each column's width is the
 * largest of its caption byte length, its unit byte length and each row's table value byte length.
 * Captions after the first column get one extra space. If the estimated line, including indent and
 * one-space separators, exceeds the maximum, only the last column is shortened to fit. The public
 * Create methods validate first and return an empty list on any mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
  /// <summary>
  /// テーブルのデータをユーザレポートの文字列で作るオブジェクト作成を作成するためのクラス
  /// </summary>
  public class TextReportRowFormatFactory
  {
    #region Private Fields

    // メソッドレポートの最大長さ
    private int _maxLineLength = 70;

    // 各項目同士の最小スペース数
    private readonly int MIN_SPACE_CAPTION = 1;

    #endregion

    #region Constructor

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="maxLineLength">最大行長さ</param>
    public TextReportRowFormatFactory(int maxLineLength)
    {
      // The constructor always overwrites the initial value of 70, so the limit passed in is what
      // gets used.
      this._maxLineLength = maxLineLength;
    }
    #endregion
    #region Method - Public

    /// <summary>
    /// 対象テーブルから行数列数を計算する
    /// </summary>
    /// <param name="tableData">対象のテーブル</param>
    /// <returns>最も多い横列の列数</returns>
    private int GetNumberOfParameters(TableData tableData)
    {
      // Only the first row is counted. Create checks with ValidateData first that every row has
      // this many parameters.
      List<RowData> rows = tableData.Row;
      if (rows == null || rows.Count == 0)
      {
        return 0;
      }

      List<ParameterData> parameters = rows.First().Parameter;
      return parameters.Count;
    }

    /// <summary>
    /// Returns a column's width in bytes, or 0 for a missing table or out-of-range column. For
    /// example, column 1 with caption "Flow" gives 4 + 1 = 5, unit "mL/min" gives 6, and values
    /// "1.0" and "10.25" give 3 and 5, so the width is 6.
    /// </summary>
    private int GetCellLength(TableData tableData, int columnIndex, string itemName)
    {
      if (tableData.Row == null
        || tableData.Row.Count == 0
        || columnIndex < 0
        || tableData.Row.First().Parameter.Count <= columnIndex)
      {
        return 0;
      }

      StringOperationService oprService = new StringOperationService();

      // The unit is read from the first row only, so every row is assumed to share that column's
      // unit.
      ParameterData rawColumn = tableData.Row.First().Parameter[columnIndex];
      // 見出し部分の出力の長さ計算        
      // マルチバイトでどこまで出すかを計算する
      int captionLength = string.IsNullOrEmpty(itemName) ? 0 : oprService.GetByteLength(itemName);

      // 補正値
      if ((columnIndex != 0) && (captionLength != 0))
      {
        // ゼロでないならば見栄えがちょっと良くなるように微調整
        captionLength += MIN_SPACE_CAPTION;
      }

      // 単位部分の出力の長さ計算
      // マルチバイトでどこまで出すかを計算する
      string unit = rawColumn.Unit;
      // An absent unit counts as 0 and never widens the column.
      int unitLength = 0;
      if (!string.IsNullOrEmpty(unit))
      {
        unitLength = oprService.GetByteLength(unit);
      }

      // 各テーブルの各項目の長さを計算してリスト作る
      List<int> itemValueLength = new List<int>();
      // Indexing each row at columnIndex depends on ValidateData having ensured equal parameter
      // counts. A shorter row would throw here.
      foreach (RowData rowData in tableData.Row)
      {
        ParameterData tabledata = rowData.Parameter[columnIndex];

        // マルチバイトでどこまで出すかを計算する
        int valueLength = oprService.GetByteLength(tabledata.ToValueStringForTable());

        itemValueLength.Add(valueLength);
      }

      // The width starts from the caption, is raised to the unit length if that is larger, and
      // then to any longer value.
      int maxValueLength = captionLength;
      // 最初は単位で最大長
      if (maxValueLength < unitLength)
      {
        maxValueLength = unitLength;
      }

      // ここでテーブルの中のチェックをして大きければ置き換え
      foreach (int oneValue in itemValueLength)
      {
        if (maxValueLength < oneValue)
        {
          maxValueLength = oneValue;
        }
      }

      return maxValueLength;
    }

    /// <summary>
    /// 全列数より各項目の最大長さのリストを作る
    /// </summary>
    /// <param name="tableData">対象のテーブル</param>
    /// <param name="columnsCount">列数</param>
    /// <param name="itemNameCollection">各項目名</param>
    /// <returns>各項目の最大長さのリスト</returns>
    private int[] CreateCellLengthCollection(TableData tableData, int columnsCount, List<string> itemNameCollection)
    {
      // returnオブジェクト初期化
      int[] cellLengthCollection = new int[columnsCount];

      // A name count that differs from the column count gives null, and Create turns that into an
      // empty list.
      if (itemNameCollection.Count != columnsCount)
      {
        // Validateでチェックする。このケースはあり得ないけど保険をかける
        return null;
      }

      // Widths are computed column by column in parameter order, so the array lines up with the
      // row's parameter list.
      for (int columnIndex = 0; columnIndex < columnsCount; columnIndex++)
      {
        int oneItemMaxLenghth = GetCellLength(tableData, columnIndex, itemNameCollection[columnIndex]);

        cellLengthCollection[columnIndex] = oneItemMaxLenghth;

      } // 各画物アイテムの最大長さを計算
      return cellLengthCollection;
    }

    /// <summary>
    /// 余白を含めた全行の予想最大値を計算する
    /// </summary>
    /// <param name="indent">レポートのインデント情報</param>
    /// <param name="cellLengthCollection">出力されるデータの各項目毎の長さ</param>
    /// <returns>出力される見込みの長さ</returns>
    private int CalculateEstimatedTotalLength(TextReportIndent indent, int[] cellLengthCollection)
    {

      StringOperationService obj = new StringOperationService();
      // The estimate starts from the indent's byte length, so deeper indents leave less room for
      // the columns.
      int totalLength = obj.GetByteLength(indent.GetIndentText());

      // 各項目の文字間のスペースを含めた最大サイズを出す
      foreach (int cellLength in cellLengthCollection)
      {
        // Zero-width columns add neither width nor a separator.
        if (cellLength == 0)
        {
          continue;
        }

        // 項目の長さに区切りのスペース1文字分を加える
        totalLength += (1 + cellLength);
      }

      // ループしていると各列列数の最後にスペースが記録される
      totalLength--;

      // return かえす
      return totalLength;
    }

    /// <summary>
    /// 列定義を作る（無限長の対応用）
    /// </summary>
    /// <param name="tableData">対象のテーブル</param>
    /// <param name="indent">インデント</param>
    /// <returns>作成されたリストオブジェクト</returns>
    public List<TextReportRowFormat> Create(TableData tableData, TextReportIndent indent)
    {
      // An empty list means no columns are laid out. A null tableData would still throw at the Row
      // access.
      List<TextReportRowFormat> returnObject = new List<TextReportRowFormat>();

      // 属性として持っているデータから一行として何文字をなすのかを計算する
      if (tableData.Row == null || tableData.Row.Count == 0)
      {
        return returnObject;
      }

      int parameterNumber = GetNumberOfParameters(tableData);

      List<string> itemNameCollection = new List<string>();
      RowData rowData = tableData.Row.First();

      // Column captions come from the first row's parameter names, so this overload always passes
      // the validation name count.
      for (int i = 0; i < parameterNumber; i++)
      {
        ParameterData tabledata = rowData.Parameter[i];
        string name = tabledata.Name;
        itemNameCollection.Add(name);
      }
      return Create(tableData, indent, itemNameCollection);
    }

    /// <summary>
    /// 対象テーブルと列数名が一致していることをチェックする
    /// </summary>
    /// <param name="tableData">テーブル</param>
    /// <param name="itemNameCollection">項目名</param>
    /// <returns>チェック結果</returns>
    private bool ValidateData(TableData tableData, List<string> itemNameCollection)
    {
      // A table without rows is rejected, which makes Create return an empty list.
      if (tableData.Row == null || tableData.Row.Count == 0)
      {
        return false;
      }

      // データの列数チェックを先にしておく
      RowData firstRow = tableData.Row.First();
      int parameterNumber = firstRow.Parameter.Count;
      if (itemNameCollection.Count != parameterNumber)
      {
        return false;
      }

      // Every row must have the same parameter count as the first, because GetCellLength indexes
      // each row by column.
      foreach (RowData oneRowData in tableData.Row)
      {
        if (parameterNumber != oneRowData.Parameter.Count)
        {
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// 列定義を作る
    /// </summary>
    /// <param name="tableData">対象のテーブル</param>
    /// <param name="indent">インデント</param>
    /// <param name="itemNameCollection">列数チェック用の項目文字</param>
    /// <returns>文字作成クラスのリスト</returns>
    public List<TextReportRowFormat> Create(TableData tableData, TextReportIndent indent, List<string> itemNameCollection)
    {
      List<TextReportRowFormat> returnReportFormat = new List<TextReportRowFormat>();
      // The names are checked against the data before any width is computed, so the helpers below
      // can index rows freely.
      if (!ValidateData(tableData, itemNameCollection))
      {
        return returnReportFormat;
      }

      // 列数名とデータの列数が一致していることを確認してから実行
      // 先に列数を計算しておく
      int parameterNumber = GetNumberOfParameters(tableData);

      // The null check below only covers the name-count mismatch that ValidateData has already
      // excluded.
      int[] cellLengthCollection = CreateCellLengthCollection(tableData, parameterNumber, itemNameCollection);
      if (cellLengthCollection == null)
      {
        return returnReportFormat;
      }

      // ひとまずの予想
      int estimatedTotalLength = CalculateEstimatedTotalLength(indent, cellLengthCollection);

      // Only the last column is trimmed: new width = max minus the rest of the line. For example,
      // max 70, estimate 80 and last 20 give 70 - 60 = 10. With an estimate of 100 the result is
      // -10, so the width stays 20 and the line still overflows.
      if (estimatedTotalLength > _maxLineLength)
      {
        // オーバーしているようなので最後を調整する
        int maxReminedSpace = _maxLineLength - (estimatedTotalLength - cellLengthCollection.Last()); //補正値が何文字だったかを算出

        // 改行が入っているかもしれないので
        if (0 < maxReminedSpace)
        {
          // ボディの最終行最後の部分を減らしてOK
          cellLengthCollection[cellLengthCollection.Count() - 1] = maxReminedSpace;
        }
      }

      // 各列の長さでフォーマットを作成する
      foreach (int cellLength in cellLengthCollection)
      {
        // One format per column in column order, including zero-width columns, so the list length
        // matches the parameter count.
        returnReportFormat.Add(new TextReportRowFormat(cellLength));
      }
      return returnReportFormat;
    }
    #endregion
  }
}
