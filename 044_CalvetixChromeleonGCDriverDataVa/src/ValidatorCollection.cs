/*
 * Runs a set of property validators over a list of property values and gathers every failure into
 * an OverallValidateResult. For each validator, GetTargetIDs picks the values whose IDs it
 * targets, keeping only the last value for each ID and time, and the validator checks that subset.
 * Validate and ValidateStandAlone run all validators, the second through their stand-alone check.
 * ValidateOnlineFlow runs only the flow-device validators. CreateMerged builds a new collection
 * rather than changing this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// Validator集合
    /// </summary>
    public class ValidatorCollection
    {
        #region メンバ
        /// <summary>
        /// The collection's own list, filled by copying the constructor argument, so later
        /// additions to the caller's list do not change this collection.
        /// </summary>
        private List<IPropertyValidator> _validatorCollection = new List<IPropertyValidator>();
        #endregion
        #region コンストラクタ
        public ValidatorCollection( List<IPropertyValidator> validatorList)
        {
            validatorList.ForEach(m => { _validatorCollection.Add(m); });
        }
        #endregion
        /// <summary>
        /// Validateを実行し、OverallValidateResult(全体Validate結果)を返す。
        /// </summary>
        /// <param name="propertyValueList"></param>
        /// <returns></returns>
        public OverallValidateResult Validate(List<IPropertyValueInternal> propertyValueList)
        {
            var overallValidateResponse = new OverallValidateResult();

            ValidateResult validateResult = null;
            var targetCollection = new List<IPropertyValueInternal>();
            foreach (var validator in _validatorCollection)
            {
                // Each validator sees only values with its target IDs, in input order.
                targetCollection = GetTargetIDs(propertyValueList, validator.GetTargetPropertyIDs());
                validateResult = validator.ValidateValues(targetCollection);

                // NG判定したものは、順にPushしていく。
                if (false == validateResult.IsOK())
                {
                    // Only failed results are kept, in validator order; passing results are
                    // discarded.
                    overallValidateResponse.AddErrorMessage( validateResult);
                }
            }

            return overallValidateResponse;
        }
        /// <summary>
        /// 物理時間以外の引数のValidate作業をする。
        /// Validate用のオーバーロードメソッドはなく、引数を内部でフィルタした結果を渡す。
        /// </summary>
        /// <param name="propertyValueList"></param>
        /// <returns></returns>
        public OverallValidateResult ValidateStandAlone(List<IPropertyValueInternal> propertyValueList)
        {
            var overallValidateResponse = new OverallValidateResult();

            ValidateResult validateResult = null;
            var targetCollection = new List<IPropertyValueInternal>();
            foreach (var validator in _validatorCollection)
            {
                targetCollection = GetTargetIDs(propertyValueList, validator.GetTargetPropertyIDs());
                // Uses the same selection as Validate, but each validator filters out timed values
                // itself.
                validateResult = validator.ValidateValuesStandAlone(targetCollection);

                // NG判定したものは、順にPushしていく。
                if (false == validateResult.IsOK())
                {
                    overallValidateResponse.AddErrorMessage(validateResult);
                }
            }

            return overallValidateResponse;
        }

        /// <summary>
        /// リアルタイムフロー装置のBase最低流量設定のValidatorだけでValidateする
        /// </summary>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        public OverallValidateResult ValidateOnlineFlow(List<IPropertyValueInternal> propertyValues)
        {
            var overallValidateResponse = new OverallValidateResult();

            ValidateResult validateResult = null;
            // Validators are chosen by their IsFlowDeviceValidator flag and then checked with the
            // normal ValidateValues, so timed values are included.
            var flowValidatorList = _validatorCollection.FindAll(one => one.IsFlowDeviceValidator()).ToList();

            //リアルタイムフローのBase最低流量設定がある場合のみValidation
            var targetCollection = new List<IPropertyValueInternal>();
            foreach (var validator in flowValidatorList)
            {
                targetCollection = GetTargetIDs(propertyValues, validator.GetTargetPropertyIDs());
                validateResult = validator.ValidateValues(targetCollection);

                // NG判定したものは、順にPushしていく。
                if (false == validateResult.IsOK())
                {
                    overallValidateResponse.AddErrorMessage(validateResult);
                }
            }

            return overallValidateResponse;
        }
        /// <summary>
        /// 物理時間のステップであるか
        /// </summary>
        /// <param name="ddkInternalValueID"></param>
        /// <returns></returns>
        private bool IsTimeStep(string ddkInternalValueID)
        {
            return (true == ddkInternalValueID.Contains("@Time"));
        }
        #region プロパティID OnlyIDではなく、時間等と併せて、突合する必要がある
        /// <summary>
        /// Selects the values whose ID is in the list. A value replaces an earlier selected one
        /// when the IDs match, both have or both lack a time, and the times are equal; the newer
        /// value moves to the end. For example, A(untimed)=1, A(t 1.0)=2, A(untimed)=3 gives A(t
        /// 1.0)=2, A(untimed)=3.
        /// </summary>
        private List<IPropertyValueInternal> GetTargetIDs(List<IPropertyValueInternal> propertyValueList, List<string> list)
        {
            var filteredCollection = new List<IPropertyValueInternal>();
            foreach (var one in propertyValueList)
            {
                //ddkPropertyIDが対象IDリストに含まれるか、
                //同じIDかつ同じ物理時間のものは後勝ちで置き換える
                if (list.Exists(oneList => one.ID == oneList))
                {
                    var sameList = filteredCollection.FirstOrDefault(oneValue =>
                    {
                        double timeinList = 0, timeCurrent = 0;
                        bool hasTimeInternalList = oneValue.TryGetTime(out timeinList);
                        bool hasTimeCurrent = one.TryGetTime(out timeCurrent);
                        // 期待値：物理時間なしと、物理時間ありと、Validateしたい。

                        bool ret = oneValue.ID == one.ID && hasTimeInternalList == hasTimeCurrent && timeinList == timeCurrent;

                        return ret;
                    });
                    if (null != sameList)
                    {
                        filteredCollection.Remove(sameList);
                    }
                    filteredCollection.Add(one);
                }
            }
            return filteredCollection;
        }
        #endregion
        /// <summary>
        /// メソッド情報作成に必要なValidator情報を、ValidatorCollectionに入れ込む
        /// </summary>
        /// <param name="validatorList">追加するValidatorList</param>
        /// <returns>マージ済みのValidatorCollection、オリジナルの状態はかえないために返す</returns>
        public ValidatorCollection CreateMerged( List<IPropertyValidator> validatorList)
        {
            // Existing validators come first, then the new ones; this instance is left unchanged.
            var validatorListMerged = new List<IPropertyValidator>();
            validatorListMerged.AddRange(_validatorCollection);
            validatorListMerged.AddRange(validatorList);

            return new ValidatorCollection( validatorListMerged);
        }
    }
}
