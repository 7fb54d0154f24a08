/*
 * Converts a module's signal list into SignalSettings and gives each signal the channel name used
 * downstream. A default instance serves as a prototype. CreateChanged returns a new converter
 * bound to one module and unit order, with a device prefix derived from them. Convert copies each
 * signal and chooses its name by type and module. UVD, RI and the module named AD have fixed
 * patterns, aux signals are looked up in a resource, and other signals get the prefix. It then
 * adds a numeric suffix until the name is unique within the list being built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration.Resources;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    class ConverterSignalSettings : IConverterSignalSettings
    {

        /// <summary>
        /// デバイスID(FLD、UVDなど)を含んだチャネル名に書き換える
        /// </summary>
        private string _devicePrefix;
        private string _moduleID;
        /// <summary>
        /// These markers are matched inside signal IDs, and either replaced or appended to the
        /// device prefix.
        /// </summary>
        private readonly string CHANNEL_PREFIX = "Signal";
        private readonly string REF_CH_PREFIX = "Reference";
        private readonly string SPECTRUM_CH_PREFIX = "Spectrum";

        #region CreateChangedに入れられないため、メソッド毎のすり合わせの為、別メソッドにして実装

        public ConverterSignalSettings()
        {
            // Used when no module is bound, so general signals become "Device_CH_…".
            _devicePrefix = "Device_CH_";
        }

        public ConverterSignalSettings(string moduleID, int unitOrder)
        {
            _moduleID = moduleID;
            var prefix = DeviceNameFilter.Filter(moduleID, unitOrder);
            // If Filter returns "X", the prefix is "X_CH_". A null or empty result falls back to
            // "Device_CH_".
            _devicePrefix = string.IsNullOrEmpty(prefix) ? "Device_CH_" : prefix + "_CH_";

            //PDAの場合は、3Dの時にCH_を入れてくれないため。暫定的にここで吸収させる。
            if (moduleID == ModuleID.PDA.ToString())
            {
                _devicePrefix = prefix + "_";
            }
        }

        /// <summary>
        /// A null input gives an empty list. General names use the prefix fixed at construction,
        /// not the moduleID and unitOrder passed here.
        /// </summary>
        public List<SignalSettings> Convert(List<ISignalSettings> signals, string moduleID, int unitOrder)
        {

            var newSignals = new List<SignalSettings>();
            if (signals == null)
            {
                return newSignals;
            }

            foreach (var signal in signals)
            {
                var newSignal = SignalSettings.ConvetToSignalSettings(signal);
                string signalName = GetSignalName(moduleID, unitOrder, signal.SignalID, newSignal);
                //シグナル名がユニーク化されていなければ保証する。
                newSignal.Name = CheckAndGetValidSignamName(signalName, newSignals);
                // Runs after naming, so the aux lookup key uses the ModuleID newSignal already
                // carried from the source signal.
                newSignal.ModuleID = moduleID;
                newSignals.Add(newSignal);
            }
            return newSignals;
        }
       
        #region  シグナル名(Data-AからCH-1に変更する等の)
        private string GetSignalName(string moduleID, int unitOrder, string signalID, SignalSettings newSignal)
        {
            if (newSignal.Type == SignalType.Aux)
            {
                //AUXの場合はリソースに定義したseqeunWriterで使用する固定の名称に変換
                return GetAuxSignalName(unitOrder, newSignal);
            }
            // UVD
            if (moduleID == ModuleID.UVD.ToString())
            {
                // Any ID other than "Signal1" counts as channel 2. Example: Signal1 on unit 2
                // gives UV_VIS_3, and Signal2 on unit 2 gives UV_VIS_4. Other unit orders keep
                // channels 1 and 2.
                int channel = (signalID == "Signal1") ? 1 : 2;
                if (unitOrder == 2)
                {
                    channel += 2;
                }
                return string.Format("UV_VIS_{0}", channel);
            }
            // AD
            if (moduleID == ModuleID.AD.ToString())
            {
                // Every unit order other than 1 maps to channel 2, and the signal ID is ignored.
                var channel = (unitOrder == 1) ? 1 : 2;
                return string.Format("AD_CH_{0}", channel);
            }

            // RI
            if (moduleID == ModuleID.RID.ToString())
            {
                var channel = (unitOrder == 1) ? 1 : 2;
                return string.Format("RI_CH_{0}", channel);
            }

            return GetGeneralSignalName(newSignal, unitOrder);
        }

        private static string GetAuxSignalName(int unitOrder, SignalSettings signalSettings)
        {
            // The key has the form moduleID_unitOrder_signalID. ResourceManager.GetString returns
            // null for a missing key, and the code then falls back to the plain SignalID.
            string key = String.Format("{0}_{1}_{2}", signalSettings.ModuleID, unitOrder, signalSettings.SignalID);
            string name = AuxChannelName.ResourceManager.GetString(key);
            
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }
            return signalSettings.SignalID;
        }

        private string CheckAndGetValidSignamName(string signalName, List<SignalSettings> list)
        {
            var newSignalName = signalName;
            // Example: if "UV_VIS_1" is taken, the first candidate is "UV_VIS_10" (i = 0) and the
            // next is "UV_VIS_11". After 10000 tries the last candidate is returned whether it is
            // free or not.
            for (int i = 0; i < 10000; i++) //無限ループにならないように10000回
            {
                if (list.Exists(one => one.Name == newSignalName) == false)
                {
                    break;
                }
                newSignalName = signalName + i.ToString();
            }
            return newSignalName;
        }
        #endregion

        /// <summary>
        /// Returns a new converter and leaves this one unchanged.
        /// </summary>
        public IConverterSignalSettings CreateChanged(string moduleID, int unitOrder)
        {
            return new ConverterSignalSettings(moduleID, unitOrder);
        }

        private string GetGeneralSignalName(SignalSettings signalSettings,int unitOrder)
        {
            var signalID = signalSettings.SignalID;

            // Checks are case-sensitive and run in this order. Example: with prefix "X_CH_",
            // "Signal1" becomes "X_CH_1", because every occurrence of "Signal" is replaced.
            if (signalID.Contains(CHANNEL_PREFIX))
            {
                return signalID.Replace(CHANNEL_PREFIX, _devicePrefix);
            }
            else if (signalID.Contains(REF_CH_PREFIX))
            {
                // The whole ID is replaced, so "Reference2" also becomes the prefix plus
                // "Reference".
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
        #endregion

    }
}
