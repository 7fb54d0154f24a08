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
        private static readonly string[] HEATER_IDS = { "Heater_INJ1", "Heater_DET1", "Heater_INJ2", "Heater_DET2",
                                                        "Heater_AUX3", "Heater_AUX4", "Heater_AUX5", "Heater_SatelliteOven" };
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
        /// Time program lines; the command of a line is named "Device__Function", e.g. "Det1__Polarity"
        /// for the property Det1.TimeProgramPolarity. The command set is the same for every unit.
        /// </summary>
        public static List<TimeProgramIDMap> GetTimeProgramMapList(IDeviceSettings deviceSettings)
        {
            return CreateProgramMapList("TimeProgram", "Stop");
        }

        /// <summary>
        /// Pre-run program lines, named as the time program's; Begin and Start are its own commands.
        /// </summary>
        public static List<TimeProgramIDMap> GetPreRunProgramMapList(IDeviceSettings deviceSettings)
        {
            return CreateProgramMapList("PrerunProgram", "Begin", "Start");
        }

        public static List<TimeProgramIDMap> GetSplitRatioProgramMapIDList()
        {
            return INJ_IDS.Select(inj => new TimeProgramIDMap("SplitRatioProgram", inj, inj + "Method_SplProgramElements")).ToList();
        }

        public static List<TimeProgramIDMap> GetAFTSwitchingProgramMAPIDList()
        {
            return AFT_IDS.Select(aft => new TimeProgramIDMap("Switching", aft, aft + "Method_SwitchingPGM")).ToList();
        }

        private static List<TimeProgramIDMap> CreateProgramMapList(string ddkPrefix, params string[] gcCommands)
        {
            List<TimeProgramIDMap> maps = new List<TimeProgramIDMap>();
            List<string> gcFunctions = gcCommands.ToList();
            gcFunctions.Add("Event");
            gcFunctions.AddRange(RELAY_NUMBERS.Select(no => string.Format("Relay{0}_State", no)));

            AddMaps(maps, ddkPrefix, new[] { "GC" }, gcFunctions);
            AddMaps(maps, ddkPrefix, DET_IDS, DET_COMMANDS);
            AddMaps(maps, ddkPrefix, INJ_IDS, new[] { "Temperature" });
            AddMaps(maps, ddkPrefix, HEATER_IDS, new[] { "Temperature" });
            return maps;
        }

        private static void AddMaps(List<TimeProgramIDMap> maps, string ddkPrefix, IEnumerable<string> logicalDeviceIDs, IEnumerable<string> functions)
        {
            foreach (string logicalDeviceID in logicalDeviceIDs)
            {
                foreach (string function in functions)
                {
                    maps.Add(new TimeProgramIDMap(ddkPrefix + function, logicalDeviceID, logicalDeviceID + "__" + function));
                }
            }
        }
    }
}
