/*
 * Checks that two double properties, the first ID as the lower value and the second as the upper,
 * are not reversed. Values equal within the epsilon pass, and any input that does not fit the
 * two-value shape passes or is reported as invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.PDA.CustomValidators.Resources;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    public class RangeValidator : IPropertyValidator
    {
        private BaseValidator _base;
        /// <summary>
        /// With the default double.Epsilon, only an exact difference of 0 counts as equal.
        /// </summary>
        private double _epsilon = double.Epsilon;

        //--------------------------------------------------------------------------

        public RangeValidator(ModuleUniqueID deviceUID, string id, List<string> ddkIDs, double epsilon = double.Epsilon)
        {
            _base = new BaseValidator(deviceUID, id, ddkIDs);
            _epsilon = epsilon;
        }

        //--------------------------------------------------------------------------

        #region IPropertyValidator メンバ

        public string ValidatorID
        {
            get { return _base.ValidatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            var res = new List<string>();
            _base.GetTargetPropertyIDs().ForEach(m => { res.Add(m); });

            return res;
        }

        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            // A collection that does not have exactly two entries passes without a check.
            if ( targetCollection == null ||
                targetCollection.Count != 2)
            {
                return new ValidateResult();
            }

            var targetIDs = GetTargetPropertyIDs();
            // The list is shorter than two if the configured IDs were not two, or if some were
            // null or empty.
            if ( targetIDs == null ||
                targetIDs.Count != 2)
            {
                return new ValidateResult();
            }

            var lowerValue = targetCollection.FirstOrDefault(m => m.ID == targetIDs[0]) as PropertyValue<double>;
            var upperValue = targetCollection.FirstOrDefault(m => m.ID == targetIDs[1]) as PropertyValue<double>;

            if ( lowerValue == null || upperValue == null )
            {
                // A missing value, or one that is not a double, is reported against the upper ID.
                return new ValidateResult(targetIDs[1], "Invalid value");
            }

            // For example, with epsilon 0.001, lower 200.0005 and upper 200 differ by 0.0005 and
            // pass.
            if ( Math.Abs(upperValue.Value - lowerValue.Value) < _epsilon )
            {
                return new ValidateResult();
            }

            // For example, lower 400 and upper 300 give the range error on the upper property.
            if ( upperValue.Value < lowerValue.Value )
            {
                // 逆転
                return new ValidateResult(upperValue.ID, ValidateMessage.ValidateError_RangeError);
            }

            return new ValidateResult();
        }

        #endregion
    }
}
