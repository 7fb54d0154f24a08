/*
 * Makes an IntData's validation depend on an on/off condition over related settings. While the
 * condition holds and the setting is available, the base range check applies; otherwise any value
 * passes.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class OnOffIntData : IntData, IMetaDataDependentValidate
    {
        /// <summary>
        /// Must be non-null, since IsEnabled and GetRelatedIDs call it directly.
        /// </summary>
        IOnOffCondition _condition = null;

        public OnOffIntData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment,
                       bool available, bool isReadonly, IOnOffCondition condition)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _condition = condition;
        }

        #region IMetaDataUnit メンバー

        /// <summary>
        /// 同じ古いIIDData型を持つ新しいIIDDataを作る
        /// </summary>
        /// <param name="newValue">新しい値</param>
        /// <returns>新しいIIDData型を返却</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy starts at the default and is then updated. If Update rejects newValue
            // because of another id or a non-int type, the copy keeps the default rather than this
            // instance's current value.
            IntData newdata = new OnOffIntData(GetID(), GetDisplayName(), GetDefaultIntValue(), GetUnitString(), GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly(), _condition);
            newdata.Update(newValue);
            return newdata;
        }

        #endregion

        #region IMetaDataDependentValidate メンバー

        /// <summary>
        /// 値をチェックする
        /// </summary>
        /// <param name="candidateRelatedValues">ユーザデータ</param>
        /// <param name="value">値</param>
        /// <returns>値チェック結果</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // When disabled, any value passes, out-of-range values included; when enabled, the
            // base Validate(value) range check decides.
            if (IsEnabled(candidateRelatedValues) == false)
            {
                // オンでなければ常にvalidとする
                return new ValidationResult(true);
            }
            // オンならば、通常のvalidateを行う
            return Validate(value);

        }

        #endregion

        #region IMetaDataDependentValidate メンバー

        /// <summary>
        /// 依存性を満たすか
        /// </summary>
        /// <param name="candidateRelatedValues">各値</param>
        /// <returns>結果</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Both the condition and availability must hold for the setting to count as enabled.
            return _condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        #endregion

        #region IMetaDataDependentValidate メンバー

        /// <summary>
        /// 依存データのIDを取得する
        /// </summary>
        /// <returns>IDリスト</returns>
        public List<string> GetRelatedIDs()
        {
            return _condition.GetRelatedDataIDs();
        }

        #endregion
    }
}
