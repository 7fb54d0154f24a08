/*
 * Declares a factory for DDK inject handlers and vial position converters.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IInjectHandlingInfoFactory
    {
        IInjectHandler CreateDDKInjectHandler(IDDK ddk, IDevice device, IUCInjectorInfo injectorInfo,
            string packageKey, IDeviceSettings deviceSettings);

        /// <summary>
        /// The converter can be built from device settings and a package key, or from a
        /// configuration and an injector ID.
        /// </summary>
        IVialPositionConverter CreatePositionNameConverter(IDeviceSettings deviceSettings, string packageKey);
        IVialPositionConverter CreatePositionNameConverter(IConfiguration configuration, string ucInjectorID);
    }
}
