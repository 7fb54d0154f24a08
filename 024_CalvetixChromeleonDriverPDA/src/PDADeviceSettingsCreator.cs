/*
 * Builds the default DeviceSettings for the "PDA" module of a given package. Identity, unit, type,
 * model, config and signal list come from DeviceSettingsHelper, and the device name comes from a
 * resource string. Each signal gets a display name derived from its ID before the list is handed
 * to the DeviceSettings constructor.
 */
using System;
using System.Collections.Generic;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Properties;

namespace Calvetix.ChromeleonDriver.PDA
{
    class PDADeviceSettingsCreator
    {
        private static readonly string _moduleID = "PDA";
        private string _packageKey = null;

        private static readonly string _2dChannelPrefix = "Signal";
        private static readonly string _PDAPrefix = "PDA_";
        private static readonly string _refChannelPrefix = "Reference";
        private static readonly string _spectrumChannelPrefix = "Spectrum";

        /// <summary>
        /// With no access modifier this constructor is private, so callers must supply a package
        /// key.
        /// </summary>
        PDADeviceSettingsCreator()
        {

        }

        public PDADeviceSettingsCreator(string packageKey)
        {
            _packageKey = packageKey;
        }

        public DeviceSettings Create()
        {
            var helper = new DeviceSettingsHelper(_packageKey, _moduleID);

            List<SignalSettings> signalList = this.ConvertSignalSettings(helper.Signals);

            String deviceName = Resources.DefaultDeviceName;

            DeviceSettings deviceSettings =  new DeviceSettings(
                _packageKey,
                deviceName,
                helper.ID,
                helper.Unit, 
                helper.Type,
                helper.Model,
                helper.Config,
                signalList,
                null);
            return deviceSettings;

        }

        /// <summary>
        /// Convert the signal settings to SignalSettings instances with display names.
        /// </summary>
        /// <param name="signals"></param>
        /// <returns></returns>
        private List<SignalSettings> ConvertSignalSettings(List<ISignalSettings> signals)
        {
            List<SignalSettings> settings = new List<SignalSettings>();
            foreach (ISignalSettings signal in signals)
            {
                SignalSettings signalSettings = SignalSettings.ConvetToSignalSettings(signal);
                // The tests run in this order with case-sensitive Contains, so an ID holding both
                // "Signal" and "Reference" takes the first rule; Replace swaps every occurrence,
                // e.g. "Signal1" becomes "PDA_1".
                if(signalSettings.SignalID.Contains(_2dChannelPrefix))
                {
                    signalSettings.Name = signalSettings.SignalID.Replace(_2dChannelPrefix, _PDAPrefix);
                }
                else if(signalSettings.SignalID.Contains(_refChannelPrefix))
                {
                    // Every ID containing "Reference" gets this same fixed name, and the Spectrum
                    // branch works the same way, so two such signals would share a name.
                    signalSettings.Name = _PDAPrefix + _refChannelPrefix;
                }
                else if (signalSettings.SignalID.Contains(_spectrumChannelPrefix))
                {
                    signalSettings.Name = _PDAPrefix + _spectrumChannelPrefix;
                }
                else
                {
                    // IDs matching no prefix keep their ID as the name.
                    signalSettings.Name = signalSettings.SignalID;
                }
                settings.Add(signalSettings);
            }
            return settings;
        }

    }
}
