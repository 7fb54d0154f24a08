/*
 * Localizes a CBM system-check report held as XML, for supported cultures only. The constructor
 * builds a map from each string property name of VPKeyTable to that property's resource text.
 * Translate then parses the report and works in order: it reformats date values, rewrites each
 * CheckItem's result and, where the Key text appears among the map's values, its Name, and finally
 * applies the same Name rewrite to InfoItem elements. Names are fetched from VPNameTable's
 * resources using the map key, so the key text found in the report is matched back to a property
 * name first. The map is only read after construction.
 */
#region using declaration ...

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using System.Reflection;
using Calvetix.SystemCheck.Translator.CBMSystemCheckResources;

using System.Globalization;
#endregion

namespace Calvetix.SystemCheck.Translator
{
  public class CBMSystemCheckResultTranslator : ISystemCheckResultTranslator
  {
    //公式Keyのマップ
    private readonly Dictionary<string, string> VP_KEY_MAP = new Dictionary<string, string>();

    /// <summary>
    /// 初期化
    /// </summary>
    public CBMSystemCheckResultTranslator()
    {
      //全てのpublic staticのstringである「VPKeyTable」と「VPNameTable」の名前と一致するkeyで、項目名を対応づけておく
      BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
      // Reflection over VPKeyTable keeps only string-typed properties, which leaves out
      // ResourceManager and Culture so only resource entries remain. NonPublic is needed because
      // those properties are internal.
      List<string> vpkeyTableNames = typeof(VPKeyTable).GetProperties(flags).Where(info => info.PropertyType == typeof(string)).Select(info => info.Name).ToList();
      string convertKey;

      foreach (var key in vpkeyTableNames)
      {
        try
        {
          // GetString without a culture reads the text for the thread's current UI culture at
          // construction time, so the map's values depend on that culture. An exception from a
          // missing resource is swallowed, and that name is simply absent from the map.
          convertKey = VPKeyTable.ResourceManager.GetString(key);
          VP_KEY_MAP.Add(key, convertKey);
        }
        catch
        { }
      }
    }

    #region サポート対象の文化情報
    /// <summary>
    /// Only Japanese is listed. IsAvailableCulture decides how neutral and specific cultures are
    /// matched against this list.
    /// </summary>
    private static readonly List<CultureInfo> _infos = new List<CultureInfo>() 
    { 
      new CultureInfo("ja"),
    };
    #endregion

    #region ISystemCheckerResultTranslater 実装

    /// <summary>
    /// CBM点検結果レポートのローカライズ
    /// </summary>
    /// <param name="invaliantResult">InvariantCulture の点検結果一式</param>
    /// <param name="culture">変換先文化情報</param>
    /// <param name="wordWrap">単語の途中での改行を許す</param>    /// <returns>culture に対応する点検結果一式</returns>
    public string Translate(string invaliantResult, CultureInfo culture, bool wordWrap)
    {
      // Unsupported cultures return the input unparsed; for supported ones, malformed XML makes
      // XElement.Parse throw to the caller.
      if (IsAvailableCulture(culture) == false)
        return invaliantResult;

      XElement result = XElement.Parse(invaliantResult);

      //point (1)
      ConvertDateFormat(culture, result);

      //point (2)
      ConvertCheckItem(culture, result);

      //point (3)
      ConvertFlowCellInfo(culture, result);

      return result.ToString();
    }

    /// <summary>
    /// (1)日時表記の置き換え
    /// （条件）
    /// ①&lt;Date&gt;(null除外)要素と、&lt;DateChecked&gt;(null除外)要素配下の中身が
    ///   generalなdatetimeフォーマット文字列以外の場合、invariantなCultureでパースして、generalなdatetimeフォーマットに変換。※invariant ：g2cコンバータを使用して作成した点検結果ツリー一式。文章はcompatibleフォーマット準拠の想定
    ///   ②&lt;Execution&gt;配下の値はTを先頭とした"t-ms"から始まる文字列なためスキップ。（仕様書参照願います）
    /// ②対象culture(以下ターゲット)に基づき日時表現を置き換える。&lt;Date&gt;(null除外)要素と&lt;DateChecked&gt;(null除外)要素配下の中身を
    /// ターゲットのcultureに基づいて、日時フォーマットに変更。
    /// </summary>    /// <param name="culture">変換先文化情報</param>
    /// <param name="result">変換対象の点検結果一式</param>
    private void ConvertDateFormat(CultureInfo culture, XElement result)
    {
      //ニュートラルカルチャの場合は厳密カルチャに置き換える
      if (culture.IsNeutralCulture)
        culture = GetDefaultSpecificCulture(culture);

      //resultがnullならスキップ
      if (result == null)
        return;

      //<Date>要素と <DateChecked> 要素
      foreach (XElement dateTimeElement in result.Descendants("DateChecked").Union(result.Descendants("Date")))
      {
        //要素が存在しない場合。。
        if (string.IsNullOrEmpty(dateTimeElement.Value))
          continue;

        // Values starting with "T" are skipped. Other values are parsed with invariant rules and
        // rewritten with the target culture's "g" pattern. Unparseable text raises
        // FormatException, which is swallowed, so the element keeps its value.
        try
        {
          //仕様上、<Execution>配下の値はTを先頭とした"t-ms"から始まり、それ以降はタイムスタンプのため、スキップ
          if (dateTimeElement.Value.StartsWith("T"))
            continue;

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
    }

    /// <summary>
    /// Maps "ja" to ja-JP and any other neutral culture to the invariant culture.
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

    /// <summary>
    /// (2)<CheckItem>項目内容の置き換え（国際化文言への切り替え）
    /// （条件）
    /// ①対象要素の親要素が<CheckItem>であり中身が国際化対象文言(g2c_converter/VPKeyTableGenerator.cs参照)のオヤジが仕様書のキー名リスト内に存在する場合、
    /// ④そのキー名が公式キー名マップに存在する場合のみ下記の置き換えを実施。
    ///   (1)<CheckItem>項目名の置き換え
    ///   (公式キー名に付け替える) ※アプリからの置き換えも実施
    ///   (2)<CheckItem>Keyの置き換え
    ///   公式キー名に付け替える。 ※アプリからの置き換えも実施
    ///   （3）<CheckItem>チェックリスト結果（pass/fail等）の置き換え
    ///   cultureに基づくpass/fail文言に置き換える
    /// </summary>
    /// <param name="culture">変換先文化情報</param>
    /// <param name="result">変換対象の点検結果一式</param>
    private void ConvertCheckItem(CultureInfo culture, XElement result)
    {
      //マスタにある文字列に該当する要素すべて
      foreach (XElement check in result.Descendants("CheckItem"))
      {
        // Key, Name and Result are each the first child with that name, and any of them may be
        // missing.
        XElement keyElement = check.Element("Key");
        XElement nameElement = check.Element("Name");
        XElement resultElement = check.Element("Result");

        // The result is converted before the key check, so a CheckItem whose Key or Name is
        // missing or unmapped still gets its pass/fail text localized.
        ConvertResult(culture, resultElement);

        //置き換えられないkeyはスキップ
        if (keyElement == null || nameElement == null)
          continue;

        // The map is searched by value, meaning the text found in the report, not by key. This
        // count guard ensures that the First call below finds a match.
        if (VP_KEY_MAP.Count(keyValue => keyValue.Value == keyElement.Value) == 0)
          continue;

        // If VPNameTable has no entry for the name, GetString returns null, and setting
        // XElement.Value to null throws ArgumentNullException. The empty catch swallows that
        // exception, leaving Name unchanged.
        try
        {
          // If several property names share the same text, the first entry enumerated wins.
          string convertKey = VP_KEY_MAP.First(keyValue => keyValue.Value == keyElement.Value).Key;

          //参照しているリソースがないオブジェクトは無視
          nameElement.Value = VPNameTable.ResourceManager.GetString(convertKey, culture);
        }
        catch
        { /*無視*/}
      }
    }

    /// <summary>
    /// 審査項目結果の置き換え
    /// </summary>
    /// <param name="culture">変換先文化情報</param>
    /// <param name="resultElement">変換対象</param>
    private void ConvertResult(CultureInfo culture, XElement resultElement)
    {
      if (resultElement == null)
        return;

      // Unlike the App translator, only the invariant pass and fail texts are replaced here; any
      // other value is kept as it is.
      if (resultElement.Value == Properties.Resources.ResourceManager.GetString("ID_Result_Value_Pass", CultureInfo.InvariantCulture))
        resultElement.Value = Properties.Resources.ResourceManager.GetString("ID_Result_Value_Pass", culture);

      else if (resultElement.Value == Properties.Resources.ResourceManager.GetString("ID_Result_Value_Fail", CultureInfo.InvariantCulture))
        resultElement.Value = Properties.Resources.ResourceManager.GetString("ID_Result_Value_Fail", culture);
    }

    /// <summary>
    /// (3)<InfoItem>カラムセル情報内容の
    /// 置き換え（Flow/Cell名称）
    /// （条件）
    ///   <InfoItem>カラムセル情報要素の親要素が<ColumnCellInfo>あり中身が国際化対象文言(g2c_converter/VPKeyTableGenerator.cs参照)のオヤジが仕様書のキー名リスト内に存在する場合、
    /// 条件を満たしていない<InfoItem>項目はスキップ
    /// (1)<InfoItem>項目名の置き換え
    ///   (公式キー名に付け替える)
    ///   ※アプリからの置き換えも実施
    /// (2)<InfoItem>Keyの置き換え
    ///   (公式キー名に付け替える)
    ///   ※アプリからの置き換えも実施
    /// </summary>
    /// <param name="culture">変換先文化情報</param>
    /// <param name="result">変換対象の点検結果一式</param>
    private void ConvertFlowCellInfo(CultureInfo culture, XElement result)
    {
      //マスタにある文字列に該当する要素すべて
      foreach (XElement check in result.Descendants("InfoItem"))
      {
        // InfoItem gets the same key-to-name rewrite as CheckItem but has no Result conversion.
        XElement keyElement = check.Element("Key");
        XElement nameElement = check.Element("Name");

        if (keyElement == null || nameElement == null)
          continue;

        if (VP_KEY_MAP.Count(keyValue => keyValue.Value == keyElement.Value) == 0)
          continue;

        try
        {
          string convertKey = VP_KEY_MAP.First(keyValue => keyValue.Value == keyElement.Value).Key;

          //参照しているリソースがないオブジェクトは無視
          nameElement.Value = VPNameTable.ResourceManager.GetString(convertKey, culture);
        }
        catch
        { /*無視*/}
      }
    }
    #endregion

    /// <summary>
    /// サポートしている文化情報一覧
    /// </summary>
    public List<CultureInfo> AvailableCultures
    {
      get { return _infos; }
    }

    /// <summary>
    /// サポートしてかしているかどうか
    /// </summary>
    /// <param name="culture">判定対象</param>
    /// <returns>サポートしていれば、true、サポートしてなければfalse</returns>
    public bool IsAvailableCulture(CultureInfo culture)
    {
      // The culture name must be non-empty. A neutral culture must match "ja" exactly, while a
      // specific culture such as ja-JP also passes through its parent's name.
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
