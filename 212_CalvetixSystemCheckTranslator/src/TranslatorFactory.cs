/*
 * Returns the translator for a report category id, or null when the id is empty or unknown.
 */
#region using declaration ...

using Calvetix.SystemCheck.Translator.CBMSystemCheckResources;

#endregion

namespace Calvetix.SystemCheck.Translator
{
  public class TranslatorFactory
  {
    /// <summary>
    /// 分類名に対応する変換クラスを提供する。
    /// </summary>
    /// <remarks>対応する Translator が無い場合はnull</remarks>
    /// <param name="id">分類名</param>
    /// <returns>Translator</returns>
    public static ISystemCheckResultTranslator CreateTranslator(string id)
    {
      if (string.IsNullOrEmpty(id))
        return null;

      // Ids are compared exactly and case-sensitively, and each call creates a new translator
      // instance.
      if (id == ID_APP)
        return new AppSystemCheckResultTranslator();
      if (id == ID_CBM)
        return new CBMSystemCheckResultTranslator();

      return null;
    }

    private static readonly string ID_APP = "ApplicationSystemCheckReport";
    private static readonly string ID_CBM = "CBMResult";
  }
}
