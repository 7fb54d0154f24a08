using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// Pairs one timed property of a logical device with its name on the module side: the command
    /// name of a time program line, or the key of a split ratio or switching program.
    /// </summary>
    public class TimeProgramIDMap
    {
        private static readonly string[] INJ_IDS = { "Inj1", "Inj2", "Inj3", "Inj4" };
        private static readonly string[] DET_IDS = { "Det1", "Det2", "Det3", "Det4" };
        private static readonly string[] AFT_IDS = { "AFT1", "AFT2", "AFT3", "AFT4" };
        // Heaters and their device names in the module's commands (103's ETimeProgramDevice).
        private static readonly Dictionary<string, string> HEATER_IDS = new Dictionary<string, string> {
            { "Heater_INJ1", "HeaterInj1" }, { "Heater_DET1", "HeaterDet1" }, { "Heater_INJ2", "HeaterInj2" }, { "Heater_DET2", "HeaterDet2" },
            { "Heater_AUX3", "HeaterAUX3" }, { "Heater_AUX4", "HeaterAUX4" }, { "Heater_AUX5", "HeaterAUX5" }, { "Heater_SatelliteOven", "HeaterSAT" } };
        private static readonly string[] DET_COMMANDS = { "Current", "Polarity", "PreTemperature", "Temperature" };
        private static readonly int[] RELAY_NUMBERS = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 91, 92, 93, 94 };

        public string DDKID { get; private set; }
        public string LogicalDeviceID { get; private set; }
        public string UCID { get; private set; }

        public TimeProgramIDMap(string ddkID, string logicalDeviceID, string ucID)
        {
            DDKID = ddkID;
            LogicalDeviceID = logicalDeviceID;
            UCID = ucID;
        }

        public bool IsCorrespondMap(string ddkKey, string logicalDeviceID)
        {
            return DDKID == ddkKey && LogicalDeviceID == logicalDeviceID;
        }

        public bool IsCorrespondMap(string ucKey)
        {
            return UCID == ucKey;
        }

        /// <summary>
        /// Time program lines; the command of a line is the module's "Device__[UnitType__]Code" (108's
        /// TimeProgramNamedString), e.g. "Det1__FID__DetPolarity" for the property Det1.TimeProgramPolarity
        /// or "Relay__Relay1" for GC.TimeProgramRelay1_State; a unit's type comes from the configuration.
        /// </summary>
        public static List<TimeProgramIDMap> GetTimeProgramMapList(IDeviceSettings deviceSettings)
        {
            return CreateProgramMapList(deviceSettings, "TimeProgram", "Stop");
        }

        /// <summary>
        /// Pre-run program lines, named as the time program's; Begin and Start are its own commands.
        /// </summary>
        public static List<TimeProgramIDMap> GetPreRunProgramMapList(IDeviceSettings deviceSettings)
        {
            return CreateProgramMapList(deviceSettings, "PrerunProgram", "Begin", "Start");
        }

        public static List<TimeProgramIDMap> GetSplitRatioProgramMapIDList()
        {
            return INJ_IDS.Select(inj => new TimeProgramIDMap("SplitRatioProgram", inj, inj + "Method_SplProgramElements")).ToList();
        }

        public static List<TimeProgramIDMap> GetAFTSwitchingProgramMAPIDList()
        {
            return AFT_IDS.Select(aft => new TimeProgramIDMap("Switching", aft, aft + "Method_SwitchingPGM")).ToList();
        }

        private static List<TimeProgramIDMap> CreateProgramMapList(IDeviceSettings deviceSettings, string ddkPrefix, params string[] gcCommands)
        {
            // The unit types of the configured logical devices, as the driver's device settings read them (049's GCDeviceSettings).
            var typedSettings = deviceSettings as IDeviceSettingsUnitTypeID;
            UnitTypeIDTable unitTypes = typedSettings == null ? new UnitTypeIDTable() : typedSettings.GetTypeIdTable();
            List<TimeProgramIDMap> maps = new List<TimeProgramIDMap>();
            foreach (string command in gcCommands.Concat(new[] { "Event" }))
            {
                maps.Add(new TimeProgramIDMap(ddkPrefix + command, "GC", "GC__" + command));
            }
            foreach (int no in RELAY_NUMBERS)
            {
                maps.Add(new TimeProgramIDMap(string.Format("{0}Relay{1}_State", ddkPrefix, no), "GC", "Relay__Relay" + no));
            }
            foreach (string det in DET_IDS)
            {
                maps.AddRange(DET_COMMANDS.Select(function => CreateUnitMap(ddkPrefix + function, det, det, unitTypes, "Det" + function)));
            }
            maps.AddRange(INJ_IDS.Select(inj => CreateUnitMap(ddkPrefix + "Temperature", inj, inj, unitTypes, "InjTemperature")));
            maps.AddRange(HEATER_IDS.Select(heater => CreateUnitMap(ddkPrefix + "Temperature", heater.Key, heater.Value, unitTypes, "AddHeaterTemperature")));
            return maps;
        }

        private static TimeProgramIDMap CreateUnitMap(string ddkID, string logicalDeviceID, string ucDevice, UnitTypeIDTable unitTypes, string code)
        {
            string unitType = unitTypes.GetUnitTypeId(logicalDeviceID);
            return new TimeProgramIDMap(ddkID, logicalDeviceID, ucDevice + "__" + (unitType.Length > 0 ? unitType + "__" : string.Empty) + code);
        }
    }
}
