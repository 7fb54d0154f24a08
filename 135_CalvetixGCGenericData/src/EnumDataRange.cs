/*
 * Represents an enumeration setting whose possible values, validity and enabled state depend on
 * other settings. It delegates those three questions to an IEnumMetaDataRange, while the base
 * EnumDataSimple supplies the id, name, value and flags. Callers pass the current values of
 * related settings as candidateRelatedValues, and GetRelatedIDs tells them which ids those are.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class EnumDataRange<EnumType> : EnumDataSimple<EnumType>, IMetaDataDependentPossibleString where EnumType : struct
    {
        IEnumMetaDataRange _rangeMetaData;
        /// <summary>
        /// Kept so CreateChanged can hand the same provider to the copy.
        /// </summary>
        IEnumResourceProvider _resourceProvider;

        public EnumDataRange(String id, String displayName, IEnumResourceProvider resourceProvider, bool available, bool isReadOnly, IEnumMetaDataRange rangeMetaData)
            : base(id, displayName, resourceProvider, available, isReadOnly)
        {
            _rangeMetaData = rangeMetaData;
            _resourceProvider = resourceProvider;
        }

        #region IMetaDataUnit メンバー

        /// <summary>
        /// 同じ古いIIDData型を持つ新しいIIDDataを作る
        /// </summary>
        /// <param name="newValue">新しい値</param>
        /// <returns>新しいIIDData型を返却</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            //新値は現行値と同じはずなので、使わない
            IValueAbstruct currentValue = GetValue();
            // The copy is rebuilt from the same metadata and then given this instance's current
            // value; newValue is ignored and the result of Update is discarded.
            EnumDataRange<EnumType> newdata = new EnumDataRange<EnumType>(GetID(), GetDisplayName(), _resourceProvider,
                                                                            IsAvailable(), IsReadonly(), _rangeMetaData);
            newdata.Update(currentValue);
            return newdata;
        }

        #endregion

        #region IMetaDataDependentPossibleString メンバー

        /// <summary>
        /// 取り得る値を返却する
        /// </summary>
        /// <param name="candidateRelatedValues">ユーザデータ</param>
        /// <returns>取り得る値</returns>
        public INamedString[] GetNamedValues(List<IValueAbstruct> candidateRelatedValues)
        {
            // On a null result from the range metadata, the full list from the parameterless
            // overload is returned instead.
            INamedString[] values = _rangeMetaData.GetNamedValues(candidateRelatedValues);
            if (values == null)
            {
                return GetNamedValues();
            }
            return values;
        }

        #endregion

        #region IMetaDataDependentPossibleString メンバー

        /// <summary>
        /// 値をチェックする
        /// </summary>
        /// <param name="candidateRelatedValues">ユーザデータ</param>
        /// <param name="value">値</param>
        /// <returns>値チェック結果</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // The enabled state is computed here and passed in, so the range metadata decides how
            // a disabled setting validates.
            return _rangeMetaData.Validate(candidateRelatedValues, value, IsEnabled(candidateRelatedValues));
        }

        #endregion

        #region IMetaDataDependentPossibleString メンバー

        /// <summary>
        /// 依存性を満たすか
        /// </summary>
        /// <param name="candidateRelatedValues">各値</param>
        /// <returns>結果</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Availability is passed along, and the range metadata makes the final decision.
            return _rangeMetaData.IsEnabled(candidateRelatedValues, IsAvailable());
        }

        #endregion

        #region IMetaDataDependentPossibleString メンバー

        /// <summary>
        /// 依存データのIDを取得する
        /// </summary>
        /// <returns>IDリスト</returns>
        public List<string> GetRelatedIDs()
        {
            return _rangeMetaData.GetRelatedIDs();
        }

        #endregion
    }
}
