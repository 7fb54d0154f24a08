using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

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
        /// The module's keys (108's method data IDs): the initial value (e.g. Oven_Temp) and the
        /// program (e.g. OvenTempProgram) whose lines are OvenTempProgram_Elements, each line an
        /// OvenTempProgramElement of OvenTempProgramElement_Rate, _Temp (valueName) and _HoldTime.
        /// </summary>
        public RampProgramIDMap(string ddkParentID, string ddkID, string logicalDeviceID, string ucInitialID, string ucProgramID, string valueName)
        {
            DDKParentID = ddkParentID;
            DDKID = ddkID;
            LogicalDeviceID = logicalDeviceID;

            UCInitialID = ucInitialID;
            UCID = ucProgramID + "_Elements";
            UCLineElementID = ucProgramID + "Element";
            UCRateID = UCLineElementID + "_Rate";
            UCValueID = UCLineElementID + "_" + valueName;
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

        /// <summary>The module may list a program under every logical device: only this map's device is its own.</summary>
        public bool IsCorrespondMap(UCValueId ucID)
        {
            return IsCorrespondMap(ucID.Key) && LogicalDeviceID == ucID.GetLogicalDeviceID();
        }

        public bool IsCorrespondMapInitialUCID(UCValueId ucID)
        {
            return IsCorrespondMapInitialUCID(ucID.Key) && LogicalDeviceID == ucID.GetLogicalDeviceID();
        }

        /// <summary>
        /// The programs the module has: the oven, the injectors' temperature and carrier pressure,
        /// the satellite oven heater (the other heaters have no program) and the AUX APC pressures.
        /// </summary>
        public static List<RampProgramIDMap> RampProgramMapList()
        {
            List<RampProgramIDMap> maps = new List<RampProgramIDMap>();
            maps.Add(new RampProgramIDMap("Temperature", "Nominal", "GC", "Oven_Temp", "OvenTempProgram", "Temp"));
            foreach (string inj in new[] { "Inj1", "Inj2", "Inj3", "Inj4" })
            {
                maps.Add(new RampProgramIDMap("Temperature", "Nominal", inj, inj + "Method_Temp", inj + "Method_TempPGM", "Temp"));
                maps.Add(new RampProgramIDMap("Pressure", "Nominal", inj, inj + "Method_CarrierGas_Pressure", inj + "Method_PressPGM", "Press"));
            }
            maps.Add(new RampProgramIDMap("Temperature", "Nominal", "Heater_SatelliteOven", "SATTemp", "HeaterTempProgram", "Temp"));
            maps.AddRange(Enumerable.Range(1, 18).Select(no => new RampProgramIDMap("Pressure", "Nominal", "AUX_APC" + no, "APC" + no + "Pressure", "APC" + no + "PressureProgram", "Press")));
            return maps;
        }
    }
}
