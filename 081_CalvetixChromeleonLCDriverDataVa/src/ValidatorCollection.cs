/*
 * Runs a fixed set of validators over a list of property values. For each validator, it picks the
 * values whose IDs the validator targets and keeps only the failing results. The three entry
 * points differ in which validator method is called and in which validators take part.
 * CreateMerged builds an extended collection and leaves the existing one as it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// バリデーターのコレクション
    /// </summary>
    public class ValidatorCollection
    {
        private List<IPropertyValidator> _validatorCollection = new List<IPropertyValidator>();

        public ValidatorCollection(List<IPropertyValidator> validatorList)
        {
            // The caller's list is copied element by element, so adding to that list later does
            // not change this collection.
            validatorList.ForEach(delegate(IPropertyValidator m) { _validatorCollection.Add(m); });
        }
        /// <summary>
        /// バリデーションはすべてこちら経由で行う
        /// </summary>
        public OverallValidateResult Validate(List<IPropertyValueInternal> propertyValueList)
        {
            OverallValidateResult overallValidateResult = new OverallValidateResult();
            ValidateResult validateError = null;
            foreach (IPropertyValidator validatorCpmponents in _validatorCollection)
            {
                // Each validator sees only values carrying one of its target IDs, in input order,
                // with repeats collapsed by GetTargetIDs.
                List<IPropertyValueInternal> targetIDs = this.GetTargetIDs(propertyValueList, validatorCpmponents.GetTargetPropertyIDs());
                validateError = validatorCpmponents.ValidateValues(targetIDs);
                // Passing results are dropped, so an empty OverallValidateResult means every
                // validator passed.
                if (!validateError.IsOK())
                {
                    overallValidateResult.AddErrorMessage(validateError);
                }
            }
            return overallValidateResult;
        }

        public OverallValidateResult ValidateStandAlone(List<IPropertyValueInternal> propertyValueList)
        {
            OverallValidateResult overallValidateResult = new OverallValidateResult();
            ValidateResult validateError = null;
            foreach (IPropertyValidator validatorCpmponents in _validatorCollection)
            {
                List<IPropertyValueInternal> targetIDs = this.GetTargetIDs(propertyValueList, validatorCpmponents.GetTargetPropertyIDs());
                validateError = validatorCpmponents.ValidateValuesStandAlone(targetIDs);
                if (!validateError.IsOK())
                {
                    overallValidateResult.AddErrorMessage(validateError);
                }
            }
            return overallValidateResult;
        }

        public OverallValidateResult ValidateOnlineFlow(List<IPropertyValueInternal> propertyValues)
        {
            OverallValidateResult overallValidateResult = new OverallValidateResult();
            ValidateResult validateError = null;
            // Validators that are not flow-device validators are skipped here.
            foreach (IPropertyValidator validatorCpmponents in _validatorCollection.FindAll(one => one.IsFlowDeviceValidator()).ToList())
            {
                List<IPropertyValueInternal> targetIDs = this.GetTargetIDs(propertyValues, validatorCpmponents.GetTargetPropertyIDs());
                validateError = validatorCpmponents.ValidateValues(targetIDs);
                if (!validateError.IsOK())
                {
                    overallValidateResult.AddErrorMessage(validateError);
                }
            }
            return overallValidateResult;
        }

        private bool IsTimeStep(string ddkInternalValueID)
        {
            return ddkInternalValueID.Contains("@Time");
        }

        private List<IPropertyValueInternal> GetTargetIDs(List<IPropertyValueInternal> propertyValueList, List<string> list)
        {
            List<IPropertyValueInternal> collection = new List<IPropertyValueInternal>();
            foreach (IPropertyValueInternal one in propertyValueList)
            {
                double timeinList;
                double timeCurrent;
                // A value is kept only if its ID appears in the validator's target list.
                if (list.Exists(delegate(string oneList) { return one.ID == oneList; }))
                {
                    // An earlier kept value with the same ID, the same time availability and an
                    // equal time output is removed before the new one is added. For example, A at
                    // time 1, A at time 1, A at time 2 leaves the second A at 1, followed by A at
                    // 2.
                    IPropertyValueInternal oldOne = collection.FirstOrDefault(oneValue => (oneValue.ID == one.ID && oneValue.TryGetTime(out timeinList) == one.TryGetTime(out timeCurrent) && timeinList == timeCurrent));
                    if (oldOne != null)
                    {
                        collection.Remove(oldOne);
                    }
                    collection.Add(one);
                }
            }
            return collection;
        }

        /// <summary>
        /// ICustomValidatorFactory の Create から呼ばれることを想定しているので、
        /// ValidatorCollection の持っているバリデーターには手を加えない
        /// </summary>
        public ValidatorCollection CreateMerged(List<IPropertyValidator> validatorList)
        {
            // Existing validators come first and the new ones after, so validation reports errors
            // in that order.
            List<IPropertyValidator> collection = new List<IPropertyValidator>();
            collection.AddRange(_validatorCollection);
            collection.AddRange(validatorList);
            return new ValidatorCollection(collection);
        }
    }
}
