/*
 * Adds an on/off condition to a DoubleDataAllowedInput. While the condition holds and the setting
 * is available, both value and display-value validation run the base checks; otherwise every value
 * is accepted. The condition also reports which related settings it reads.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class OnOffDoubleDataAllowedInput : DoubleDataAllowedInput, IMetaDataDependentInputValidate
    {
        /// <summary>
        /// Must be non-null, since IsEnabled and GetRelatedIDs call it directly.
        /// </summary>
        IOnOffCondition _condition = null;

        public OnOffDoubleDataAllowedInput(string id, string displayName, double defaultValue, string unit, double min, double max, double increment,
                        bool available, bool isReadonly, List<double> allowedValues, IOnOffCondition condition)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, allowedValues)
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
            // The copy is rebuilt from this instance's getters, starts at the default value and is
            // then updated with newValue. If Update rejects newValue because of another id or a
            // non-double type, the copy keeps the default, not this instance's current value.
            DoubleDataAllowedInput newdata = new OnOffDoubleDataAllowedInput(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(), GetMin(), GetMax(), GetInputIncrement(), IsAvailable(), IsReadonly(), GetAllowedValues(), _condition);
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
            // When disabled, every value passes whatever its range; when enabled, the base
            // single-value Validate decides.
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
            // The condition is evaluated first, and IsAvailable is read only when the condition
            // holds.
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

        #region IMetaDataDependentInputValidate メンバー

        /// <summary>
        /// Uses the same gate as Validate, but when enabled it applies the stricter input checks of
        /// ValidateInputValue.
        /// </summary>
        public IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct displayValue)
        {
            if (IsEnabled(candidateRelatedValues) == false)
            {
                // オンでなければ常にvalidとする
                return new ValidationResult(true);
            }
            // オンならば、通常のvalidateを行う
            return ValidateInputValue(displayValue);
        }
        #endregion
    }
}
