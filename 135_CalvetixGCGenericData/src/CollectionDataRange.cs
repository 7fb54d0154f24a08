/*
 * A collection parameter whose entries share one entry metadata, with validation that may depend
 * on other parameters' values. CreateChanged rebuilds the collection from a value collection,
 * keeping only the elements whose ID matches the entry metadata. Validate checks each row through
 * the entry metadata's dependent validation and merges the per-row results with their row indexes.
 * Only when every row passes is the whole collection handed to the collection validator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Calvetix.GCGenericData {
  /// <summary>
  /// フレキシブルなValidateを行うリストコレクション
  /// コレクションの中身はValidationResultCollectionElement
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class CollectionDataRange<T> : CollectionData<T>, GCKeyValueMetaData.IMetaDataDependentValidate
    where T: class, GCKeyValueMetaData.IIDData, GCKeyValueMetaData.IMetaDataDependentValidate
  {
    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="id">ID。解析でこのIDに一致する属性を持つ要素を抽出する</param>
    /// <param name="displayName">表示用名称</param>
    /// <param name="defaultEntry">ストラクチャ値のフォーマットを持つDefaultValue</param>
    public CollectionDataRange(string id, string displayName, T defaultEntry, bool available, bool isReadonly, ICollectionDataValidator validator, params GCKeyValueMetaData.IIDData[] entries)
      : base(id, displayName, defaultEntry, available, isReadonly, validator, entries)
    {
    }

    /// <summary>
    /// インスタンスを生成します。
    /// </summary>
    /// <param name="id">ID。解析でこのIDに一致する属性を持つ要素を抽出する</param>
    /// <param name="displayName">表示用名称</param>
    /// <param name="defaultEntry">ストラクチャ値のフォーマットを持つDefaultValue</param>
    public CollectionDataRange(string id, string displayName, T defaultEntry, bool available, bool isReadonly, params GCKeyValueMetaData.IIDData[] entries)
      :this(id, displayName, defaultEntry, available, isReadonly, new NullCollectionDataValidator(), entries)
    {
    }

    #region IIDData メンバ

    public override GCKeyValueMetaData.IIDData CreateChanged(GCKeyValueMetaData.IValueAbstruct value) {
      var valueCollection = value as GCKeyValueMetaData.IValueCollection;
      // A value that is not a collection cannot be converted, so null is returned instead of a
      // changed copy.
      if (valueCollection == null) {
        return null;
      }

      var list = new List<GCKeyValueMetaData.IIDData>();
      // Elements with other IDs are dropped without notice. The new instance reuses the current
      // entry metadata, availability, read-only flag and validator.
      foreach (var one in valueCollection) {
        if (one.GetID() == this.EntryMetaData.GetID()) {
          var newValue = this.EntryMetaData.CreateChanged(one);
          list.Add(newValue);
        }
      }

      CollectionDataRange<T> result = new CollectionDataRange<T>(GetID(), GetDisplayName(), this.EntryMetaData,
        this.IsAvailable(), this.IsReadonly(), Validator, list.ToArray());
      return result;
    }

    #endregion

    #region IMetaDataDependentValidate メンバ

    /// <summary>
    /// 検証します。
    /// </summary>
    /// <param name="candidateRelatedValues">検証に必要な条件</param>
    /// <param name="value">検証対象</param>
    /// <returns></returns>
    public GCKeyValueMetaData.IValidationResult Validate(List<GCKeyValueMetaData.IValueAbstruct> candidateRelatedValues, GCKeyValueMetaData.IValueAbstruct value) {
      // A disabled collection is not checked and always passes.
      if (!this.IsEnabled(candidateRelatedValues)) {
        return new ValidationResult(true);
      }

      GCKeyValueMetaData.IValueCollection valueCollection = value as GCKeyValueMetaData.IValueCollection;
      // Without a collection value, or without an entry metadata that supports dependent
      // validation, the single-argument Validate is used instead.
      if (valueCollection == null) {
        return this.Validate(value);
      }

      GCKeyValueMetaData.IMetaDataDependentValidate dependentValidate = GetEntryMetaData() as GCKeyValueMetaData.IMetaDataDependentValidate;
      if (dependentValidate == null) {
        return this.Validate(value);
      }

      bool result = true;
      string message = string.Empty;
      List<GCKeyValueMetaData.IValidationResultElement> membersResults = new List<GCKeyValueMetaData.IValidationResultElement>();
      int rowIndex = 0;
      foreach (GCKeyValueMetaData.IValueAbstruct one in valueCollection) {
        GCKeyValueMetaData.IValidationResult validationResult = dependentValidate.Validate(candidateRelatedValues, one);
        GCKeyValueMetaData.IValidationResultCollection listValidationResult = validationResult as GCKeyValueMetaData.IValidationResultCollection;
        // A row whose result is not a result collection ends the loop on failure and is returned
        // as it is, so the member results gathered so far are discarded.
        if (listValidationResult == null) {
          // リスト以外
          if (!validationResult.GetResult()) {
            // Falseの場合は複数は返せないので、ここで問題として返す
            return validationResult;
          }

          //結果が正しい場合は問題ないのでループに戻る
          rowIndex++;
          continue;
        }

        if (!listValidationResult.GetResult()) {
          result = false;
        }
        // The message is taken from the first list result that has a non-empty one.
        if (string.IsNullOrEmpty(message)) {
          message = listValidationResult.GetMessage();
        }
        foreach (GCKeyValueMetaData.IValidationResultElement oneResultElement in listValidationResult.GetMemberResults()) {
          // Row indexes count every entry, so a passing non-list row advances it too.
          membersResults.Add(oneResultElement.CreateRowChanged(rowIndex));
        }

        rowIndex++;
      }

      // Example: three rows where row 1 fails with two member errors yield one failing collection
      // result holding those two elements, relabelled with row index 1; the collection validator
      // then never runs.
      if (!result) {
        return new ValidationResultCollection(result, message, membersResults);
      }

      // When every row passes, the gathered member results are dropped and the outcome is whatever
      // the collection validator returns. The constructor without a validator uses
      // NullCollectionDataValidator.
      return this.Validator.Validate(valueCollection);
    }

    /// <summary>
    /// 有効状態を返します。
    /// </summary>
    /// <param name="candidateRelatedValues">検証に必要な条件</param>
    /// <returns></returns>
    public bool IsEnabled(List<GCKeyValueMetaData.IValueAbstruct> candidateRelatedValues) {
      // Enablement ignores the candidate values and follows only the available flag.
      return this.IsAvailable();
    }

    #endregion
    /// <summary>
    /// このパラメータ情報の解析・検証に必要なメタデータの一覧を返します。
    /// </summary>
    /// <returns></returns>
    public List<String> GetRelatedIDs() {
      // Related IDs come only from the entry metadata. An entry without dependent validation gives
      // an empty list.
      GCKeyValueMetaData.IIDMetaData childMetaData = this.GetEntryMetaData();
      List<string> result = new List<string>();
      GCKeyValueMetaData.IMetaDataDependentValidate childDependentValidate = childMetaData as GCKeyValueMetaData.IMetaDataDependentValidate;
      if (childDependentValidate != null) {
        result.AddRange(childDependentValidate.GetRelatedIDs());
      }
      return result;
    }
  }
}
