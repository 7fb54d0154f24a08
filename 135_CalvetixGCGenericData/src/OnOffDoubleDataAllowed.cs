/*
 * A DoubleDataAllowed with a set of allowed values whose validation is switched on and off by an
 * IOnOffCondition over other items' values. When the condition is not met, or the item is
 * unavailable, Validate with related values passes without any check. CreateChanged rebuilds an
 * instance from this one's getters, with the same condition, then applies the new value through
 * Update. GetRelatedIDs lists the IDs the condition depends on.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 許容値を持つDouble値入力クラス
    /// </summary>
    public class OnOffDoubleDataAllowed : DoubleDataAllowed, IMetaDataDependentValidate
    {
        /// <summary>
        /// Shared by reference with every copy made by CreateChanged, so all copies switch on and
        /// off together.
        /// </summary>
        private IOnOffCondition _condition;

        /// <summary>
        /// OnOffDoubleDataAllowed クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="unit">単位</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="increment">増減単位</param>
        /// <param name="available">有効かどうかを示す値</param>
        /// <param name="isReadonly">読み取り専用かどうかを示す値</param>
        /// <param name="allowedValues">許容値一覧</param>
        public OnOffDoubleDataAllowed(
            string id, 
            string displayName, 
            double defaultValue, 
            string unit, 
            double min, 
            double max, 
            double increment, 
            bool available, 
            bool isReadonly, 
            List<double> allowedValues,
            IOnOffCondition condition)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, allowedValues)
        {
            _condition = condition;
        }

        #region IMetaDataDependentValidate メンバ

        /// <summary>
        /// 値に沿って新しいメタ情報を作成します。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>作成したメタ情報</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Every setting, including the allowed values from GetAllowedValues, is read back
            // through the public getters, so an override of those getters changes what the copy
            // gets.
            OnOffDoubleDataAllowed updatedDoubleData = new OnOffDoubleDataAllowed(
                GetID(),
                GetDisplayName(),
                GetDefaultDoubleValue(),
                GetUnitString(),
                GetMin(),
                GetMax(),
                GetIncrement(),
                IsAvailable(),
                IsReadonly(),
                GetAllowedValues(),
                _condition);

            // The result of Update is ignored, and the copy is returned whatever Update reports
            // for the value.
            updatedDoubleData.Update(newValue);

            return updatedDoubleData;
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
                // A disabled item is reported as valid without checking the value, so checks only
                // apply while the condition holds.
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
            // The condition is evaluated first, and the availability flag is only read when the
            // condition holds.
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

        #endregion
    }
}
