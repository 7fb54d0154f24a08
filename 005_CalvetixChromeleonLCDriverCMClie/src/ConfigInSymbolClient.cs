/*
 * Wraps a device symbol's additional information so callers can build device settings from its
 * embedded configuration XML through a supplied factory, or read its package key.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System.Xml.Linq;
using SymbolAdditionalInfo = Calvetix.ChromeleonGCDriver.Infrastructure.SymbolAdditionalInfo;

namespace Calvetix.ChromeleonLCDriver.CMClientInfrastructure
{
    public class ConfigInSymbolClient
    {
        SymbolAdditionalInfo _additionalInfo;
        
        public ConfigInSymbolClient(ISymbol deviceSymbol)
        {
            var additionalInformation = deviceSymbol.GetAdditionalInformation();
            // Built once here, and both methods below read from this wrapper.
            _additionalInfo = new SymbolAdditionalInfo(additionalInformation);
        }

        public IDeviceSettings GetDeviceSettings(IDeviceSettingsFactory factory)
        {
            // XElement.Parse throws on empty or malformed XML, so a symbol without valid
            // configuration fails before the factory is called.
            var settingsXml = XElement.Parse(_additionalInfo.GetConfigXML());
            return factory.CreateOne(settingsXml);
        }
        public string GetPackageKey()
        {
            return _additionalInfo.GetPackageKey();
        }
    }
}
