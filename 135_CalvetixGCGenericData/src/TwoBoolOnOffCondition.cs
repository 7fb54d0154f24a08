/*
 * Decides enabled or disabled by looking up two bool parameters by ID among the candidate values
 * and passing both to a caller-supplied function. The function's return value is the result.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCGenericData {
  /// <summary>
  /// 2つのboolパラメータの値で有効無効判定を行います
  /// </summary>
  public class TwoBoolOnOffCondition : IOnOffCondition {
    // 判定対象パラメータ
    private Func<bool, bool, bool> _condition;

    // 判定対象パラメータのID
    private string _conditionData1ID = string.Empty;
    private string _conditionData2ID = string.Empty;

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="conditionData1ID"></param>
    /// <param name="conditionData2ID"></param>
    /// <param name="condition"></param>
    public TwoBoolOnOffCondition(string conditionData1ID, string conditionData2ID, Func<bool, bool, bool> condition) {
      _conditionData1ID = conditionData1ID;
      _conditionData2ID = conditionData2ID;
      _condition = condition;
    }

    #region IOnOffCondition メンバ

    public List<string> GetRelatedDataIDs() {
      // Both IDs are reported, in constructor order.
      return new List<string>() { _conditionData1ID, _conditionData2ID };
    }

    /// <summary>
    /// 判定を行います。
    /// </summary>
    /// <returns></returns>
    public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues) {
      ValueProvider findProvider = new ValueProvider(candidateRelatedValues);

      bool conditionData1Value;
      // If either ID is missing or its value is not a bool, the condition is off and the function
      // is not called. Example: an AND function with the values true and false gives false.
      if (!findProvider.TryGetBool(_conditionData1ID, out conditionData1Value)) {
        return false;
      }

      bool conditionData2Value;
      if (!findProvider.TryGetBool(_conditionData2ID, out conditionData2Value)) {
        return false;
      }

      return _condition(conditionData1Value, conditionData2Value);
    }

    #endregion
  }
}
