/*
 * Turns a module ID string and a unit position into a device display name. Filter converts the ID
 * with ToEnum and looks the result up in a static table of resource strings, keeping the raw ID
 * text when there is no match. It then adds a suffix for modules that can be fitted more than
 * once. The three-argument overload can replace one particular name with a controller name.
 * ReportLabelFilter separately maps the ID to a fixed English label. All members are static and
 * share only the name table.
 */
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration.Properties;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class DeviceNameFilter
    {
        /// <summary>
        /// Names come from localized resources, read once when the static field is initialized.
        /// ModuleID.Unknown has no entry, so an ID that ToEnum turns into Unknown keeps its raw
        /// text.
        /// </summary>
        private static Dictionary<ModuleID, string> _nameFilter = new Dictionary<ModuleID, string>()
        {
            {ModuleID.SYSCON, Properties.Resources.Resource_Syscon},
            {ModuleID.ISO, Properties.Resources.Resource_ISO},
            {ModuleID.BGE, Properties.Resources.Resource_BGE},
            {ModuleID.TGE, Properties.Resources.Resource_TGE},
            {ModuleID.LPGE, Properties.Resources.Resource_LPGE},
            {ModuleID.BINPUMP, Properties.Resources.Resource_BGE},
            {ModuleID.SAMPLER, Properties.Resources.Resource_SAMPLER},
            {ModuleID.OVEN, Properties.Resources.Resource_OVEN},
            {ModuleID.UVD, Properties.Resources.Resource_UVD},
            {ModuleID.FLD, Properties.Resources.Resource_FLD},
            {ModuleID.RID, Properties.Resources.Resource_RID},
            {ModuleID.AD, Properties.Resources.Resource_AD},
            {ModuleID.SUBCON, Properties.Resources.Resource_SUBCON},
            {ModuleID.SUBCONB, Properties.Resources.Resource_SUBCONB},
            {ModuleID.PDA, Properties.Resources.Resource_PDA},
        };

        public static string Filter(string moduleID, int unitOrder)
        {
            // Null and empty input both give "", and no suffix is added.
            if (string.IsNullOrEmpty(moduleID)) return "";
            string instruName = moduleID.ToString();

            // If ToEnum yields a ModuleID that is not in the table, instruName stays as the raw
            // moduleID string.
            if (DeviceNameFilter._nameFilter.ContainsKey(moduleID.ToEnum<ModuleID>(ModuleID.Unknown)))
            {
                instruName = DeviceNameFilter._nameFilter[moduleID.ToEnum<ModuleID>(ModuleID.Unknown)];
            }

            // Multi-unit modules get a letter suffix. AD is not in IsMultipleDevice, so it falls
            // through to the numeric branch below.
            if (IsMultipleDevice(moduleID))
            {
                return AddUnitOrder(unitOrder, instruName);
            }
            
            if (moduleID == ModuleID.AD.ToString())
            {
                // For example, unitOrder 2 gives the AD name followed by "_2". Any value,
                // including 0 or a negative one, is appended as it is.
                return instruName + "_" + unitOrder;
            }
                        
            return instruName;
        }

        private static bool IsMultipleDevice(string moduleID)
        {
            // Only these nine modules count as multi-unit. SYSCON, SAMPLER, SUBCON, SUBCONB, PDA,
            // AD and Unknown return false.
            var modID = moduleID.ToEnum<ModuleID>(ModuleID.Unknown);
            if (modID == ModuleID.ISO) return true;
            if (modID == ModuleID.BGE) return true;
            if (modID == ModuleID.TGE) return true;
            if (modID == ModuleID.LPGE) return true;
            if (modID == ModuleID.BINPUMP) return true;
            if (modID == ModuleID.OVEN) return true;
            if (modID == ModuleID.UVD) return true;
            if (modID == ModuleID.FLD) return true;
            if (modID == ModuleID.RID) return true;

            return false;
        }

        private static string AddUnitOrder(int unitOrder, string name)
        {
            // Unit 1, and any value outside 2 to 4, leaves the name unchanged. For example,
            // unitOrder 3 gives the name plus "_C".
            switch(unitOrder)
            {
                case 2: return name + "_B";
                case 3: return name + "_C";
                case 4: return name + "_D";
                default: return (name);
            }
        }
               
        public static string Filter(string moduleID, int unitOrder, string controlerName)
        {
            if (string.IsNullOrEmpty(moduleID)) return "";
            // A null or empty controller name falls back to the two-argument Filter.
            if (string.IsNullOrEmpty(controlerName)) return Filter(moduleID, unitOrder);

            string instruName = Filter(moduleID, unitOrder);

            // The name is replaced only when the base result is exactly "HPLC_System"; every other
            // result is returned unchanged.
            if (instruName == "HPLC_System")
                instruName = controlerName;

            return instruName;
        }

        public static string ReportLabelFilter(string moduleID)
        {
            if (string.IsNullOrEmpty(moduleID)) return "";

            var modID = moduleID.ToEnum<ModuleID>(ModuleID.Unknown);

            // These labels are fixed English strings, not resources. All five pump variants share
            // "Pump", and an unrecognised ID returns "".
            if (modID == ModuleID.SYSCON) return "System controller";
            if (modID == ModuleID.ISO || modID == ModuleID.BGE || modID == ModuleID.TGE || modID == ModuleID.LPGE || modID == ModuleID.BINPUMP) return "Pump"; 
            if (modID == ModuleID.SAMPLER) return "Autosampler";
            if (modID == ModuleID.OVEN) return "Oven";
            if (modID == ModuleID.UVD) return "UV Detector";
            if (modID == ModuleID.FLD) return "FL Detector";
            if (modID == ModuleID.RID) return "RI Detector";
            if (modID == ModuleID.PDA) return "PDA Detector";
            if (modID == ModuleID.AD) return "AD";
            if (modID == ModuleID.SUBCON) return "Subcontroller A";
            if (modID == ModuleID.SUBCONB) return "Subcontroller B";

            return "";
        }
    }
}
