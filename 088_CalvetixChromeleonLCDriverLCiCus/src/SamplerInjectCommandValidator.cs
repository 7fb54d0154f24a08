/*
 * Rejects the sampler's inject command only in stand-alone validation; normal validation always
 * passes.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// An inject command is allowed in a program run by the data system, but not in one saved
    /// for stand-alone (offline) use.
    /// </summary>
    public class SamplerInjectCommandValidator : IPropertyValidator
    {
        private const string INJECT_DDK_NAME = "Inject";
        private string _ddkInjectCommandID = string.Empty;

        public SamplerInjectCommandValidator(ModuleUniqueID deviceUID)
        {
            _ddkInjectCommandID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, INJECT_DDK_NAME, true);
        }

        /// <summary>
        /// The ValidatorID is the fixed name Inject, not a value passed in, so every instance
        /// reports the same ID.
        /// </summary>
        public string ValidatorID { get { return INJECT_DDK_NAME; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _ddkInjectCommandID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // Any collection, even one with inject entries, passes here.
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Presence alone decides: one inject entry at any time and with any value fails the
            // whole program.
            if (targetCollection.Exists(one => one.ID == _ddkInjectCommandID))
            {
                return new ValidateResult(INJECT_DDK_NAME, ValidateMessage.ValidateMessage_InjectOnStandAlone, false);
            }
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator() { return false; }
    }
}
