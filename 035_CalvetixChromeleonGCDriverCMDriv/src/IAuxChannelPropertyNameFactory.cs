/*
 * Contract for producing a property name from a device's settings and one signal's settings.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface IAuxChannelPropertyNameFactory
    {
        string Create(IDeviceSettings deviceSettings, ISignalSettings signalSettings);
    }
}
