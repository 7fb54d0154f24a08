/*
 * Looks up one value by ID in a list of candidate values and reads it as an enum, double, int,
 * bool or string. Each Try method takes the first value with that ID. It fails with a default out
 * value when there is no such value or the value has another type, and otherwise returns the
 * value's content.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericData {
  /// <summary>
  /// 複数の値情報の提供を行います
  /// </summary>
  public class ValueProvider {
    // 検証対象値
    private List<IValueAbstruct> _candidateValues = new List<IValueAbstruct>();

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="candidateValues"></param>
    public ValueProvider(List<IValueAbstruct> candidateValues) {
      // The list is stored by reference, not copied, so later changes to the caller's list show up
      // in lookups.
      _candidateValues = candidateValues;
    }

    /// <summary>
    /// 指定したID値と一致するメタ情報ID値を持つ値の指定した型の値を返します。
    /// </summary>
    /// <param name="targetDataID">取り出したい値のメタデータID</param>
    /// <returns></returns>
    public bool TryGetEnum<T>(string targetDataID, out T enumValue) {
      // 指定した型が正しくない
      if (!typeof(T).IsEnum) {
        // Types that are not enums fail at once with default(T).
        enumValue = default(T);
        return false;
      }

      // 指定されたValueがnull。もしくはIValueStringへキャスト出来ない
      IValueString valueString = _candidateValues.FirstOrDefault(one => one.GetID() == targetDataID) as IValueString;
      // Enum values are held as strings. With a duplicate ID only the first match is used, even
      // when a later one has the right type.
      if (valueString == null) {
        enumValue = default(T);
        return false;
      }

      EnumParser parser = new EnumParser();
      // Parsing is handed to EnumParser, and its result and out value are returned directly.
      return parser.TryConvertToEnum<T>(valueString.GetValue(), out enumValue);
    }

    /// <summary>
    /// 指定したID値と一致するメタ情報ID値を持つDouble値
    /// </summary>
    /// <param name="targetDataID">取り出したい値のメタデータID</param>
    /// <returns></returns>
    public bool TryGetDouble(string targetDataID, out double doubleValue) {
        // 指定されたValueがnull。もしくはIValueDoubleへキャスト出来ない
      IValueDouble valueString = _candidateValues.FirstOrDefault(one => one.GetID() == targetDataID) as IValueDouble;
      if (valueString == null) {
        // A missing value, or one that is not a double, gives 0 and false, so callers must check
        // the return value rather than the out value.
        doubleValue = 0;
        return false;
      }

      doubleValue = valueString.GetValue();
      return true;
    }

    /// <summary>
    /// 指定したID値と一致するメタ情報ID値を持つInt値
    /// </summary>
    /// <param name="targetDataID">取り出したい値のメタデータID</param>
    /// <returns></returns>
    public bool TryGetInt(string targetDataID, out int intValue) {
      // 指定されたValueがnull。もしくはIValueIntへキャスト出来ない
      IValueInt valueString = _candidateValues.FirstOrDefault(one => one.GetID() == targetDataID) as IValueInt;
      if (valueString == null) {
        // The same rule as for doubles applies: 0 and false.
        intValue = 0;
        return false;
      }

      intValue = valueString.GetValue();
      return true;
    }

    /// <summary>
    /// 指定したID値と一致するメタ情報ID値を持つBool値
    /// </summary>
    /// <param name="targetDataID">取り出したい値のメタデータID</param>
    /// <returns></returns>
    public bool TryGetBool(string targetDataID, out bool boolValue) {
      // 指定されたValueがnull。もしくはIValueBoolへキャスト出来ない
      IValueBool valueString = _candidateValues.FirstOrDefault(one => one.GetID() == targetDataID) as IValueBool;
      if (valueString == null) {
        // Without the return value, this out value of false cannot be told apart from a stored
        // false.
        boolValue = false;
        return false;
      }

      boolValue = valueString.GetValue();
      return true;
    }

    /// <summary>
    /// 指定したID値と一致するメタ情報ID値を持つString値
    /// </summary>
    /// <param name="targetDataID">取り出したい値のメタデータID</param>
    /// <returns></returns>
    public bool TryGetString(string targetDataID, out string stringValue) {
      // 指定されたValueがnull。もしくはIValueStringへキャスト出来ない
      IValueString valueString = _candidateValues.FirstOrDefault(one => one.GetID() == targetDataID) as IValueString;
      if (valueString == null) {
        // A missing string gives an empty string, not null.
        stringValue = string.Empty;
        return false;
      }

      stringValue = valueString.GetValue();
      return true;
    }
  }
}
