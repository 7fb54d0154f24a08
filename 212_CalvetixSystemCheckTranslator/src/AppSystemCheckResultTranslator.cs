/*
 * Localizes an application system-check report held as XML. When the target culture is supported,
 * the check date under CheckSummary is reformatted for that culture and the result text is
 * replaced with culture-specific resource text, and the rewritten XML is returned. Unsupported
 * cultures get the input string back unchanged.
 */
#region using declaration ...

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Xml.Linq;

#endregion

namespace Calvetix.SystemCheck.Translator
{
  public class AppSystemCheckResultTranslator : ISystemCheckResultTranslator
  {
    //AppのResultは複雑ではないので、ローカライズ対象となる要素名はない

    #region 文化情報関連定義
    private static readonly List<CultureInfo> _infos = new List<CultureInfo>() 
    { 
      new CultureInfo("ja")   
    };
    #endregion

    #region ISystemCheckResultTranslater メンバ

    /// <summary>
    /// Appの点検結果のローカライズ
    /// </summary>
    /// <param name="invaliantResult">InvariantCulture の点検結果一式</param>
    /// <param name="culture">変換先culture</param>
    /// <param name="wordWrap">単語の途中での改行を許す</param>
    /// <returns>culture に対応する点検結果一式</returns>
    public string Translate(string invaliantResult, CultureInfo culture, bool wordWrap)
    {
      // This check runs before parsing, so for an unsupported culture the input is returned even
      // if it is not well-formed XML. For a supported culture, XElement.Parse throws on malformed
      // input and the exception reaches the caller.
      if (!IsAvailableCulture(culture))
        return invaliantResult;

      XElement result = XElement.Parse(invaliantResult);

      // point (1)
      ConvertDateFormat(culture, result);
      // point (2)
      ConvertResult(culture, result);

      // The whole tree is re-serialized, so whitespace and layout of the output may differ from
      // the input even where no value changed.
      return result.ToString();
    }

    /// <summary>
    /// （2）<Result>点検結果内容</Result>の置き換え。
    /// （条件）
    /// ①<CheckSummary>(null除外)配下<Result>(null除外)の中身に、
    ///   invariantな"Pass"文字列がある場合、cultureに対応した文字リソースを参照して置換
    /// ②<CheckSummary>(null除外)配下<Result>(null除外)の中身に、
    ///   invariantな"Pass"文字列ではない場合、cultureに対応した文字リソースを参照して置換
    /// </summary>
    /// <remarks>
    /// ※invariant ：g2cコンバータを使用して作成した点検結果ツリー一式。文章はcompatibleフォーマット準拠の想定
    /// </remarks>
    /// <param name="culture">変換先culture</param>
    /// <param name="result">変換対象の点検結果一式</param>
    private void ConvertResult(CultureInfo culture, XElement result)
    {
      // If the root, CheckSummary or Result is missing, the step ends silently and the tree is
      // left as parsed.
      if (result == null)
        return;

      if (result.Element("CheckSummary") == null)
        return;

      XElement resultElement = result.Element("CheckSummary").Element("Result");
      if (resultElement == null)
        return;

      // Only an exact match of the invariant pass text counts as pass. Any other value, including
      // an empty one, is overwritten with the target culture's fail text.
      if (resultElement.Value == Properties.Resources.ResourceManager.GetString("ID_Result_Value_Pass", CultureInfo.InvariantCulture))
        resultElement.Value = Properties.Resources.ResourceManager.GetString("ID_Result_Value_Pass", culture);
      else
        resultElement.Value = Properties.Resources.ResourceManager.GetString("ID_Result_Value_Fail", culture);
    }

    /// <summary>
    /// （1） <DateChecked>点検日時</DateChecked>の日時文字列置き換え
    /// （条件）
    /// ①<CheckSummary>(null除外)配下<DateChecked>(null除外)の中身が
    /// generalなdatetimeフォーマット文字列以外の場合、invariantなCultureでパースして、generalなdatetimeフォーマットに変換。                 ※invariant ：g2cコンバータを使用して作成した点検結果ツリー一式。文章はcompatibleフォーマット準拠の想定
    /// ②対象culture(以下ターゲット)に基づき日時表現を置き換える。<CheckSummary>(null除外)配下<DateChecked>(null除外)の中身を
    /// ターゲットのcultureに基づいて、日時フォーマットに変更。
    /// </summary>
    /// <param name="culture">変換先culture</param>
    /// <param name="result">変換対象の点検結果一式</param>
    private void ConvertDateFormat(CultureInfo culture, XElement result)
    {
      // A neutral culture such as "ja" is swapped for ja-JP before formatting, so the "g" pattern
      // comes from a specific culture.
      if (culture.IsNeutralCulture)
        culture = GetDefaultSpecificCulture(culture);

      if (result == null)
        return;

      if (result.Element("CheckSummary") == null)
        return;

      XElement dateTimeElement = result.Element("CheckSummary").Element("DateChecked");
      if (dateTimeElement == null)
        return;

      try
      {
        // The stored text is read with invariant rules and rewritten with the target culture's "g"
        // pattern, which is its short date followed by its short time. Text that does not parse
        // raises FormatException, which is swallowed, so the element keeps its original value.
        DateTime dt = DateTime.Parse(dateTimeElement.Value, DateTimeFormatInfo.InvariantInfo);
        dateTimeElement.Value = dt.ToString("g", culture);
      }
      catch (ArgumentNullException)
      { /* 無視 */ }
      catch (FormatException)
      { /* 無視 */ }
      catch (NotSupportedException)
      { /* 無視 */ }
    }
    #endregion

    #region 細目
    /// <summary>
    /// Maps "ja" to ja-JP and every other neutral culture to the invariant culture, whose name is
    /// empty.
    /// </summary>
    private CultureInfo GetDefaultSpecificCulture(CultureInfo culture)
    {
      //カルチャがニュートラルであった場合の、厳密カルチャ選択。
      //デフォルトカルチャがAppの文章対象言語であるなら、その言語を選択する。
      if (culture.ToString() == "ja")
        return new CultureInfo("ja-JP");
      else
        return new CultureInfo("");//InvariantCulture
    }

    #endregion

    /// <summary>
    /// サポートする言語環境一覧
    /// </summary>
    public List<CultureInfo> AvailableCultures
    {
      get { return _infos; }
    }

    /// <summary>
    /// サポート対象かどうか
    /// </summary>
    /// <param name="culture">判定対象</param>
    /// <returns>伴うならTrue</returns>
    public bool IsAvailableCulture(CultureInfo culture)
    {
      // The invariant culture has an empty name and is never supported. A neutral culture must
      // match a listed name exactly. A specific culture passes if its own name or its parent's
      // name matches, so ja-JP passes through its parent "ja" while en-US fails.
      if (string.IsNullOrEmpty(culture.Name))
        return false;

      if (culture.IsNeutralCulture)
        return _infos.Any(info => info.Name == culture.Name);
      else
        if (_infos.Any(info => info.Name == culture.Name || info.Name == culture.Parent.Name))
          return true;

      return false;
    }

  }
}
