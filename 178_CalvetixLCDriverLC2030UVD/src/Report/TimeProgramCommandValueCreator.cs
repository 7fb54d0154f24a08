/*
 * Converts one time-program command into a report value. The command's concrete type picks an
 * identification ID and a caption from MethodReportStrings, and its setting becomes the text
 * value. A matched parameter is wrapped in a new collection with the ID "UVCommand"; a command of
 * any other type yields null.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBase;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.UVD.Resources;
using Calvetix.LCDriver.LC2030.UVD.Properties;

namespace Calvetix.LCDriver.LC2030.UVD.Report
{
    class TimeProgramCommandValueCreator : IModuleCommand
    {

        #region IModuleCommand メンバ

        public IUCKeyValue GetTimeProgramCommandValue(CommandBase src)
        {
            IUCKeyValueString param = null;
            IUCKeyValue rcValue = null;
            // The checks are separate ifs, not else-if, so if src matched more than one type, the
            // last match would decide param.
            if (src is Integrated_UVD_Command_Wavelength1)
            {
                param = new KeyValueString_Identification("Wavelength1", string.Empty, MethodReportStrings.TimeProgram_Wavelength1);
                // Wavelength text comes from ToString under the current culture.
                param.Value = ((Integrated_UVD_Command_Wavelength1)src).Wavelength.ToString();
            }
            if (src is Integrated_UVD_Command_Wavelength2)
            {
                param = new KeyValueString_Identification("Wavelength2", string.Empty, MethodReportStrings.TimeProgram_Wavelength2);
                param.Value = ((Integrated_UVD_Command_Wavelength2)src).Wavelength.ToString();
            }
            if (src is Integrated_UVD_Command_Lamp)
            {
                param = new KeyValueString_Identification("Lamp", string.Empty, MethodReportStrings.TimeProgram_Lamp);
                int value = ((Integrated_UVD_Command_Lamp)src).Lamp;
                // Lamp, Response, Polarity and Waste each read their integer setting and ask the
                // command itself for its display text through GetValueText.
                param.Value = ((Integrated_UVD_Command_Lamp)src).GetValueText(value);
            }
            if (src is Integrated_UVD_Command_Response)
            {
                param = new KeyValueString_Identification("Response", string.Empty, MethodReportStrings.TimeProgram_Response);
                int value = ((Integrated_UVD_Command_Response)src).Response;
                param.Value = ((Integrated_UVD_Command_Response)src).GetValueText(value);
            }
            if (src is Integrated_UVD_Command_PolarityType)
            {
                param = new KeyValueString_Identification("Polarity", string.Empty, MethodReportStrings.TimeProgram_Polarity);
                int value = ((Integrated_UVD_Command_PolarityType)src).Polarity;
                param.Value = ((Integrated_UVD_Command_PolarityType)src).GetValueText(value);
            }
            if (src is Integrated_UVD_Command_Waste)
            {
                param = new KeyValueString_Identification("Waste", string.Empty, MethodReportStrings.TimeProgram_Waste);
                int value = ((Integrated_UVD_Command_Waste)src).Waste;
                param.Value = ((Integrated_UVD_Command_Waste)src).GetValueText(value);
            }
            if (src is Integrated_UVD_Command_Zero)
            {
                // Zero carries no setting, so its parameter is given no Value.
                param = new KeyValueString_Identification("Zero", string.Empty, MethodReportStrings.TimeProgram_Zero);
            }

            // A null param means src was none of the seven command types; the caller then receives
            // null rather than an empty collection.
            if (param != null)
            {
                // The collection holds exactly one parameter.
                rcValue = UCProperties.CreateCollection();
                rcValue.ID = "UVCommand";
                ((IUCKeyValueCollection)rcValue).Add(param);
            }

            return rcValue;
        }

        #endregion
    }
}
