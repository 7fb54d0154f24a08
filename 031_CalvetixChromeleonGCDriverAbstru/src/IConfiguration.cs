/*
 * Declares a read-only view of an instrument configuration and a subtype that adds update methods.
 * Code that must change a configuration, such as AutoConfigResponse.UpdateConfigData, casts to
 * IConfigurationUpdatable and skips any configuration that does not implement it.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    public interface IConfiguration
    {
        bool IsSimulationMode { get; }
        string DeviceName { get; }
        string PackageKey { get; }
        string ConnectionType { get; }
        string ConnectionInfo { get; }
        bool IsDefault { get; }
        
        List<IDeviceSettings> DeviceSettingsList { get; }
        
        string ToXMLString();
        
        bool TryCreateChanged(string configXML, out IConfiguration created);

        IDeviceSettingsFactory GetDeviceSettingsFactory();

        SequenceProcessInfo GetSequenceProcessInfo();

        string DriverName { get; }
    }
    
    public interface IConfigurationUpdatable : IConfiguration
    {
        void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList);
        void UpdateConnectionInfo(string connectionType, string connectionInfo);
        void UpdateGeneral(bool isSimulationMode, string deviceName);
    }


}
