/*
 * Searches a configuration's device list for chromatogram and spectrum signal settings, either
 * gathering all of them or finding one by module and signal ID. Both public methods walk
 * DeviceSettingsList in its own order. They skip null entries and devices whose Enabled flag is
 * false, then read each remaining device's GetSignalSettingsList result.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    public class ConfigSearchService
    {
        /// <summary>
        /// Results keep device-list order, then each device's signal order; the signal's own
        /// Enabled flag is not checked, and an empty list comes back when nothing matches.
        /// </summary>
        public List<ISignalSettings> GetAllChromSpectrumSettingsOrdered(IConfiguration config)
        {
            List<ISignalSettings> ccSignalSettingsList = new List<ISignalSettings>();

            foreach ( IDeviceSettings deviceSettings in config.DeviceSettingsList )
            {
                if ( deviceSettings == null || !deviceSettings.Enabled )
                {
                    continue;
                }

                List<ISignalSettings> signalSettingsList = deviceSettings.GetSignalSettingsList();

                foreach ( ISignalSettings signalSettings in signalSettingsList )
                {
                    if ( signalSettings.Type == SignalType.Chromatogram || signalSettings.Type == SignalType.Spectrum )
                    {
                        ccSignalSettingsList.Add(signalSettings);
                    }
                }
            }

            return ccSignalSettingsList;
        }

        /// <summary>
        /// Returns the first match in device-list order, so a duplicate pair on a later device is
        /// never reached; null means no enabled device holds one.
        /// </summary>
        public ISignalSettings FindChromSpectrumSignalSettings(IConfiguration config, string moduleID, string signalID)
        {
            foreach ( IDeviceSettings deviceSettings in config.DeviceSettingsList )
            {
                if ( deviceSettings == null || !deviceSettings.Enabled )
                {
                    continue;
                }

                ISignalSettings signalSettings = FindChromSpectrumSignalSettings(deviceSettings, moduleID, signalID);
                
                if ( signalSettings != null )
                {
                    return signalSettings;
                }
            }

            return null;
        }

        private ISignalSettings FindChromSpectrumSignalSettings(IDeviceSettings deviceSettings, string moduleID, string signalID)
        {
            foreach ( ISignalSettings signalSettings in deviceSettings.GetSignalSettingsList() )
            {
                // Compares against the signal's own ModuleID, not the device's ModuleID.
                if ( signalID == signalSettings.SignalID && signalSettings.ModuleID == moduleID )
                {
                    if ( signalSettings.Type == SignalType.Chromatogram || signalSettings.Type == SignalType.Spectrum )
                    {
                        return signalSettings;
                    }
                }
            }

            return null;
        }
    }
}
