/*
 * Converts generic signal settings into SignalSettings and renames each one from its signal ID.
 * The name uses a device prefix built from the device name with spaces removed, falling back to
 * "Device_" when the name is empty.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// Convert instances of ISignalSettings for common devices to SignalSettings.
    /// </summary>
    public class DefaultConverterSignalSettings : IConverterSignalSettings
    {
        private string _devicePrefix;

        private readonly string CHANNEL_PREFIX = "Signal";

        private readonly string REF_CH_PREFIX = "Reference";

        private readonly string SPECTRUM_CH_PREFIX = "Spectrum";

        public DefaultConverterSignalSettings()
        {
            _devicePrefix = "Device_";
        }

        public DefaultConverterSignalSettings(string deviceName, int deviceOrder)
        {
            // For example, "UV Detector" gives the prefix "UVDetector_", and null or "" gives
            // "Device_".
            _devicePrefix = (!string.IsNullOrEmpty(deviceName)) ? Sanitize(deviceName) + "_" : "Device_";
        }

        private string Sanitize(string deviceName)
        {
            return deviceName.Replace(" ", "");
        }

        public List<SignalSettings> Convert(List<ISignalSettings> signals, string moduleID, int unitOrder)
        {
            List<SignalSettings> list = new List<SignalSettings>();
            // A null input gives an empty list rather than null.
            if (signals == null)
            {
                return list;
            }

            foreach (ISignalSettings sig in signals)
            {
                SignalSettings ss = SignalSettings.ConvetToSignalSettings(sig);
                ss.Name = GetSignalName(ss.SignalID);
                ss.ModuleID = moduleID;
                list.Add(ss);
            }

            return list;
        }

        public IConverterSignalSettings CreateChanged(string deviceName, int deviceOrder)
        {
            return new DefaultConverterSignalSettings(deviceName, deviceOrder);
        }

        /// <summary>
        /// The checks run in order. "Signal1" becomes "UVDetector_1", replacing every occurrence of
        /// "Signal". "Reference2" becomes "UVDetector_Reference", dropping the suffix. An ID
        /// matching none of the three keeps its original text.
        /// </summary>
        private string GetSignalName(string signalID)
        {
            if (signalID.Contains(CHANNEL_PREFIX))
            {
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

            return signalID;
        }
    }
}
