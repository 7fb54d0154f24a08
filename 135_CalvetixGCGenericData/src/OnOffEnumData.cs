/*
 * An EnumDataSimple whose validation depends on an IOnOffCondition over other items' values. Four
 * constructors mirror the base ones and add the condition. While the condition is not met, or the
 * item is unavailable, Validate with related values passes without checking the value.
 * CreateChanged rebuilds the item through the value-table constructor, passing Range as the table,
 * starting from the default value, and then applies the new value with Update. GetRelatedIDs
 * returns the IDs the condition reads.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 条件により有効無効が切り替わる列挙値クラス
    /// </summary>
    /// <typeparam name="EnumType">列挙型の型</typeparam>
    public class OnOffEnumData<EnumType> : EnumDataSimple<EnumType>, IMetaDataDependentValidate where EnumType : struct
    {
        /// <summary>
        /// The condition is set by every constructor and shared by reference with copies made by
        /// CreateChanged.
        /// </summary>
        private IOnOffCondition _condition;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="defaultValue"></param>
        /// <param name="valueDisplayValueTable"></param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        /// <param name="value"></param>
        public OnOffEnumData(
            string id,
            string displayName,
            EnumType defaultValue,
            Dictionary<EnumType, string> valueDisplayValueTable,
            bool available,
            bool isReadonly,
            EnumType value,
            IOnOffCondition condition)
            : base(id, displayName, defaultValue, valueDisplayValueTable, available, isReadonly, value)
        {
            // The starting value is given explicitly here, unlike the other three constructors,
            // which leave it to the base class.
            _condition = condition;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">メタ情報の表示名</param>
        /// <param name="defaultValue">デフォルトの値</param>
        /// <param name="range">列挙子の値</param>
        /// <param name="resourceProvider">IEnumResourceProvider型</param>
        /// <param name="available">有効かどうかを示す値</param>
        /// <param name="isReadonly">読み取り専用かどうかを示す値</param>
        public OnOffEnumData(
            string id,
            string displayName,
            EnumType defaultValue,
            List<EnumType> range,
            IEnumResourceProvider resourceProvider,
            bool available,
            bool isReadonly,
            IOnOffCondition condition)
            : base(
            id,
            displayName,
            defaultValue,
            range,
            resourceProvider,
            available,
            isReadonly)
        {
            // This variant takes an explicit list of enum members and a resource provider for
            // their display texts.
            _condition = condition;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="defaultValue"></param>
        /// <param name="resourceProvider"></param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        public OnOffEnumData(
            string id,
            string displayName,
            EnumType defaultValue,
            IEnumResourceProvider resourceProvider,
            bool available,
            bool isReadonly,
            IOnOffCondition condition)
            : base(
            id,
            displayName,
            defaultValue,
            resourceProvider,
            available,
            isReadonly)
        {
            // This variant passes no member list, so the base class decides which members are
            // offered from the resource provider.
            _condition = condition;
        }
          /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="resourceProvider"></param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        public OnOffEnumData(
            string id,
            string displayName,
            IEnumResourceProvider resourceProvider,
            bool available,
            bool isReadonly,
            IOnOffCondition condition)
            : base(
            id,
            displayName,
            resourceProvider,
            available,
            isReadonly)
        {
            // This variant has no default value argument, so the default is chosen by the base
            // class.
            _condition = condition;
        }

        /// <summary>
        /// 値に沿って新しいメタ情報を作成します。
        /// </summary>
        /// <param name="newValue">値</param>
        /// <returns>作成したメタ情報</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Range is passed as the value-to-display table of the first constructor, and
            // GetDefaultValue fills both the default and the starting value. The current value is
            // therefore not carried over; only newValue applied by Update sets it.
            OnOffEnumData<EnumType> updatedData = new OnOffEnumData<EnumType>(
                GetID(),
                GetDisplayName(),
                GetDefaultValue(),
                Range,
                IsAvailable(),
                IsReadonly(),
                GetDefaultValue(),
                _condition);

            // The result of Update is not checked, and the copy is returned whatever Update
            // reports for newValue.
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
                // While disabled, any value is reported as valid, and the base Validate is not
                // called.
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
            // Enabled means the condition holds for the given related values and the availability
            // flag is set.
            return _condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        /// <summary>
        /// 現在の条件の元となるIDのリストを取得する
        /// </summary>
        /// <returns>現在の条件の元となるIDのリスト</returns>
        public List<string> GetRelatedIDs()
        {
            // Returns whatever list the condition provides, so callers can collect those items'
            // values before calling IsEnabled or Validate.
            return _condition.GetRelatedDataIDs();
        }
    }
}
