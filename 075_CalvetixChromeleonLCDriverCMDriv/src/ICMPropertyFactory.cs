/*
 * Declares a factory that builds a device's ICMProperty list from the DDK, its DDK device, device
 * control, settings, channel list and logger, with a separate call to release memory it holds.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ICMPropertyFactory
    {
        List<ICMProperty> Create(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger);

        void ReleaseMemory();
    }
}
