/*
 * Describes a boolean property whose enabled state follows another boolean property, the one named
 * by _enableOverlapinjectionID. A caller reads GetRelatedIDs, collects the current values for
 * those IDs, and passes them to IsEnabled and Validate. IsEnabled turns the property off whenever
 * the related flag differs from _isConfig, and otherwise falls back to the base availability.
 * Validate ignores the related values and uses the single-value check. CreateChanged returns a new
 * instance with the new value and every other setting copied.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  /// <summary>
  /// Batch時のみ使用するプロパティを入力または表示するために使用されるデータです。ブール値タイプのデータです。関連するプロパティに依存して属性
  /// を切り替えて使用することができます。
  /// </summary>
  public class BatchBoolData : BoolData, IMetaDataDependentValidate
  {
    /// <summary>
    /// The related-flag value under which this property is enabled; IsEnabled compares the two.
    /// </summary>
    private bool _isConfig = true;        // 設定ウィンドウで有効
    private string _enableOverlapinjectionID = string.Empty;
    
    /// <summary>
    /// 初期化子です。
    /// </summary>
    public BatchBoolData(
      string id,
      string displayName,
      bool defaultValue,
      bool available,
      bool isReadonly,
      string trueDisplayName,
      string falseDisplayName,
      bool isConfig,
      string enableOverlapinjectionID) : base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName)
    {
      _isConfig = isConfig;
      _enableOverlapinjectionID = enableOverlapinjectionID;
    }

    /// <summary>
    /// 初期化子です。
    /// </summary>
    public BatchBoolData(
      string id,
      string displayName,
      bool defaultValue,
      bool available,
      bool isReadonly,
      string trueDisplayName,
      string falseDisplayName,
      bool value,
      bool isConfig,
      string enableOverlapinjectionID) : base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName, value)
    {
      _isConfig = isConfig;
      _enableOverlapinjectionID = enableOverlapinjectionID;
    }

    /// <see cref="IIDData.CreateChanged"/>
    public override IIDData CreateChanged(IValueAbstruct value)
    {
      bool defaultValue = this.GetDefaultBoolValue();
      IValueBool boolValue = value as IValueBool;
      // A value that is not an IValueBool, null included, keeps the current value, so the copy is
      // unchanged.
      bool changedValue = boolValue != null ? boolValue.GetValue() : this.GetBoolValue();

      return new BatchBoolData(
        this.GetID(),
        this.GetDisplayName(),
        defaultValue,
        this.IsAvailable(),
        this.IsReadonly(),
        this.GetTrueDisplayValue(),
        this.GetFalseDisplayValue(),
        changedValue,
        _isConfig,
        _enableOverlapinjectionID);
    }

    /// <summary>
    /// 検証に使用する、関連を持つWorkPropertyのID群を取得します。
    /// </summary>
    /// <returns>IDのリスト。</returns>
    public List<string> GetRelatedIDs()
    {
      return new List<string> { _enableOverlapinjectionID };
    }

    /// <summary>
    /// 検証方法を取得します。
    /// </summary>
    /// <param name="relatedValues">関連する値のリストを取得します。</param>
    /// <returns>検証方法を取得します。</returns>
    public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
    {
      return this.Validate(value);
    }

    public bool IsEnabled(List<IValueAbstruct> relatedValues)
    {
      IValueBool isEnableOverlapInjection =
        relatedValues.FirstOrDefault(one => one.GetID() == _enableOverlapinjectionID) as IValueBool;
      // A missing entry, or one that is not an IValueBool, skips the dependency check entirely.
      if (isEnableOverlapInjection != null)
      {
        // Both branches reduce to "the related value differs from _isConfig". With _isConfig true
        // and the related flag false, the property is disabled; with both true, the result falls
        // through to IsAvailable.
        if ((!isEnableOverlapInjection.GetValue() && _isConfig) ||
            (isEnableOverlapInjection.GetValue() && !_isConfig))
        {
          return false;
        }
      }
      
      return this.IsAvailable();
    }
  }
}
