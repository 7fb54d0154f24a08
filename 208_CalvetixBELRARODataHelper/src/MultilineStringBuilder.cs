/*
 * Builds text column by column across several rows, so that each column's items line up. Each call
 * to Append(List) first pads every current row to the widest row's byte length, then adds one item
 * to each row in order. AppendLine moves the current rows into the finished text and starts again
 * with a single empty row. ToString returns the finished text followed by the rows still being
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// 複数行の行合わせ出力ができるようにするクラス
  /// </summary>
  public class MultilineStringBuilder
  {
    #region Private Field

    /// <summary>
    /// One builder per output row. The list always has at least one entry, because the constructor
    /// and AppendLine both add one.
    /// </summary>
    private List<StringBuilder> _stringBuilderCollection;

    /// <summary>
    /// Holds the text already finished by AppendLine. ToString starts from it, so earlier blocks
    /// stay at the front.
    /// </summary>
    private string _toStringedData = string.Empty;
    #endregion

    #region Constructor

    public MultilineStringBuilder()
    {
      _stringBuilderCollection = new List<StringBuilder>();
      // A single empty row exists from the start, so a one-line Append writes into row 0 without
      // growing the list.
      _stringBuilderCollection.Add(new StringBuilder());
    }
    #endregion

    /// <summary>
    /// Pads every row on the right to the byte length of the longest row, using
    /// StringOperationService. It runs before each new column is added so that the new items start
    /// at the same position.
    /// </summary>
    private void AdjustLength()
    {
      StringOperationService accessor = new StringOperationService();

      // 各行の最大長さ
      int maxLength = 0;

      // 行ごとに文字列の長さを補正する
      foreach (StringBuilder eachRow in _stringBuilderCollection)
      {
        // The width is measured with GetByteLength rather than string.Length, so multibyte text
        // counts by its byte width.
        int eachRowLength = accessor.GetByteLength(eachRow.ToString());
        maxLength = maxLength < eachRowLength ? eachRowLength : maxLength;
      }
        
      // 一番長い列に合わせて右余白を追加する
      foreach (StringBuilder eachRow in _stringBuilderCollection)
      {
        int tempLength = accessor.GetByteLength(eachRow.ToString());
        if (tempLength < maxLength)
        {
          // Only the shortfall is added. For example, rows of byte length 3 and 7 give maxLength
          // 7, and the first row gets GetEmptyString(4).
          eachRow.Append(accessor.GetEmptyString(maxLength - tempLength));
        }
      }
    }

    /// <summary>
    /// リストの文字列のコレクションを引数にして、各行と一致した行として次の列データを出力する
    /// </summary>
    /// <param name="dataCollection"></param>
    public void Append(List<string> dataCollection)
    {
      // 本来必要とする行数と現時点で投げられた行数を比較して自動的に拡張する
      int numberOfRows = _stringBuilderCollection.Count;

      // The row list grows only when more items arrive than there are rows. For example, 2 rows
      // and 5 items add 3 new builders. When fewer items arrive, the extra rows are only padded.
      if (numberOfRows < dataCollection.Count)
      {
        // 投げられた行数が多い場合は自動行数調整
        for (int i = 0; i < (dataCollection.Count - numberOfRows); i++)
        {
          // New rows start empty and are padded by AdjustLength, so their first item lines up
          // under the existing columns.
          _stringBuilderCollection.Add(new StringBuilder());
        }
      }

      // 行の長さを微調整する
      AdjustLength();

      // ここで元々ののStringBuilderの同じ行に文字を追加する
      for (int i = 0; i < dataCollection.Count; i++)
      {
        // Item i always goes to row i. Rows past the item count keep their padding, so the next
        // column still lines up.
        _stringBuilderCollection[i].Append(dataCollection[i]);
      }
    }

    /// <summary>
    /// 指定文字列を内部のStringBuilderに追加する。
    /// </summary>
    /// <param name="stringData">制御された文字列</param>
    public void Append(string stringData)
    {
      // 文字列を改行コードで分割し、末尾に"\r"が含まれていたら削除する
      string[] strings = stringData.Split('\n');
      // Pieces from Split are trimmed of a trailing '\r' so that both "\r\n" and "\n" line breaks
      // give the same rows.
      List<string> stringList = new List<string>();

      foreach(string data in strings)
      {
        // Zero-length pieces are skipped, so a blank line takes no row and the lines after it move
        // up one row. A piece that is only "\r" passes this check and becomes an empty row.
        if (data.Length >= 1)
        {
          // For example, "abc\r" becomes "abc", while "abc" is kept unchanged.
          string tmp = (data.Substring(data.Length - 1, 1) == "\r") ? data.Remove(data.Length - 1, 1) : data;
          stringList.Add(tmp);
        }
      }
      // The cleaned lines are passed on as one column, so line k of the input goes to row k.
      Append(stringList);
    }

    /// <summary>
    /// 自動で改行する。改行して第１行目から書くみたいなことができない
    /// ToStringすることで出力した行に追加する
    /// </summary>
    public void AppendLine()
    {
      // 文字列の出力をして改行させる
      _toStringedData = this.ToString();

      // 次行に行くために新規に作る
      _stringBuilderCollection.Clear();
      // Resetting to a single empty row means the next Append starts a new block below the
      // finished text.
      _stringBuilderCollection.Add(new StringBuilder());
    }

    /// <summary>
    /// ToStringオーバーライド
    /// </summary>
    /// <returns>文字列表現</returns>
    public override string ToString()
    {
      // ToString already includes _toStringedData, and AppendLine stores that result back, so each
      // finished block is kept in front of the next.
      StringBuilder o = new StringBuilder(_toStringedData);
      // 複数行で独立している出力を　ToStringにして連続の行にする
      foreach (StringBuilder oneRow in _stringBuilderCollection)
      {
        // Every row, even an empty one, ends with the platform newline.
        o.AppendLine(oneRow.ToString());
      }

      return o.ToString();
    }
  }
}
