/*
 * Adds an analog-input acquisition on/off validator for SYSCON only when the module configuration
 * reports OptionalADInstalled as true. It creates a config interface from the package key and
 * module ID, loads the device's CBM configuration into it, and reads that bool from the "config"
 * resource interface. Each lookup step can fail through a null result, a wrong type or a non-OK
 * result. On any such failure the method returns the empty list instead of throwing. The config
 * settings must be applied before the resources are read, so that the value reflects this device's
 * configuration.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class SysconCustomValidatorFactory : ICustomValidatorFactory
    {
        private string _packageKey = string.Empty;

        public SysconCustomValidatorFactory(string packageKey)
        {
            _packageKey = packageKey;
        }

        public string GetUnitID()
        {
            return "SYSCON";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            List<IPropertyValidator> validators = new List<IPropertyValidator>();

            // config取得
            UCCreator ucCreator = new UCCreator(_packageKey);
            // The as cast gives null rather than an exception when the created object is not a
            // config interface.
            IUCConfigIFBase configIF = ucCreator.CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFBase;
            if (configIF == null)
            {
                return validators;
            }

            // config設定
            configIF.SetConfigSettings(deviceSettings.CBMConfiguration);

            // リソース取得
            IUCResourcesProvider resourceProvider = configIF as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return validators;
            }

            // リソースインターフェース取得
            IUCResources resources;
            // The resource interface is requested by the fixed name "config".
            resourceProvider.GetResourceInterface("config", out resources);
            if (resources == null)
            {
                return validators;
            }

            // 取得
            IUCKeyValue value;
            // Only an OK result is accepted; any other EResourceResult leaves the list empty.
            EResourceResult result = resources.GetResourceProperty("OptionalADInstalled", out value).ResourceResult;
            if (result != EResourceResult.OK)
            {
                return validators;
            }

            // A value of any non-bool key-value type is treated as absent.
            IUCKeyValueBool valueBool = value as IUCKeyValueBool;
            if (valueBool == null)
            {
                return validators;
            }

            // A false value returns an empty list, the same as a failed lookup.
            if (valueBool.Value)
            {
                validators.Add(new OneChAcqOnOffValidator(deviceSettings, "ADAcqOnOffValidator", "AnalogInput.DataAcquisition"));
            }

            return validators;
        }

    }
}
