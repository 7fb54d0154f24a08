using System.Linq;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// This class defines user procedure for the Time Program Window.
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal TimeProgramUIProcedure()
            : base()
        {
            // Fixes the module type used by this procedure to the external routing autosampler.
            Module = EnumModule.Autosampler;
        }

        /// <summary>
        /// Creates a command object to set to the current row.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override CommandBase CreateTimeProgramCommand(object module,
                                                                object command,
                                                                object value)
        {
            CommandBase timeCommand = null;

            // Allays a member of module command
            EnumAutosamplerCommand commandType = EnumAutosamplerCommand.Unknown;

            // convert type
            if (command is EnumAutosamplerCommand)
                commandType = (EnumAutosamplerCommand)command;

            // Selects from command type.
            switch (commandType)
            {
                // Commands not listed here, including NoCommand, leave the result null so no row
                // command is created.
                case EnumAutosamplerCommand.Inject:     // Inject Command

                    timeCommand = new Autosampler_Command_Inject();
                    break;

                case EnumAutosamplerCommand.Rinse:    // Rinse Command

                    timeCommand = new Autosampler_Command_Rinse();
                    break;

                case EnumAutosamplerCommand.Spurge:    // Spurge Command

                    timeCommand = new Autosampler_Command_Spurge();
                    break;
            }

            return timeCommand;
        }

        /// <summary>
        /// Creates a TimeProgramCommandInformation object.  (Override the base method)
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="moduleText"></param>
        /// <param name="resourceObject"></param>
        /// <returns>TimeProgramCommandInformation object</returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(EnumModule moduleType,
                                                                                       string moduleText,
                                                                                       object resourceObject)
        {
            // The resource object must implement IRCResources; otherwise no command information is
            // created and null is returned.
            IUCResources resource = resourceObject as IUCResources;
            if (resource == null)
                return null;

            return new TimeProgramCommandInformation(moduleType, moduleText, resource);
        }

        /// <summary>
        /// Gets the module type and name by using module information. (Override the base method)
        /// </summary>
        /// <param name="moduleID"></param>
        /// <param name="port"></param>
        /// <param name="moduleName"></param>
        /// <param name="moduleType"></param>
        /// <param name="moduleText"></param>
        protected override void GetModuleType(int moduleID,
                                              int port,
                                              string moduleName,
                                              out EnumModule moduleType,
                                              out string moduleText)
        {
            // The base result is kept for all other module IDs; only the autosampler ID is
            // overridden below.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

            // Autosampler modules get the external routing type and the localized autosampler name
            // in place of the base values.
            if (moduleID == MethodUIResources.MODULE_TYPE_AUTOSAMPLER)
            {
                moduleType = EnumModule.Autosampler;
                moduleText = Calvetix.BELRARO.CBM20A.Autosampler.Properties.Resources.TimeProgram_Module_Autosampler;
            }
        }
    }
}
