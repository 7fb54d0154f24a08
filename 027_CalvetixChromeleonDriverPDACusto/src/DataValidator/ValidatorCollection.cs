using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// Validator集合
    /// </summary>
    public class ValidatorCollection
    {
        private List<IPropertyValidator> _validatorCollection = new List<IPropertyValidator>();

        public ValidatorCollection(List<IPropertyValidator> validatorList)
        {
            _validatorCollection.AddRange(validatorList);
        }

        /// <summary>
        /// Validateを実行し、OverallValidateResult(全体Validate結果)を返す。
        /// Each validator sees only the values whose IDs it targets.
        /// </summary>
        public OverallValidateResult Validate(List<IPropertyValue> propertyValueList)
        {
            var overallValidateResponse = new OverallValidateResult();
            foreach (var validator in _validatorCollection)
            {
                var validateResult = validator.ValidateValues(GetTargetValues(propertyValueList, validator.GetTargetPropertyIDs()));

                // NG判定したものは、順にPushしていく。
                if (false == validateResult.IsOK())
                {
                    overallValidateResponse.AddErrorMessage(validateResult);
                }
            }
            return overallValidateResponse;
        }

        /// <summary>
        /// Keeps the values whose ID is targeted; a later value with the same ID and the same time
        /// (or the same lack of one) replaces the earlier one.
        /// </summary>
        private static List<IPropertyValue> GetTargetValues(List<IPropertyValue> propertyValueList, List<string> ids)
        {
            var filteredCollection = new List<IPropertyValue>();
            foreach (var one in propertyValueList.Where(value => ids.Contains(value.ID)))
            {
                double time;
                bool hasTime = one.TryGetTime(out time);
                filteredCollection.RemoveAll(other =>
                {
                    double otherTime;
                    bool otherHasTime = other.TryGetTime(out otherTime);
                    return other.ID == one.ID && otherHasTime == hasTime && otherTime == time;
                });
                filteredCollection.Add(one);
            }
            return filteredCollection;
        }
    }
}
