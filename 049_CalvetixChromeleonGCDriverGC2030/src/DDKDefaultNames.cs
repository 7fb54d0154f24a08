/*
 * Builds a lookup from the logical device IDs present in a module list to default display names.
 * Within each device family, names are numbered in the order the IDs are probed, and absent IDs
 * are skipped. The constructor fills the table once. GetDefaultName then answers lookups and falls
 * back to the logical ID itself for anything it did not map.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.PluginSupportIF;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    internal class DDKDefaultNames
    {
        public DDKDefaultNames(List<GCModuleInfo> moduleInfoList)
        {
            // Only devices that are present are counted, so the numbers stay consecutive: if only
            // Inj2 and Inj4 exist, they become Inlet_1 and Inlet_2.
            int inletNumber = 1;

            //Inlet
            for (int i = 1; i <= 4; i++)
            {
                // Each probe scans the whole list, and FirstOrDefault keeps the first match, so a
                // module ID listed twice is named only once.
                GCModuleInfo target = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "Inj" + i.ToString());
                if (target != null)
                {
                    this._defaultNameTable.Add(target.LogicalDeviceID, "Inlet_" + inletNumber.ToString()); inletNumber++;
                }
            }

            //Detector
            int detNum = 1;
            for (int i = 1; i <= 4; i++)
            {
                GCModuleInfo target = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "Det" + i.ToString());
                if (target != null)
                {
                    this._defaultNameTable.Add(target.LogicalDeviceID, "Detector_" + detNum.ToString()); detNum++;
                }
            }

            //Main Injector
            GCModuleInfo mainInjector = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "AOC20dMaster" 
                                                                          || one.LogicalDeviceID == "AOC20i" 
                                                                          || one.LogicalDeviceID == "AOC20is");
            // The main injector name goes to the first module in list order that matches any of
            // the three IDs. If several are present, the others get no entry and fall back to
            // their logical IDs.
            if (mainInjector != null)
            {
                this._defaultNameTable.Add(mainInjector.LogicalDeviceID, "MainInjector");
            }

            //SubInjector
            GCModuleInfo subInjector = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "AOC20dSlave");
            if (subInjector != null)
            {
                this._defaultNameTable.Add(subInjector.LogicalDeviceID, "SubInjector");
            }

            //HSS
            GCModuleInfo hss = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "HSS");
            if (hss != null)
            {
                this._defaultNameTable.Add(hss.LogicalDeviceID, "HSS");
            }

            //Column
            var columnPair = new Dictionary<string, string>()
            {
                {"Column1" , "Column_1"},
                {"Column1R", "Column_1R"},
                {"Column2" , "Column_2"},
                {"Column2R", "Column_2R"}
            };
            // Columns take fixed names rather than a running counter, so Column2 stays Column_2
            // even when Column1 is absent.
            foreach (var element in columnPair)
            {
                GCModuleInfo target = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == element.Key);
                if (target != null)
                {
                    this._defaultNameTable.Add(target.LogicalDeviceID, element.Value);
                }
            }

            //AFT
            int aftNum = 1;
            for (int i = 1; i <= 4; i++)
            {
                GCModuleInfo target = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "AFT" + i.ToString());
                if (target != null)
                {
                    this._defaultNameTable.Add(target.LogicalDeviceID, "AFT_" + aftNum.ToString()); aftNum++;
                }
            }

            //Heater
            int heaterNum = 1;
            // This list's order sets the numbering, not the heater's own suffix: with only
            // Heater_Oven and Heater_DET1 present, they become Heater_1 and Heater_2.
            foreach (var oneID in new List<string>() { "Heater_Oven", "Heater_INJ1", "Heater_DET1", "Heater_INJ2", "Heater_DET2", "Heater_AUX3", "Heater_AUX4", "Heater_AUX5", "Heater_SatelliteOven" })
            {
                GCModuleInfo target = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == oneID);
                if (target != null)
                {
                    this._defaultNameTable.Add(target.LogicalDeviceID, "Heater_" + heaterNum.ToString()); heaterNum++;
                }
            }

            //AuxAPC
            int auxAPCNum = 1;
            // All eighteen auxiliary APC IDs are probed; if only AUX_APC3 and AUX_APC7 are
            // present, they become AuxAPC_1 and AuxAPC_2.
            for (int i = 1; i <= 18; i++)
            {
                GCModuleInfo target = moduleInfoList.FirstOrDefault(one => one.LogicalDeviceID == "AUX_APC" + i.ToString());
                if (target != null)
                {
                    this._defaultNameTable.Add(target.LogicalDeviceID, "AuxAPC_" + auxAPCNum.ToString()); auxAPCNum++;
                }
            }
        }

        public string GetDefaultName(string logicalID)
        {
            // IDs with no entry, including modules from families not probed above, are returned
            // unchanged as their own default name.
            if (!this._defaultNameTable.ContainsKey(logicalID)) { return logicalID; }
            return this._defaultNameTable[logicalID];
        }

        /// <summary>
        /// Keyed by logical device ID and written only during construction.
        /// </summary>
        private Dictionary<string, string> _defaultNameTable = new Dictionary<string, string>();
    }
}
