/*
 * Declares a factory that derives an aux channel property name from device settings, signal
 * settings and resources keyed by property category.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using System.Collections.Generic;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IAuxChannelPropertyNameFactory
    {
        string Create(IDeviceSettings deviceSettings, ISignalSettings signalSettings,
            Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap);
    }
}
