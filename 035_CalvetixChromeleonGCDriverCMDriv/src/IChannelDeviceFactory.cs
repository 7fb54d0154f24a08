/*
 * Contract that creates the channels of an instrument under a parent DDK device. It uses the
 * package key, device settings and device control.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface IChannelDeviceFactory
    {
        List<ICMChannel> Create(IDDK ddk, string instrumentName, IDevice parentDevice, string packageKey, IDeviceSettings deviceSettings, DeviceControl.IDeviceControl control);
    }
}
