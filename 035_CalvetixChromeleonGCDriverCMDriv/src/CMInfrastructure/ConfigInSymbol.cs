/*
 * Stores a device's settings as additional information on its symbol: the settings' XElement text
 * is paired with a package key and written as XML. The device passed in must also be an ISymbol,
 * or the cast throws.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMInfrastructure
{
    public class ConfigInSymbol
    {
        private readonly IDevice _device;

        public ConfigInSymbol(IDevice device)
        {
            _device = device;
        }

        public void StoreDeviceConfig(string packageKey, IDeviceSettings deviceSettings)
        {
            var addInfo = new SymbolAdditionalInfo(deviceSettings.ToXElement().ToString(), packageKey);
            ((ISymbol)_device).StoreAdditionalInformation(addInfo.ToXML());
        }
    }
}
