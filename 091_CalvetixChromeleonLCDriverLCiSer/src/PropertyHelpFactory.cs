/*
 * Maps a module ID and a DDK property ID to localized help text. It picks one resource table per
 * module type and turns the property ID into a resource key so that variants such as numbered
 * signals, analog channels and solvent percentages share one entry. An unknown module returns the
 * ID itself. Lookup errors give empty text.
 */
using System;
using System.Linq;
using System.Text;
using System.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    public static class PropertyHelpFactory
    {
        public static string CreateHelpText(string moduleID, string id)
        {
            ResourceManager manager = null;

            // Matching is exact and case-sensitive, so for example "Pump" matches no case and
            // falls through to the unknown-module path.
            switch (moduleID)
            {
                case "SYSCON":
                    manager = LCiSeries.Driver.Resources.PropertyHelpSyscon.ResourceManager;
                    break;
                case "PUMP":
                    manager = LCiSeries.Driver.Resources.PropertyHelpPump.ResourceManager;
                    break;
                case "SAMPLER":
                    manager = LCiSeries.Driver.Resources.PropertyHelpSampler.ResourceManager;
                    break;
                case "OVEN":
                    manager = LCiSeries.Driver.Resources.PropertyHelpOven.ResourceManager;
                    break;
                case "UVD":
                    manager = LCiSeries.Driver.Resources.PropertyHelpUVD.ResourceManager;
                    break;
                case "PDA":
                    manager = LCiSeries.Driver.Resources.PropertyHelpPDA.ResourceManager;
                    break;
                case "FLD":
                    manager = LCiSeries.Driver.Resources.PropertyHelpFLD.ResourceManager;
                    break;
                case "RID":
                    manager = LCiSeries.Driver.Resources.PropertyHelpRID.ResourceManager;
                    break;

            }
                
            // Unknown module: the raw DDK ID is returned in place of help text.
            if (manager == null)
            {
                return id;
            }

            string name    = CreateResourceName(id);
            String message = "";
            try
            {
                // GetString looks up the name for the current UI culture and returns null, not an
                // exception, when the name is absent from the table.
                message = manager.GetString(name);
            }
            catch (System.InvalidOperationException)
            {
                message = "";
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                message = "";
            }
            catch (System.ArgumentNullException)
            {
                message = "";
            }
            return message;
        }

        /// <summary>
        /// create resource key from ddk id
        /// </summary>
        private static string CreateResourceName(string ddkID)
        {
            // Trace: "UV.Wavelength#Signal3" becomes "UV.Wavelength_Signal" and then
            // "UV_Wavelength_Signal"; "Pump.%B.Conc" becomes "Pump_Percent_Conc".
            string name = ddkID;
            name = name.Replace("@Signal"   , "Signal");
            name = name.Replace("#Signal1"  , "_Signal");
            name = name.Replace("#Signal2"  , "_Signal");
            name = name.Replace("#Signal3"  , "_Signal");
            name = name.Replace("#Signal4"  , "_Signal");
            name = name.Replace("#Signal5"  , "_Signal");
            name = name.Replace("#Signal6"  , "_Signal");
            name = name.Replace("#Signal7"  , "_Signal");
            name = name.Replace("#Signal8"  , "_Signal");
            name = name.Replace("#Reference", "_Reference");
            name = name.Replace("Analog1"   , "Analog");
            name = name.Replace("Analog2"   , "Analog");
            name = name.Replace("Analog_1"  , "Analog");
            name = name.Replace("Analog_2", "Analog");
            name = name.Replace("%A", "Percent");
            name = name.Replace("%B", "Percent");
            name = name.Replace("%C", "Percent");
            name = name.Replace("%D", "Percent");
            // Done after the substring rules, none of which contain a dot, so dots in the ID never
            // block them.
            name = name.Replace('.', '_');
            // Checked after dot replacement, so "SystemCheck.Status.Value.2" becomes
            // "SystemCheck_Status_Key"; Value keys map to the Key entry, so both share one help
            // text.
            if(name.StartsWith("SystemCheck_Result_Key")){name = "SystemCheck_Result_Key";}
            if (name.StartsWith("SystemCheck_Result_Value")) { name = "SystemCheck_Result_Key"; }
            if (name.StartsWith("SystemCheck_Status_Key")) { name = "SystemCheck_Status_Key"; }
            if (name.StartsWith("SystemCheck_Status_Value")) { name = "SystemCheck_Status_Key"; }

            return name;
        }
    }
}
