/*
 * Exposes a configuration's simulation flag and per-device settings list, and renders the whole
 * configuration as an XML string.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.AbstructInstrument
{
    public interface IConfiguration
    {
        bool IsSimulationMode { get; }
        List<IDeviceSettings> DeviceSettingsList { get; }
        string ToXMLString();
    }
}
