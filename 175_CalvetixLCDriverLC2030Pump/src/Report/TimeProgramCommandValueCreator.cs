/*
 * Turns a pump time program command into a key value for the methods report. Solenoid valve, port
 * and degassing unit commands each become one string key value with its own ID and localized
 * caption. That key value is wrapped in a collection with ID "PumpCommand". Any other command type
 * returns null.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LC2030.Pump.Resources;
using Calvetix.LCDriver.LCBase;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// Time program command value creator.
    /// </summary>
    internal class TimeProgramCommandValueCreator : IModuleCommand
    {
        /// <summary>
        /// This may be null. In that case the solenoid valve position is reported without
        /// conversion.
        /// </summary>
        PumpProperty _pumpProperty;

        /// <summary>
        /// Initializes a new instance of the TimeProgramCommandValueCreator class.
        /// </summary>
        /// <param name="pumpProperty">Pump property.</param>
        public TimeProgramCommandValueCreator(PumpProperty pumpProperty)
        {
            _pumpProperty = pumpProperty;
        }

        #region IModuleCommand メンバー

        /// <summary>
        /// Gets the time program commnad value.
        /// </summary>
        /// <param name="src">Time program command.</param>
        /// <returns>The value of time program command.</returns>
        public IUCKeyValue GetTimeProgramCommandValue(CommandBase src)
        {
            IUCKeyValueString retString = null;
            // This stays null unless one of the three command types below matches.
            IUCKeyValue retContainer = null;

            //Set S/V pos
            if (src is Integrated_Pump_Command_SolenoidValve)
            {
                retString = new KeyValueString_Identification("SV", string.Empty, MethodReportStrings.TimeProgram_SV);
                var srcSolenoidValue = ((Integrated_Pump_Command_SolenoidValve)src).SolenoidValve.ToString();
                if (_pumpProperty != null)
                {
                    // The conversion works on the text form of the valve setting, not on its
                    // numeric value.
                    srcSolenoidValue = _pumpProperty.ConvertSVPositionForReport(srcSolenoidValue);
                }

                retString.Value = srcSolenoidValue;
            }
            //Set Port
            if (src is Integrated_Pump_Command_Port)
            {
                retString = new KeyValueString_Identification("Port", string.Empty, MethodReportStrings.TimeProgram_Port);
                retString.Value = ((Integrated_Pump_Command_Port)src).Port.ToString();
            }

            //Set degassing unit
            if (src is Integrated_Pump_Command_DegassingUnit)
            {
                retString = new KeyValueString_Identification("DegassingUnit", string.Empty, MethodReportStrings.TimeProgram_DegassingUnit);
                int selected = ((Integrated_Pump_Command_DegassingUnit)src).DegassingUnit;
                // The command itself maps the selected index to its display text.
                retString.Value = ((Integrated_Pump_Command_DegassingUnit)src).GetValueText(selected);
            }

            // The type checks are separate ifs, so if more than one matched, the last one assigned
            // would win.
            if (retString != null)
            {
                retContainer = DataHelper.UCProperties.CreateCollection();
                retContainer.ID = "PumpCommand";
                ((IUCKeyValueCollection)retContainer).Add(retString);
            }

            return retContainer;
        }

        #endregion
    }
}
