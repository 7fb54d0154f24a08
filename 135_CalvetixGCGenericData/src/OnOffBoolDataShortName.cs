namespace Calvetix.GCGenericData {
  /// <summary>
  /// 有効状態、有効パラメータ値、短縮名を持つbool値パラメータ
  /// </summary>
  public class OnOffBoolDataShortName : OnOffBoolData , GCKeyValueMetaData.IMetaDataShortDisplayName
  {
    // 条件判定メソッド
    private IOnOffCondition _condition;

    // 短縮名
    private string _shortDisplayName = string.Empty;

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="id"></param>
    /// <param name="displayName"></param>
    /// <param name="defaultValue"></param>
    /// <param name="available"></param>
    /// <param name="isReadonly"></param>
    /// <param name="shortDisplayName"></param>
    /// <param name="trueDisplayName"></param>
    /// <param name="falseDisplayName"></param>
    /// <param name="condition"></param>
    public OnOffBoolDataShortName(
      string id,
      string displayName,
      bool defaultValue,
      bool available,
      bool isReadonly,
      string shortDisplayName,
      string trueDisplayName,
      string falseDisplayName,
      IOnOffCondition condition)
      : base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName, condition) {
      // The short name is held only here, so every copy made from this instance must pass it on
      // explicitly.
      _shortDisplayName = shortDisplayName;
      // The condition is also handed to the base; a copy of it is kept because CreateChanged needs
      // it to rebuild an equal instance.
      _condition = condition;
    }

    /// <summary>
    /// 変化後の値を生成します。
    /// </summary>
    /// <param name="newValue"></param>
    public override GCKeyValueMetaData.IIDData CreateChanged(GCKeyValueMetaData.IValueAbstruct newValue) {
      // A fresh instance with identical settings is built so the current object stays unchanged;
      // only the value differs after Update.
      var result = new OnOffBoolDataShortName(this.GetID(), this.GetDisplayName(), this.GetDefaultBoolValue(), this.IsAvailable(),
        this.IsReadonly(), _shortDisplayName, this.GetTrueDisplayValue(), this.GetFalseDisplayValue(), _condition);

      // The new value goes through Update on the copy rather than into the constructor, which only
      // takes the default.
      result.Update(newValue);

      return result;
    }

    /// <summary>
    /// 値を短縮名で表す文字列を返します。
    /// </summary>
    /// <returns></returns>
    public string GetShortDisplayName() {
      return _shortDisplayName;
    }
  }
}
