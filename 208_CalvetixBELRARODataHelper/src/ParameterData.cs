/*
 * Holds one report parameter: ID and Name from ReportBase, plus value and unit strings. Its report
 * line is produced by a swappable IReportParameterFormat, which defaults to
 * DefaultParameterFormat. A hide flag blanks the value in table output. TextReportRowFormatFactory
 * measures columns through ToValueStringForTable, so a hidden value adds an empty string to that
 * width.
 */
using System;
using System.Resources;
using System.Text;
using Calvetix.BELRARO.DataHelper.ReportParameterFormat;

namespace Calvetix.BELRARO.DataHelper
{
  /// <summary>
  /// パラメータ情報格納クラス
  /// </summary>
  public class ParameterData : ReportBase
  {
    /// <summary>
    /// Set only by SetHideValueForTable, and there is no way to clear it. The attribute keeps it
    /// out of serializers that honor NonSerialized.
    /// </summary>
    [NonSerialized()]
    private bool _hideValue;

    /// <summary>
    /// Every constructor sets this to DefaultParameterFormat. GetReportLine calls it without a null
    /// check.
    /// </summary>
    [NonSerialized()]
    private IReportParameterFormat _reportParameterFormat;




    #region Properties

    /// <summary>
    /// パラメータの単位を取得または設定する
    /// </summary>
    public string Unit { get; set; }
    /// <summary>
    /// パラメータの値を取得または設定する
    /// </summary>
    public string Value { get; set; }
    #endregion

    #region Constructor

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ParameterData()
      : base()
    {
      // Unit and Value start empty rather than null, so ToValueUnitString gives "" for a new
      // instance.
      this.Unit = "";
      this.Value = "";

      // 既定値
      this._reportParameterFormat = new DefaultParameterFormat();
    }

    /// <summary>
    /// ID と Value が与えられた場合のコンストラクタ
    /// </summary>
    /// <param name="id">パラメータID</param>
    /// <param name="value">パラメータの値</param>
    /// <param name="resourceManager">リソースマネージャー</param>
    public ParameterData(string id, string value, ResourceManager resourceManager)
    {
      this.ID = id;
      // ResourceManager.GetString returns null for a missing key, so Name can end up null. A null
      // resourceManager throws here.
      this.Name = resourceManager.GetString(id);
      this.Value = value;
      this.Unit = string.Empty;

      // 既定値
      this._reportParameterFormat = new DefaultParameterFormat();
    }

    #endregion

    #region Method

    /// <summary>
    /// 値と単位の文字列を返す。必要最小限の文字列（単位が無い場合は値のみ）で返す
    /// </summary>
    /// <returns>値と単位の文字列</returns>
    public string ToValueUnitString()
    {
      StringBuilder str = new StringBuilder();

      str.Append(Value);

      // The unit and its separating space are added only when a unit exists. For example, Value
      // "12" with Unit "mL" gives "12 mL", and with an empty Unit it gives "12".
      if (!string.IsNullOrEmpty(Unit))
      {
        str.Append(" ");
        str.Append(Unit);
      }
      return str.ToString();
    }

    /// <summary>
    /// パラメータのレポートの出力文字列
    /// </summary>
    /// <param name="indent">インデント</param>
    /// <param name="useSubIndentText">サブインデントを使用</param>
    /// <returns>パラメータのレポートの出力文字列</returns>
    public string GetReportLine(TextReportIndent indent, bool useSubIndentText)
    {
      // All line layout is delegated to the current format object, which receives this parameter
      // together with the indent and flag.
      return this._reportParameterFormat.GetReportLine(this, indent, useSubIndentText);
    }

    /// <summary>
    /// 文字列での値の数字 (Format は考慮外)
    /// </summary>
    /// <returns>文字列での値の数字</returns>
    public string ToValueStringForTable()
    {
      // Only this table path checks the hide flag. ToValueUnitString and Value still return the
      // real value.
      if (!_hideValue)
      {
        return Value;
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// テーブルのときは元の値を隠して他の行と整列させる必要がある
    /// </summary>
    public void SetHideValueForTable()
    {
      // Once set, every later ToValueStringForTable call on this instance returns an empty string.
      this._hideValue = true;
    }

    /// <summary>
    /// 名前だけを変更したパラメータを作る
    /// </summary>
    /// <param name="newName">変更したい名前</param>
    /// <returns>変更後のオブジェクト</returns>
    public ParameterData CreateRenamed(string newName)
    {
      // The copy goes through the parameterless constructor, so it gets the default format and an
      // unset hide flag. A custom format or hidden state on this instance is not carried over.
      ParameterData returnObject = new ParameterData()
      {
        ID = this.ID,
        Name = newName,
        Value = this.Value,
        Unit = this.Unit
      };

      return returnObject;
    }


    /// <summary>
    /// レポートの出力フォーマットを設定する
    /// </summary>
    /// <param name="format">出力フォーマット</param>
    public void SetReportParameterFormat(IReportParameterFormat format)
    {
      // The format is stored as given. A null value makes the next GetReportLine throw.
      this._reportParameterFormat = format;
    }
    #endregion
    
  }
}
