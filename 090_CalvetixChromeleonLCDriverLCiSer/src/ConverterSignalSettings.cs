/*
 * Renames converted signal settings for one module. Each signal ID is mapped to a name built from
 * a device prefix, a duplicate name gets a numeric suffix, and each result is stamped with the
 * module ID. The public constructor uses the generic prefix Device_CH_. CreateChanged returns a
 * new converter whose prefix comes from the module ID through DeviceNameFilter.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    internal class ConverterSignalSettings : IConverterSignalSettings
    {
        private string _devicePrefix;
        private readonly string CHANNEL_PREFIX = "Signal";
        private readonly string REF_CH_PREFIX = "Reference";
        private readonly string SPECTRUM_CH_PREFIX = "Spectrum";

        public ConverterSignalSettings()
        {
            _devicePrefix = "Device_CH_";
        }

        private ConverterSignalSettings(string moduleID, int unitOrder)
        {
            var filteredName = DeviceNameFilter.Filter(moduleID);
            // Example: an ID missing from the filter map, such as ABC, is kept as it is and gives
            // ABC_CH_; an empty or null module ID gives Device_CH_.
            _devicePrefix = (!string.IsNullOrEmpty(filteredName)) ? filteredName + "_CH_" : "Device_CH_";

            // These three IDs replace the _CH_ form; LC2030_CTR ignores the filtered name entirely
            // and uses a fixed prefix.
            if (moduleID == "LC2030_UVD")
            {
                _devicePrefix = filteredName + "_VIS_";
            }

            if (moduleID == "LC2030_PDA")
            {
                _devicePrefix = filteredName + "_";
            }

            if (moduleID == "LC2030_CTR")
            {
                _devicePrefix = "AD_CH_1";
            }
        }

        public List<SignalSettings> Convert(List<ISignalSettings> signals, string moduleID, int unitOrder)
        {
            var list = new List<SignalSettings>();

            if (signals == null) return list;

            foreach (var one in signals)
            {
                var converted = SignalSettings.ConvetToSignalSettings(one);
                string signalName = GetSignalName(converted.SignalID);

                // Names are compared only against those already added in this call, so uniqueness
                // holds within one returned list.
                converted.Name = CheckAndGetValidSignamName(signalName, list);
                converted.ModuleID = moduleID;

                list.Add(converted);
            }

            return list;
        }

        private string CheckAndGetValidSignamName(string signalName, List<SignalSettings> list)
        {
            var newSignalName = signalName;

            // Example: if Sig is taken, Sig0 is tried, then Sig1, and so on. After 10000 tries,
            // the last candidate, Sig9999, is returned even if that name is also taken.
            for (int i = 0; i < 10000 && list.Exists(one => one.Name == newSignalName); i++)
            {
                newSignalName = signalName + i.ToString();
            }

            return newSignalName;
        }

        public IConverterSignalSettings CreateChanged(string moduleID, int unitOrder)
        {
            return new ConverterSignalSettings(moduleID, unitOrder);
        }

        private string GetSignalName(string signalID)
        {
            // Signal is checked first, so an ID containing both Signal and Reference takes this
            // path. Example with prefix Device_CH_: Signal1 becomes Device_CH_1. Reference and
            // Spectrum IDs collapse to a fixed name whatever follows them.
            if (signalID.Contains(CHANNEL_PREFIX))
            {
                return signalID.Replace(CHANNEL_PREFIX, _devicePrefix);
            }

            if (signalID.Contains(REF_CH_PREFIX))
            {
                return _devicePrefix + REF_CH_PREFIX;
            }

            if (signalID.Contains(SPECTRUM_CH_PREFIX))
            {
                return _devicePrefix + SPECTRUM_CH_PREFIX;
            }

            return signalID;
        }
    }
}
