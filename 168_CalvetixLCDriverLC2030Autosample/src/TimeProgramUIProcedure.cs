/*
 * Plugs the autosampler into the shared time program editor. It fixes the module type and creates
 * the matching command object for each of the three command values. It also supplies the
 * command-information class built from resources, and maps the autosampler module ID to the
 * autosampler module type and label.
 */
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        internal TimeProgramUIProcedure()
            : base()
        {
            this.Module = TimeProgramConstant.EnumModule.Autosampler;
        }

        /// <summary>
        /// Anything other than one of the three commands, including a value of a different enum
        /// type, ends as Unknown and yields null; module and value are not used here.
        /// </summary>
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            CommandBase createdCommand = null;

            TimeProgramConstant.EnumAutosamplerCommand commandType =
                TimeProgramConstant.EnumAutosamplerCommand.Unknown;
            if (command is TimeProgramConstant.EnumAutosamplerCommand)
            {
                commandType = (TimeProgramConstant.EnumAutosamplerCommand)command;
            }

            switch (commandType)
            {
                case TimeProgramConstant.EnumAutosamplerCommand.Rinse:
                    createdCommand = new Integrated_Autosampler_Command_Rinse();
                    break;
                case TimeProgramConstant.EnumAutosamplerCommand.Inject:
                    createdCommand = new Integrated_Autosampler_Command_Inject();
                    break;
                case TimeProgramConstant.EnumAutosamplerCommand.Spurge:
                    createdCommand = new Integrated_Autosampler_Command_Spurge();
                    break;
            }

            return createdCommand;
        }

        /// <summary>
        /// A resource object that is not IUCResources gives null instead of an information object.
        /// </summary>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            IUCResources resIF = resourceObject as IUCResources;
            if (resIF == null)
            {
                return null;
            }

            return new TimeProgramCommandInformation(moduleType, moduleText, resIF) as TimeProgramCommandInformationBase;
        }

        protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            // The base mapping runs first. For the autosampler ID both outputs are then
            // overwritten; for any other ID the base results stand.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_AUTOSAMPLER)
            {
                moduleType = TimeProgramConstant.EnumModule.Autosampler;
                moduleText = Properties.Resources.TimeProgram_Module_Autosampler;
            }
        }
    }
}
