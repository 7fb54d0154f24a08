/*
 * A checkbox-style BoolData whose validation depends on other items' values through an
 * IOnOffCondition. When the condition is not met, or the item is unavailable, validation passes
 * without checking the value. CreateChanged rebuilds an instance with the same settings, texts and
 * condition, then applies the new value through Update. GetRelatedIDs exposes the IDs the
 * condition reads, so callers know which values to pass in.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Bool値表示クラス(チェックボックス表示用)
    /// </summary>
    public class OnOffBoolData : BoolData, IMetaDataDependentValidate
    {
        /// <summary>
        /// The condition deciding when this item counts as enabled. It is shared by reference with
        /// every copy made by CreateChanged.
        /// </summary>
        private IOnOffCondition _condition;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="available">有効かどうかを示す値</param>
        /// <param name="isReadonly">読み取り専用かどうかを示す値</param>
        public OnOffBoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, IOnOffCondition condition)
            : base(id, displayName, defaultValue, available, isReadonly)
        {
            _condition = condition;
        }

        /// <summary>
        /// コンストラクタ(表示する文字列を指定)
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="available">有効かどうかを示す値</param>
        /// <param name="isReadonly">読み取り専用かどうかを示す値</param>
        /// <param name="trueDisplayName">true時に表示する文字列</param>
        /// <param name="falseDisplayName">false時に表示する文字列</param>
        public OnOffBoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName, IOnOffCondition condition)
            : base(id, displayName, defaultValue, available, isReadonly, trueDisplayName, falseDisplayName)
        {
            _condition = condition;
        }


        /// <summary>
        /// 値を元に新しいメタ情報を作成します。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>作成したメタ情報</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy is always built with the true/false display-text constructor, carrying over
            // the current texts, default, availability and read-only flag.
            OnOffBoolData updatedData = new OnOffBoolData(
                GetID(), 
                GetDisplayName(), 
                GetDefaultBoolValue(), 
                IsAvailable(), 
                IsReadonly(), 
                GetTrueDisplayValue(), 
                GetFalseDisplayValue(),
                _condition);

            // The Update result is not checked, so the copy is returned whatever Update reports
            // for the value.
            updatedData.Update(newValue);

            return updatedData;
        }

        /// <summary>
        /// 値を検証します。
        /// </summary>
        /// <param name="candidateRelatedValues">関連するメタ情報の値のリスト</param>
        /// <param name="value">バリデーションを行う値</param>
        /// <returns>検証結果</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            if (!IsEnabled(candidateRelatedValues))
            {
                // A disabled item is reported as valid without looking at the value, so checks
                // only apply while the condition holds.
                return new ValidationResult(true);
            }
            return Validate(value);
        }

        /// <summary>
        /// 現在の条件で、このデータが有効かどうか
        /// </summary>
        /// <param name="candidateRelatedValues">関連するメタ情報の値のリスト</param>
        /// <returns>有効かどうか</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Both the condition on the related values and the item's own availability flag must
            // be true.
            return _condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        /// <summary>
        /// 現在の条件の元となるIDのリストを取得する
        /// </summary>
        /// <returns>現在の条件の元となるIDのリスト</returns>
        public List<string> GetRelatedIDs()
        {
            return _condition.GetRelatedDataIDs();
        }

    }
}
