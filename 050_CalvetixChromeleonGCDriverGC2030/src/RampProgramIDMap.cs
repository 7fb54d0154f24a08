using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// Pairs a ramped property (parent and key, e.g. Temperature.Nominal) of a logical device with
    /// the module's program: a collection of lines with rate, value and hold time, and a plain key
    /// for the initial value where the module has no program.
    /// </summary>
    public class RampProgramIDMap
    {
        public string DDKID { get; private set; }
        public string DDKParentID { get; private set; }
        public string LogicalDeviceID { get; private set; }

        public string UCID { get; private set; }
        public string UCLineElementID { get; private set; }
        public string UCRateID { get; private set; }
        public string UCValueID { get; private set; }
        public string UCHoldTimeID { get; private set; }
        public string UCInitialID { get; private set; }

        /// <summary>
        /// Module keys follow one pattern; for GC and "OvenTemp": GCMethod_OvenTemp (initial value),
        /// GCMethod_OvenTempProgram_Elements (program), GCMethod_OvenTempProgram_Element (line) and the
        /// line's GCMethod_OvenTempProgram_Element_Rate, _Value and _HoldTime.
        /// </summary>
        public RampProgramIDMap(string ddkParentID, string ddkID, string logicalDeviceID, string ucName)
        {
            DDKParentID = ddkParentID;
            DDKID = ddkID;
            LogicalDeviceID = logicalDeviceID;

            UCInitialID = string.Format("{0}Method_{1}", logicalDeviceID, ucName);
            UCID = UCInitialID + "Program_Elements";
            UCLineElementID = UCInitialID + "Program_Element";
            UCRateID = UCLineElementID + "_Rate";
            UCValueID = UCLineElementID + "_Value";
            UCHoldTimeID = UCLineElementID + "_HoldTime";
        }

        public bool IsCorrespondMap(string ddkKey, string ddkParent, string logicalDeviceID)
        {
            return DDKID == ddkKey && DDKParentID == ddkParent && LogicalDeviceID == logicalDeviceID;
        }

        public bool IsCorrespondMap(string ucKey)
        {
            return UCID == ucKey;
        }

        public bool IsCorrespondMapInitialUCID(string ucKey)
        {
            return UCInitialID == ucKey;
        }

        /// <summary>
        /// The oven, injector and heater temperatures and the injector and APC pressures.
        /// </summary>
        public static List<RampProgramIDMap> RampProgramMapList()
        {
            List<RampProgramIDMap> maps = new List<RampProgramIDMap>();
            maps.Add(new RampProgramIDMap("Temperature", "Nominal", "GC", "OvenTemp"));
            foreach (string inj in new[] { "Inj1", "Inj2", "Inj3", "Inj4" })
            {
                maps.Add(new RampProgramIDMap("Temperature", "Nominal", inj, "Temp"));
                maps.Add(new RampProgramIDMap("Pressure", "Nominal", inj, "Press"));
            }
            foreach (string heater in new[] { "Heater_INJ1", "Heater_DET1", "Heater_INJ2", "Heater_DET2", "Heater_AUX3", "Heater_AUX4", "Heater_AUX5", "Heater_SatelliteOven" })
            {
                maps.Add(new RampProgramIDMap("Temperature", "Nominal", heater, "Temp"));
            }
            maps.AddRange(Enumerable.Range(1, 18).Select(no => new RampProgramIDMap("Pressure", "Nominal", "AUX_APC" + no, "Press")));
            return maps;
        }
    }
}
