/*
 * Maps a time program command ID to the ID of its argument. Commands that take no argument map to
 * an empty string. A few commands map to fixed names such as "Rv", "Wavelength", "Temperature",
 * "RecorderRange", "Polarity" and "XeLamp". Any other command falls back to the part after its
 * last underscore.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class TimeProgramDataArgumentIDService
    {
        /// <summary>
        /// Commands listed here must be matched exactly; a listed ID returns empty even if a later
        /// rule would also match it.
        /// </summary>
        private readonly List<string> _noArgsList = new List<string>()
        {
            "Integrated_Syscon_Command_Start",
            "Integrated_Syscon_Command_Stop",
            "Integrated_Oven_Command_Off",
            "Integrated_Autosampler_Command_Inject",
            "Integrated_Autosampler_Command_Rinse",
            "Integrated_Autosampler_Command_Spurge",
            "FLD_DetB_Command_RF_Plot",
            "FLD_DetB_Command_Zero",
            "FLD_DetB_Command_Mark",
            "Integrated_UVD_Command_Zero",
            "RID_DetB_Command_Balance",
            "RID_DetB_Command_PurgeStart",
            "RID_DetB_Command_PurgeEnd",
            "RID_DetB_Command_Zero",
            "RID_DetB_Command_Mark"
        };

        public string GetArgumentID(string commandID)
        {
            if (this._noArgsList.Contains(commandID)) { return string.Empty; }

            if (commandID == "Integrated_Oven_Command_Valve_Position")
            {
                return "Rv";
            }
            // The wavelength commands are matched by prefix, so IDs that continue past these
            // prefixes also map to "Wavelength".
            if (commandID.StartsWith("FLD_DetB_Command_ExcitationWavelength") |
            commandID.StartsWith("FLD_DetB_Command_EmissionWavelength") ||
            commandID.StartsWith("Integrated_UVD_Command_Wavelength"))
            {
                return "Wavelength";
            }
            if (commandID == "RID_DetB_Command_CellTemperature")
            {
                return "Temperature";
            }
            // The temperature-control switch shares the "Temperature" argument with the RID cell
            // temperature.
            if (commandID == "FLD_DetB_Command_UseTemperatureControl")
            {
                return "Temperature";
            }
            if (commandID == "FLD_DetB_Command_AnalogOutput1Range" ||
            commandID == "FLD_DetB_Command_AnalogOutput2Range" ||
            commandID == "RID_DetB_Command_RecorderOutputRange")
            {
                return "RecorderRange";
            }
            if (commandID == "Integrated_UVD_Command_PolarityType" ||
                commandID == "RID_DetB_Command_PolarityType")
            {
                return "Polarity";
            }
            if (commandID == "FLD_DetB_Command_Lamp")
            {
                return "XeLamp";
            }

            //なければ最後の文字列を返す。
            return commandID.Split('_').Last();
        }
    }
}
