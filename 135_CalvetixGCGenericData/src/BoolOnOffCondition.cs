/*
 * Decides enabled or disabled from one bool parameter. The value whose ID matches the stored
 * condition ID is looked up among the candidate values, and the condition is on only when that
 * value equals the configured on-state.
 */
using System.Collections.Generic;
namespace Calvetix.GCGenericData {
  /// <summary>
  /// bool値による有効無効判定を行います。
  /// </summary>
  public class BoolOnOffCondition : IOnOffCondition {
    // 判定がOnの時のbool
    private bool _onState;

    // 判定対象パラメータのID
    private string _conditionDataID = string.Empty;

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="conditionDataID"></param>
    /// <param name="onState"></param>
    public BoolOnOffCondition(string conditionDataID, bool onState) {
      _conditionDataID = conditionDataID;
      _onState = onState;
    }

    #region IOnOffCondition メンバ

    public List<string> GetRelatedDataIDs() {
      return new List<string>() { _conditionDataID };
    }

    /// <summary>
    /// 判定を行います。
    /// </summary>
    /// <returns></returns>
    public bool IsEnabled(List<GCKeyValueMetaData.IValueAbstruct> candidateRelatedValues) {
      ValueProvider findProvider = new ValueProvider(candidateRelatedValues);

      bool conditionDataValue;
      // A missing ID, or a value that is not a bool, counts as disabled whichever on-state was
      // configured.
      if (!findProvider.TryGetBool(_conditionDataID, out conditionDataValue)) {
        return false;
      }

      if (conditionDataValue == _onState) {
        return true;
      }
      return false;
    }

    #endregion
  }
}
