/*
 * Turns interface-level signal settings into concrete SignalSettings, renaming each signal after
 * the device and stamping the module ID on it. The device prefix is fixed at construction and is
 * "Device_" when no name is given. CreateChanged returns a fresh converter for another device
 * rather than altering this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class ConverterSignalSettings : IConverterSignalSettings
    {
        string _devicePrefix;

        readonly string CHANNEL_PREFIX = "Signal";
        readonly string REF_CH_PREFIX = "Reference";
        readonly string SPECTRUM_CH_PREFIX = "Spectrum";

        public ConverterSignalSettings()
        {
            _devicePrefix = "Device_";
        }

        public ConverterSignalSettings(string deviceName)
        {
            _devicePrefix = (!string.IsNullOrEmpty(deviceName)) ? deviceName + "_" : "Device_";
        }
        
        /// <summary>
        /// シグナル情報インタフェースからシグナル設定への変換を行います。
        /// </summary>
        public List<SignalSettings> Convert(List<ISignalSettings> signals, string moduleID)
        {
            List<SignalSettings> settingsList = new List<SignalSettings>();
            
            // A null input gives an empty list, never null.
            if( signals == null )
            {
                return settingsList;
            }

            foreach (ISignalSettings setting in signals)
            {
                // Any Name and ModuleID carried by the source are overwritten right after
                // conversion.
                SignalSettings sigSetting = SignalSettings.ConvetToSignalSettings(setting);
                sigSetting.Name = GetSignalName(sigSetting.SignalID);
                sigSetting.ModuleID = moduleID;
                settingsList.Add(sigSetting);
            }
            return settingsList;
        }

        public IConverterSignalSettings CreateChanged(string deviceName)
        {
            return new ConverterSignalSettings(deviceName);
        }

        /// <summary>
        /// The checks run in this order, so an ID containing "Signal" takes the first branch even
        /// if it also contains "Reference" or "Spectrum". With device "GC", "Signal2" becomes
        /// "GC_2" and "Reference1" becomes "GC_Reference", which drops the suffix. An ID that
        /// matches none of the prefixes is returned unchanged.
        /// </summary>
        private string GetSignalName(string signalID)
        {
            if (signalID.Contains(CHANNEL_PREFIX))
            {
                // Replace swaps every occurrence of "Signal" in the ID, not just a leading one.
                return signalID.Replace(CHANNEL_PREFIX, _devicePrefix);
            }
            else if (signalID.Contains(REF_CH_PREFIX))
            {
                return _devicePrefix + REF_CH_PREFIX;
            }
            else if (signalID.Contains(SPECTRUM_CH_PREFIX))
            {
                return _devicePrefix + SPECTRUM_CH_PREFIX;
            }
            else
            {
                return signalID;
            }
        }
    }
}
