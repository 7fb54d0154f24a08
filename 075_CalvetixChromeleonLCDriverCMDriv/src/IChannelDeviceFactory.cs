/*
 * Declares a factory that creates a device's trace channels under a parent DDK device, using
 * instrument name and package key, plus a memory release call.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IChannelDeviceFactory
    {
        List<ICMChannel> Create(IDDK ddk, string instrumentName,IDevice parentDevice,string packageKey, IDeviceSettings deviceSettings, IDeviceControl control);

        void ReleaseMemory();
    }
}
