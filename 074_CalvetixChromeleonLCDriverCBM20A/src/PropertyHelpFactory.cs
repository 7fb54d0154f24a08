/*
 * Looks up localized help text for driver properties and channels. It picks a per-unit resource
 * table from the unit ID, turns a property ID into a resource key, and reads the string from that
 * table. The channel methods run the same lookup for a fixed list of signal names per detector
 * type. They ask the SymbolHelper for each channel's device and write the text into it. Nothing is
 * cached here; every call does a fresh table selection and lookup.
 */
using System;
using System.Resources;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;

using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    public static class PropertyHelpFactory
    {
        /// <summary>
        /// Returns the help text for property id of the given unit. It gives back id itself when
        /// the unit has no help table. It gives an empty string or null when the table has no
        /// usable entry.
        /// </summary>
        public static string CreateHelpText(string unitID, string id)
        {

            ResourceManager resource = null;
            // A unit string that does not parse falls back to UnitID.Unknown. That case reaches
            // the default branch, so resource stays null.
            UnitID uid = unitID.ToEnum(UnitID.Unknown);
            switch (uid)
            {
                case UnitID.SYSCON:
                    resource = PropertyHelpSyscon.ResourceManager;
                    break;
                case UnitID.PUMP:
                    resource = PropertyHelpPump.ResourceManager;
                    break;
                case UnitID.SAMPLER:
                    resource = PropertyHelpSampler.ResourceManager;
                    break;
                case UnitID.OVEN:
                    resource = PropertyHelpOven.ResourceManager;
                    break;
                case UnitID.UVD:
                    resource = PropertyHelpUVD.ResourceManager;
                    break;
                case UnitID.PDA:
                    resource = PropertyHelpPDA.ResourceManager;
                    break;
                case UnitID.FLD:
                    resource = PropertyHelpFLD.ResourceManager;
                    break;
                case UnitID.RID:
                    resource = PropertyHelpRID.ResourceManager;
                    break;
                case UnitID.AD:
                    resource = PropertyHelpAD.ResourceManager;
                    break;
                case UnitID.SUBCON:
                    resource = PropertyHelpSUBCON.ResourceManager;
                    break;
                default:
                    break;
            }

            // Without a table there is nothing to look up, so the raw ID is returned as a readable
            // fallback instead of an empty string.
            if (resource == null)
            {
                return id;
            }

            string resId = CreateResourceName(id);

            string result = "";

            // ResourceManager.GetString throws for a null name, a missing embedded resource and a
            // non-string entry. Each of those is turned into an empty result, so a bad table never
            // breaks symbol creation.
            try
            {
                // GetString returns null, not an exception, when the key is simply absent. Callers
                // must therefore treat both null and "" as "no help".
                result = resource.GetString(resId);
            }
            catch (InvalidOperationException)
            {
                result = "";
            }
            catch (MissingManifestResourceException)
            {
                result = "";
            }
            catch (ArgumentNullException)
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// Collapses per-channel and per-solvent variants onto one shared resource key and makes
        /// the ID a valid resource name. For example, "Wavelength#Signal3" becomes
        /// "Wavelength_Signal" and "Analog_2.Value" becomes "Analog_Value".
        /// </summary>
        static string CreateResourceName(string ddkID)
        {
            string resId = ddkID;

            // "@Signal" only loses its prefix character. "#SignalN" and "#Reference" instead
            // become an underscore suffix that drops the channel number.
            resId = resId.Replace("@Signal", "Signal");
            resId = resId.Replace("#Signal1", "_Signal");
            resId = resId.Replace("#Signal2", "_Signal");
            resId = resId.Replace("#Signal3", "_Signal");
            resId = resId.Replace("#Signal4", "_Signal");
            resId = resId.Replace("#Signal5", "_Signal");
            resId = resId.Replace("#Signal6", "_Signal");
            resId = resId.Replace("#Signal7", "_Signal");
            resId = resId.Replace("#Signal8", "_Signal");
            resId = resId.Replace("#Reference", "_Reference");

            // The number-only forms are replaced before the underscore forms. Both map to the same
            // plain "Analog" key.
            resId = resId.Replace("Analog1", "Analog");
            resId = resId.Replace("Analog2", "Analog");
            resId = resId.Replace("Analog3", "Analog");
            resId = resId.Replace("Analog4", "Analog");

            resId = resId.Replace("Analog_1", "Analog");
            resId = resId.Replace("Analog_2", "Analog");
            resId = resId.Replace("Analog_3", "Analog");
            resId = resId.Replace("Analog_4", "Analog");


            // The solvent letter after "%" is dropped, so all four channels share one "Percent"
            // entry.
            resId = resId.Replace("%A", "Percent");
            resId = resId.Replace("%B", "Percent");
            resId = resId.Replace("%C", "Percent");
            resId = resId.Replace("%D", "Percent");

            // Dots are converted last. Earlier patterns therefore only match underscores present
            // in the input, while the SystemCheck prefix tests below see the converted form.
            resId = resId.Replace('.', '_');

            // Any numbered or suffixed entry collapses to one key. For example,
            // "SystemCheck.Result.Key3" becomes "SystemCheck_Result_Key3" and then
            // "SystemCheck_Result_Key".
            if (resId.StartsWith("SystemCheck_Result_Key"))
            {
                resId = "SystemCheck_Result_Key";
            }
            // Value entries are mapped onto the Key resource name, so a key and its value show the
            // same help text.
            if (resId.StartsWith("SystemCheck_Result_Value"))
            {
                resId = "SystemCheck_Result_Key";
            }
            if (resId.StartsWith("SystemCheck_Status_Key"))
            {
                resId = "SystemCheck_Status_Key";
            }
            if (resId.StartsWith("SystemCheck_Status_Value"))
            {
                resId = "SystemCheck_Status_Key";
            }


            return resId;
        }

        /// <summary>
        /// Only PDA (eight signals, Reference and Spectrum) and UVD (two signals) get channel help.
        /// Every other unit is left untouched.
        /// </summary>
        public static void UpdateChannelsHelp(string unitID, SymbolHelper symbolHelper)
        {
            UnitID uid = unitID.ToEnum(UnitID.Unknown);
            switch (uid)
            {
                case UnitID.PDA:
                    UpdateChannelHelp(unitID, symbolHelper, "Signal1");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal2");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal3");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal4");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal5");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal6");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal7");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal8");
                    UpdateChannelHelp(unitID, symbolHelper, "Reference");
                    UpdateChannelHelp(unitID, symbolHelper, "Spectrum");
                    break;
                case UnitID.UVD:
                    UpdateChannelHelp(unitID, symbolHelper, "Signal1");
                    UpdateChannelHelp(unitID, symbolHelper, "Signal2");
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// The channel device is fetched by signal name, and that same name serves as the help ID.
        /// </summary>
        static void UpdateChannelHelp(string unitID, SymbolHelper symbolHelper, string signal)
        {
            IDevice device = symbolHelper.GetChannelDevice(signal);
            UpdateChannelHelpText(device, unitID, signal);
        }



        /// <summary>
        /// When no help text is found the method returns early, so the device keeps whatever help
        /// text it already had.
        /// </summary>
        public static void UpdateChannelHelpText(IDevice device, String unitID, String signalID)
        {
            string hilpText = CreateHelpText(unitID, signalID);
            if (string.IsNullOrEmpty(hilpText))
            {
                hilpText = "Error::" + signalID;
                return;
            }

            // A device can be an IChannel, an IPDAChannel, both or neither. Each matching
            // interface receives the text. A null device matches neither, so nothing is written.
            var ch = device as IChannel;
            if (ch != null)
            {
                ch.HelpText = hilpText;
            }

            var pdaCh = device as IPDAChannel;
            if (pdaCh != null)
            {
                pdaCh.HelpText = hilpText;
            }
        }
    }
}
