/*
 * Describes an enumeration property, held as strings, whose enabled state follows the boolean
 * property named by _enableOverlapinjectionID. The four constructors differ only in how the base
 * builds the choices: from an explicit named-value list, or from an enum type and a resource
 * provider, with or without a stated default or current value. Callers read GetRelatedIDs, gather
 * the values for those IDs, and pass them to IsEnabled and Validate; Validate ignores them and
 * uses the single-value check. CreateChanged yields a new instance carrying the new string value
 * and the same dependency settings.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  /// <summary>
  /// Batch時のみ使用するプロパティを入力または表示するために使用されるデータです。Enumerationタイプのデータです。関連するプロパティに依存して属性
  /// を切り替えて使用することができます。
  /// </summary>
  public class BatchEnumData : EnumData, IMetaDataDependentValidate
  {
    /// <summary>
    /// The related-flag value under which this property is enabled.
    /// </summary>
    private bool _isConfig = true;        // 設定ウィンドウで有効
    private string _enableOverlapinjectionID = string.Empty;

    /// <summary>
    /// 初期化子です。
    /// </summary>
    public BatchEnumData(
      string id,
      string displayName,
      string defaultValue,
      List<INamedString> namedValues,
      bool available,
      bool isReadonly,
      bool isConfig,
      string enableOverlapinjectionID) : base(id, displayName, defaultValue, namedValues, available, isReadonly)
    {
      _isConfig = isConfig;
      _enableOverlapinjectionID = enableOverlapinjectionID;
    }

    /// <summary>
    /// 初期化子です。
    /// </summary>
    public BatchEnumData(
      string id,
      string displayName,
      string defaultValue,
      List<INamedString> namedValues,
      bool available,
      bool isReadonly,
      string value,
      bool isConfig,
      string enableOverlapinjectionID)
      : base(id, displayName, defaultValue, namedValues, available, isReadonly, value)
    {
      _isConfig = isConfig;
      _enableOverlapinjectionID = enableOverlapinjectionID;
    }

    /// <summary>
    /// 初期化子です。
    /// </summary>
    public BatchEnumData(
      string id,
      string displayName,
      System.Type enumType,
      IEnumResourceProvider enumResourceProvider,
      bool available,
      bool isReadonly,
      bool isConfig,
      string enableOverlapinjectionID) : base(id, displayName, enumType, enumResourceProvider, available, isReadonly)
    {
      _isConfig = isConfig;
      _enableOverlapinjectionID = enableOverlapinjectionID;
    }

    /// <summary>
    /// 初期化子です。
    /// </summary>
    public BatchEnumData(
      string id,
      string displayName,
      string defaultValue,
      System.Type enumType,
      IEnumResourceProvider resourceProvider,
      bool available,
      bool isReadonly,
      bool isConfig,
      string enableOverlapinjectionID) : base(id, displayName, defaultValue, enumType, resourceProvider, available, isReadonly)
    {
      _isConfig = isConfig;
      _enableOverlapinjectionID = enableOverlapinjectionID;
    }

    /// <see cref="IIDData.CreateChanged"/>
    public override IIDData CreateChanged(IValueAbstruct value)
    {
      var defaultValue = this.GetDefaultStringValue();
      var currentValue = this.GetStringValue();
      IValueString vString = value as IValueString;
      // A value that is not an IValueString, null included, keeps the current string.
      var changedValue = vString != null ? vString.GetValue() : currentValue;

      // The copy is always built through the named-value constructor. An instance first made from
      // an enum type and a resource provider is therefore carried forward as its resolved named
      // values, and ToList hands the new instance a separate list.
      return new BatchEnumData(
        this.GetID(),
        this.GetDisplayName(),
        defaultValue,
        this.GetNamedValues().ToList(),
        this.IsAvailable(),
        this.IsReadonly(),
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
      // No matching entry, or one that is not an IValueBool, skips the check and leaves
      // IsAvailable to decide.
      if (isEnableOverlapInjection != null)
      {
        // The property is disabled when the related flag differs from _isConfig. For example,
        // _isConfig false with the related flag true gives false, while both false falls through
        // to IsAvailable.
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
