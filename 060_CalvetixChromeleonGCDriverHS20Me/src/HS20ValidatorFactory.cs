/*
 * Creates the validator collection used for DDK-side method validation. CreateDDKValidator asks
 * its HS20CustomValidatorFactory for the sampler-specific validators and copies them into a new
 * list. It then wraps that list in a ValidatorCollection. No other validators are added, so the
 * result holds only the custom ones.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonGCDriver.HS20CustomValidators;

namespace Calvetix.ChromeleonGCDriver.HS20MethodOperator
{
    public class HS20ValidatorFactory : IValidatorFactory
    {
        //***********************************
        //*private fields
        //***********************************
        string _packageKey = String.Empty;
        /// <summary>
        /// Created once with this factory and reused on every CreateDDKValidator call. It keeps no
        /// per-call state, so sharing it is harmless.
        /// </summary>
        HS20CustomValidatorFactory _customValidatorFactories = new HS20CustomValidatorFactory();
        //***********************************
        //*public methods
        //***********************************
        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyValidator> validators = new List<IPropertyValidator>();

            #region 独自仕様のValidatorを生成
            List<IPropertyValidator> customValidators = _customValidatorFactories.Create(deviceSettings, idsForSymbolStep, processIF);
            // AddRange copies the references into this method's own list.
            validators.AddRange(customValidators);
            #endregion

            ValidatorCollection CombinedValidator = new ValidatorCollection(validators);

            return CombinedValidator;
        }

    }
}
