/*
 * Read-only settings for one device: whether it is enabled, its name, module ID, order, a
 * configuration string, a package key and the settings of its signals.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.AbstructInstrument
{
    public interface IDeviceSettings
    {
        bool Enabled { get; }
        string DeviceName { get; }
        string ModuleID { get; }
        int DeviceOrder { get; }
        string CBMConfiguration { get; }
        string PackageKey { get; }
        List<ISignalSettings> SignalSettingsList { get; }
    }
}
