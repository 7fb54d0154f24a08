/*
 * Contract that builds the list of properties for a DDK device. It uses the DDK package, the
 * device control, the device settings and the device's channels, and logs through the given
 * logger.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMPropertyFactory
    {
        List<ICMProperty> Create(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl, IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger);
    }
}
