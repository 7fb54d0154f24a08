/*
 * Checks that the Response value has the number of decimal places set by the "TimeConstant"
 * formatting of the "method" resource. That digit count is read once in the constructor from the
 * process interface. If any step of that lookup yields nothing, the digit check is skipped and
 * only the presence of a double Response value is checked.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    public class ResponseValidator : IPropertyValidator
    {
        private BaseValidator _base;
        /// <summary>
        /// Null means the digit check is skipped.
        /// </summary>
        private int? _formatDigit = null;

        //--------------------------------------------------------------------------

        public ResponseValidator(ModuleUniqueID deviceUID, IUCProcessIFBase processIF)
        {
            // The validator ID is fixed to "Response", and the only target is the prefixed
            // Response property.
            _base = new BaseValidator(deviceUID, "Response", new List<string>() { PropertyItemValidator.Response });

            // Response の時間定数プロパティを引いてくる
            // プロパティがない場合は _formatDigit に null を入れる
            _formatDigit = GetFormatDigit(processIF);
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
            // A collection that does not have exactly one entry passes without a check.
            if ( targetCollection == null ||
                targetCollection.Count != 1 )
            {
                return new ValidateResult();
            }

            var targetIDs = GetTargetPropertyIDs();
            if ( targetIDs == null ||
                targetIDs.Count != 1 )
            {
                return new ValidateResult();
            }

            var targetValue = targetCollection.FirstOrDefault(m => m.ID == targetIDs[0]) as PropertyValue<double>;

            if ( targetValue == null )
            {
                // A missing value, or one that is not a double, is reported as invalid.
                return new ValidateResult(targetIDs[0], "Invalid value");
            }

            if ( _formatDigit == null )
            {
                return new ValidateResult();
            }

            int decimalPlaces = ChangeIDValidator.GetPrecision(targetValue);

            // Any difference, with more or fewer places, is reported with the too-many-digits
            // message. For example, with a digit count of 1, a value with 2 places is rejected.
            if ( decimalPlaces != _formatDigit )
            {
                return new ValidateResult(targetValue.ID, ChangeIDValidator.GetHasTooManyDigitsMessage());
            }
            return new ValidateResult();
        }

        #endregion

        //--------------------------------------------------------------------------

        private int? GetFormatDigit(IUCProcessIFBase processIF)
        {
            // A process interface that does not provide resources means no digit check.
            IUCResourcesProvider resProvider = processIF as IUCResourcesProvider;
            if ( resProvider == null )
            {
                return null;
            }

            IUCResources method;
            // The out value may be null or of another type, and the "as" cast below turns either
            // case into null.
            resProvider.GetResourceInterface("method", out method);

            var resourceDesc = method as IUCResourceDescriptions;
            if ( resourceDesc == null )
            {
                return null;
            }

            var desc = resourceDesc.GetResourceDescription("TimeConstant") as IUCKeyIdentificationFormatting;
            if ( desc == null )
            {
                return null;
            }

            // Integer formatting means the value must have 0 decimal places.
            if ( desc as IUCKeyIdentificationFormattingInt != null )
            {
                return 0;
            }

            var doubleFormat = desc as IUCKeyIdentificationFormattingDouble;
            if ( doubleFormat == null )
            {
                // Formatting that is neither integer nor double also gives 0 places.
                return 0;
            }

            return doubleFormat.DecimalPlaces;
        }
    }
}
