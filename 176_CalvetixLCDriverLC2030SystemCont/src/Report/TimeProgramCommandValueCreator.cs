/*
 * Turns a system-controller time-program command into a report value. A Start, Event or Purge
 * command becomes a collection with ID SysconCommand, holding one string entry whose
 * identification names the command. Any other command yields null.
 */
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    class TimeProgramCommandValueCreator : IModuleCommand
    {
        /// <summary>
        /// タイムプログラムのコマンドから値に変換
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public IUCKeyValue GetTimeProgramCommandValue(CommandBase src)
        {
            KeyValueString_Identification stringValue = null;
            
            IUCKeyValue result = null;
            // The three type checks are separate ifs, so a command that matches more than one type
            // ends up with the entry of the last match. A null src matches none of them.
            if (src as Integrated_Syscon_Command_Start != null)
            {
                // Start carries no value, only its identification.
                stringValue = new KeyValueString_Identification("Start", string.Empty, MethodReportStrings.TimeProgram_Start);
            }

            if (src as Integrated_Syscon_Command_Event != null)
            {
                stringValue = new KeyValueString_Identification("Event", string.Empty, MethodReportStrings.TimeProgram_Event);
                // Event and Purge store their setting as the ToString text of the command's
                // property.
                stringValue.Value = ((Integrated_Syscon_Command_Event)src).Event.ToString();
            }

            
            if (src as Integrated_Syscon_Command_Purge != null)
            {
                stringValue = new KeyValueString_Identification("Purge", string.Empty, MethodReportStrings.TimeProgram_Purge);
                stringValue.Value = ((Integrated_Syscon_Command_Purge)src).Purge.ToString();
            }
            if (stringValue != null)
            {
                result = UCProperties.CreateCollection();
                result.ID = "SysconCommand";
                ((IUCKeyValueCollection)result).Add(stringValue);
            }
            return result;
            
        }
    }
}
