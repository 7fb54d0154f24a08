/*
 * Rejects the device's Inject command in stand-alone validation, while the normal validation path
 * accepts everything. The constructor builds the command's full ID once, and that single ID is the
 * validator's only target.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.HS20CustomValidators.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20CustomValidators
{
    public class SamplerInjectCommandValidator : IPropertyValidator
    {
        private string INJECT_DDK_NAME = "Inject";
        /// <summary>
        /// Built in the constructor from the device's unit ID and order, then compared exactly
        /// against incoming IDs.
        /// </summary>
        private string _ddkInjectCommandID = string.Empty;

        public SamplerInjectCommandValidator(ModuleUniqueID deviceUID)
        {
            _ddkInjectCommandID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, INJECT_DDK_NAME, true);
        }

        #region IPropertyValidator メンバ

        /// <summary>
        /// Fixed to the command name rather than taken from the constructor, unlike the other
        /// validators here.
        /// </summary>
        public string ValidatorID
        {
            get
            {
                return INJECT_DDK_NAME;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // A new list on each call, so changes made by a caller do not reach this validator.
            List<string> result = new List<string>();
            result.Add(_ddkInjectCommandID);

            return result;
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            return new ValidateResult();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Injectが選択されているならエラー。
            if (targetCollection.Exists(one => one.ID == _ddkInjectCommandID))
            {
                return new ValidateResult(INJECT_DDK_NAME, ValidateMessage.ValidateMessage_InjectOnStandAlone, false);
            }

            return new ValidateResult();
        }

        public bool IsFlowDeviceValidator()
        {
            //Flow系のデバイスのみに実装するインタフェースであるため、ここには来ない。
            return false;
        }

        #endregion
    }
}
