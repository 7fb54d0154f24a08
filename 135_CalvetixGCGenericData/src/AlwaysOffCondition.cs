using System.Collections.Generic;

namespace Calvetix.GCGenericData
{
  /// <summary>
  /// 必ず無効としたい時に使用するクラスです。
  /// 制御値の決定で、必ず無効の判定したい時にご利用くださいませ。
  /// </summary>
  public class AlwaysOffcondition : IOnOffCondition
  {
    /// <summary>
    /// 必ず、無効にします。
    /// </summary>
    /// <returns>必ず、false</returns>
    public bool IsEnabled(List<GCKeyValueMetaData.IValueAbstruct> candidateRelatedValues)
    {
      // Always disabled, whatever values are passed in, including null or an empty list.
      return false;
    }

    /// <summary>
    /// 関連のあるIDのListを返します。
    /// </summary>
    /// <returns></returns>
    public List<string> GetRelatedDataIDs()
    {
      // No other parameter affects the result, so the list of related IDs is empty.
      return new List<string>();
    }
  }
}
