/*
 * Turns one oven time-program command into a report value. The command's runtime type picks an ID
 * and a label. The temperature and valve-position commands also carry their number as text. The
 * result is wrapped in a collection with ID "OvenCommand".
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Oven
{
    class TimeProgramCommandValueCreator : LCBase.IModuleCommand
    {

        /// <summary>
        /// タイムプログラムコマンドのコレクション値を取得
        /// </summary>
        public UniversalControl.KeyValueInterfaces.IUCKeyValue GetTimeProgramCommandValue(CommonData.TimeProgramData.CommandBase src)
        {
            // pp stays null for any other command type, and the method then returns null rather
            // than an empty collection.
            UniversalControl.KeyValueInterfaces.IUCKeyValueString pp = null;

            if (src is CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)
            {
                pp = new KeyValueString_Identification("Temperature", string.Empty, Resources.MethodReportStrings.TimeProgram_Temperature);
                pp.Value = (string)((CommonData.TimeProgramData.Integrated_Oven_Command_Temperature)src).Temperature.ToString();
            }

            if (src is CommonData.TimeProgramData.Integrated_Oven_Command_Off)
            {
                // The off command carries no setting, so no Value is assigned here.
                pp = new KeyValueString_Identification("OvenOff", string.Empty, Resources.MethodReportStrings.TimeProgram_OvenOff);
            }

            if (src is CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)
            {
                pp = new KeyValueString_Identification("ValvePosition", string.Empty, Resources.MethodReportStrings.TimeProgram_ValvePosition);
                pp.Value = (string)((CommonData.TimeProgramData.Integrated_Oven_Command_Valve_Position)src).Rv.ToString();
            }


            UniversalControl.KeyValueInterfaces.IUCKeyValue collectionProperty = null;

            if (pp != null)
            {
                // Exactly one entry is put in the collection, whichever command type matched.
                collectionProperty = UCProperties.CreateCollection();
                collectionProperty.ID = "OvenCommand";
                ((UniversalControl.KeyValueInterfaces.IUCKeyValueCollection)collectionProperty).Add(pp);
            }

            return collectionProperty;
        }
    }
}
