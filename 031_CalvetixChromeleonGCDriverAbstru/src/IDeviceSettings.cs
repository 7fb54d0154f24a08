/*
 * Describes one device's settings: its identity, order, model, signal list and XML form.
 * IDeviceSettingsCombined marks settings that hold sub-settings, and AutoConfigResponse uses their
 * count to advance the device order for the next entry.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    public interface IDeviceSettings
    {
        //Basic Information
        bool Enabled { get; }
        string DeviceName { get; set; }
        string ModuleID { get; }
        string UnitID { get; }
        int DeviceOrder { get; }
        
        string ModelName { get; set; }
        string CBMConfiguration { get; set; }
        
        List<ISignalSettings> SignalSettingsList { get; set; }

        XElement ToXElement();
        
        bool TryCreateChanged(XElement device, out IDeviceSettings created);
    }

    public interface IDeviceSettingsCombined : IDeviceSettings
    {
        List<IDeviceSettings> GetSubDeviceSettings();
    }
}
