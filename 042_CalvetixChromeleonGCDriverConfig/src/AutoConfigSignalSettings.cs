/*
 * Copies signal settings from any ISignalSettings into a standalone object and derives a display
 * name from the signal ID. Spectrum X units are taken only when the source is a spectrum signal,
 * and the min, max and digit values only when it carries identification data. Otherwise these
 * values keep their defaults.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    public class AutoConfigSignalSettings : ISignalSettingsIdentification, ISpectrumSignalSettings

    {
        private static readonly String CHANNEL_PREFIX = "Signal";
        private static readonly String REF_CH_PREFIX = "Reference";
        private static readonly String SPECTRUM_CH_PREFIX = "Spectrum";

        public string SignalID
        {
            get;
            set;
        }

        public string ModuleID
        {
            get;
            set;
        }

        public int TraceNum
        {
            get;
            set;
        }

        public SignalType Type
        {
            get;
            private set;
        }

        public bool Enabled
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }

        public Double Factor
        {
            get;
            set;
        }

        public Double? MinValue
        {
            get;
            set;
        }

        public Double? MaxValue
        {
            get;
            set;
        }

        public int? Digit
        {
            get;
            set;
        }

        public string XUnit
        {
            get;
            set;
        }

        public AutoConfigSignalSettings()
        { }

        public AutoConfigSignalSettings(ISignalSettings signalSettings)
        {
            this.SignalID = signalSettings.SignalID;
            this.ModuleID = signalSettings.ModuleID;
            this.TraceNum = signalSettings.TraceNum;
            this.Type = signalSettings.Type;
            this.Enabled = signalSettings.Enabled;
            this.Unit = signalSettings.Unit;
            this.Factor = signalSettings.Factor;

            // A Type whose underlying value is 0 uses the Detector_ prefix with an _ch suffix;
            // every other type uses Device_CH_ with no suffix.
            var devicePrefix = this.Type == 0 ? "Detector_" : "Device_CH_";
            var deviceSuffix = this.Type == 0 ? "_ch" : "";
            this.Name = this.GetSignalName(signalSettings.SignalID, devicePrefix, deviceSuffix);

            // XUnit is set only for spectrum signals and stays null for the rest. A spectrum
            // source that lacks ISpectrumSignalSettings gets an empty string.
            if (signalSettings.Type == SignalType.Spectrum)
            {
                var spectrumSettings = signalSettings as ISpectrumSignalSettings;
                this.XUnit = spectrumSettings != null ? spectrumSettings.XUnit : string.Empty;
            }

            var identification = signalSettings as ISignalSettingsIdentification;
            if (identification != null)
            {
                this.MinValue = identification.MinValue;
                this.MaxValue = identification.MaxValue;
                this.Digit = identification.Digit;
            }
        }
        /// <summary>
        /// Checks run in the order Signal, Reference, Spectrum, so an ID containing several of
        /// these words takes the first matching rule. With the Detector_ prefix, "Signal1" becomes
        /// "Detector_1_ch", while "Reference2" becomes "Detector_Reference_ch" and loses its
        /// number. A null ID makes Contains throw.
        /// </summary>
        private String GetSignalName(String signalID, String devicePrefix, String deviceSuffix)
        {
            if (signalID.Contains(CHANNEL_PREFIX))
            {
                // Replace swaps every occurrence of Signal, not only the first.
                return signalID.Replace(CHANNEL_PREFIX, devicePrefix) + deviceSuffix;
                
            }
            if (signalID.Contains(REF_CH_PREFIX))
            {
                return devicePrefix + REF_CH_PREFIX + deviceSuffix;
            }
            if (signalID.Contains(SPECTRUM_CH_PREFIX))
            {
                return devicePrefix + SPECTRUM_CH_PREFIX + deviceSuffix;
               
            }
            //どのパターンにもはまらない場合はそのまま返す
            return signalID;
        }
    }
}
