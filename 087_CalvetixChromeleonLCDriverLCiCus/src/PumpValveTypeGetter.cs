/*
 * Reads a pump module's valve model. It creates a configuration interface for the module, loads
 * the module's configuration into it, and reads the string resource "Valve_Model" from its
 * "config" resources. Each step that fails, whether a missing interface, a missing resource or a
 * value that is not a string, gives an empty string instead of an exception.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class PumpValveTypeGetter
    {
        private UCCreator _creator;
        public PumpValveTypeGetter(UCCreator creator)
        {
            _creator = creator;
        }


        public string GetValveType(IDeviceSettings config)
        {
            // LC-2010のときはポンプモジュールとポンプモジュールの間に
            // 見えっぱなしのMCPU2が入る。ややこしい
            IUCConfigIFBase iff = _creator.CreateConfigIF(config.ModuleID) as IUCConfigIFBase;
            if (null == iff) { return string.Empty; }
            // The configuration must be applied before resources are queried, since the resource
            // values are read from the interface this call has just set up.
            iff.SetConfigSettings(config.CBMConfiguration);
            IUCResourcesProvider provider = iff as IUCResourcesProvider;
            if (null == provider) { return string.Empty; }
            IUCResources resources;
            provider.GetResourceInterface("config", out resources);
            if (null == resources) { return string.Empty; }
            IUCKeyValue returnValue;
            EResourceResult result = resources.GetResourceProperty("Valve_Model", out returnValue).ResourceResult;
            // Any result other than OK, including a missing property, gives an empty string.
            if (EResourceResult.OK != result) { return string.Empty; }
            IUCKeyValueString asString = returnValue as IUCKeyValueString;
            if (null != asString) { return asString.Value; }

            return string.Empty;
        }

    }
}
