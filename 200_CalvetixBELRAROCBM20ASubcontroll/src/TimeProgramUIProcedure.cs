/*
 * Turns a module, command and value chosen in the time-program editor into a typed command object,
 * and tells the base procedure which module a connected unit stands for. CreateTimeProgramCommand
 * routes on the module enum to one of two per-port builders, which switch on the subcon command
 * enum and copy the value in when it has the expected CLR type. GetModuleType maps a module ID and
 * port to Subcon or SubconB, and CreateCommnadInfoarmation wraps that module's command resources
 * in a TimeProgramCommandInformation. GetInitialValue reads defaults through the
 * _timeProgramCommnadMap field held by the base class.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// Procedure for time program for subcon module
    /// </summary>
    internal class TimeProgramUIProcedure : CommonUI.TimeProgramUIProcedureBase
    {
        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        internal TimeProgramUIProcedure() : base( TimeProgramConstant.EnumModule.Subcon )
        {
        }
        #endregion

        #region internal internal method for command processing
        /// <summary>
        /// Procedure for CreateTimeProgramCommand
        /// </summary>
        /// <param name="module">enum of module</param>
        /// <param name="command">enum of command</param>
        /// <param name="value">value</param>
        /// <returns>object of command</returns>
        protected override TimeProgramData.CommandBase CreateTimeProgramCommand( object module, object command, object value )
        {
            TimeProgramData.CommandBase retObj = null;

            //cast to enum of module from object
            TimeProgramConstant.EnumModule moduleType = TimeProgramConstant.EnumModule.Unknown;
            // A module argument that is not an EnumModule leaves moduleType at Unknown, which
            // matches no case below, so the method returns null.
            if ( module is TimeProgramConstant.EnumModule )
            {
                moduleType = ( TimeProgramConstant.EnumModule )module;
            }

            //create command
            switch ( moduleType )
            {
                // Port A and port B units get separate builders because each produces its own
                // family of command classes, SubconA_* or SubconB_*.
                case TimeProgramConstant.EnumModule.Subcon:
                    retObj = CreateCommand_Subcon( command, value );
                    break;
                case TimeProgramConstant.EnumModule.SubconB:
                    retObj = CreateCommand_SubconB( command, value );
                    break;

            }

            // Null means no command could be built: an unknown module, or a command the chosen
            // builder has no case for.
            return retObj;
        }


        /// <summary>
        /// Procedure for CreateCommand_Subcon
        /// </summary>
        /// <param name="command">enum of command</param>
        /// <param name="value">value</param>
        /// <returns>object of command</returns>
        private TimeProgramData.CommandBase CreateCommand_Subcon( object command, object value )
        {
            TimeProgramData.CommandBase retObj = null;

            //cast to enum of command from object
            TimeProgramConstant.EnumSubconCommand cmd = (TimeProgramConstant.EnumSubconCommand)(-1);
            // A command that is not an EnumSubconCommand keeps the -1 value, which matches no
            // case, so the builder returns null.
            if ( command is TimeProgramConstant.EnumSubconCommand )
            {
                cmd = ( TimeProgramConstant.EnumSubconCommand )command;
            }

            //create command
            switch ( cmd )
            {
                // Each valve case builds its own command class and differs only in the type; the
                // valve number comes from the caller's value.
                case TimeProgramConstant.EnumSubconCommand.ValvePositionA:
                    {
                        TimeProgramData.SubconA_Command_ValveA_Position cmdObj = new TimeProgramData.SubconA_Command_ValveA_Position();

                        //convert value
                        if ( value is int )
                        {
                            // A value that is not a boxed int, such as null or a long, is not
                            // copied, yet the command is still returned with Valve at whatever the
                            // new object holds.
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.ValvePositionB:
                    {
                        TimeProgramData.SubconA_Command_ValveB_Position cmdObj = new TimeProgramData.SubconA_Command_ValveB_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.ValvePositionC:
                    {
                        TimeProgramData.SubconA_Command_ValveC_Position cmdObj = new TimeProgramData.SubconA_Command_ValveC_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.ValvePositionD:
                    {
                        TimeProgramData.SubconA_Command_ValveD_Position cmdObj = new TimeProgramData.SubconA_Command_ValveD_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                // The solenoid valve takes a string value, matching the string possible-value list
                // the command information builds for this command.
                case TimeProgramConstant.EnumSubconCommand.SolenoidValve:
                    {
                        TimeProgramData.SubconA_Command_SolenoidValve_Position cmdObj = new TimeProgramData.SubconA_Command_SolenoidValve_Position();

                        //convert value
                        if ( value is string )
                        {
                            // A non-string value leaves SolenoidValve unset, while the command
                            // object is still returned.
                            cmdObj.SolenoidValve = ( string )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.DegassingUnitState:
                    {
                        // The degassing unit state is an int and is copied the same way as a valve
                        // position.
                        TimeProgramData.SubconA_Command_DegassingUnitMode cmdObj = new TimeProgramData.SubconA_Command_DegassingUnitMode();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.DegassingUnitState = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;


            }

            // The returned object is a SubconA_* command or null.
            return retObj;
        }

        /// <summary>
        /// Procedure for CreateCommand_SubconB
        /// </summary>
        /// <param name="command">enum of command</param>
        /// <param name="value">value</param>
        /// <returns>object of command</returns>
        private TimeProgramData.CommandBase CreateCommand_SubconB( object command, object value )
        {
            TimeProgramData.CommandBase retObj = null;

            //cast to enum of command from object
            TimeProgramConstant.EnumSubconCommand cmd = (TimeProgramConstant.EnumSubconCommand)(-1);
            // Uses the same -1 value for a command that is not an EnumSubconCommand, so such input
            // gives null.
            if ( command is TimeProgramConstant.EnumSubconCommand )
            {
                cmd = ( TimeProgramConstant.EnumSubconCommand )command;
            }

            //create command
            switch ( cmd )
            {
                // Only the four valve-position commands have cases here; SolenoidValve and
                // DegassingUnitState find no case for port B and give null.
                case TimeProgramConstant.EnumSubconCommand.ValvePositionA:
                    {
                        TimeProgramData.SubconB_Command_ValveA_Position cmdObj = new TimeProgramData.SubconB_Command_ValveA_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.ValvePositionB:
                    {
                        TimeProgramData.SubconB_Command_ValveB_Position cmdObj = new TimeProgramData.SubconB_Command_ValveB_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.ValvePositionC:
                    {
                        TimeProgramData.SubconB_Command_ValveC_Position cmdObj = new TimeProgramData.SubconB_Command_ValveC_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;

                case TimeProgramConstant.EnumSubconCommand.ValvePositionD:
                    {
                        TimeProgramData.SubconB_Command_ValveD_Position cmdObj = new TimeProgramData.SubconB_Command_ValveD_Position();

                        //convert value
                        if ( value is int )
                        {
                            cmdObj.Valve = ( int )value;
                        }

                        retObj = cmdObj;
                    }
                    break;
            }

            // The returned object is a SubconB_* command or null.
            return retObj;
        }

        #endregion

        #region internal method for create command informataion
        /// <summary>
        /// Procedure for CreateCommnadInfoarmation
        /// </summary>
        /// <param name="moduleType">enum of module type</param>
        /// <param name="moduleText">module name</param>
        /// <param name="resourceObject">command collection resource</param>
        /// <returns>object of command information</returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation( TimeProgramConstant.EnumModule moduleType, string moduleText,  object resourceObject )
        {
            // The resource arrives as object; it must implement IUCResources, or no command
            // information is built.
            Calvetix.UniversalControl.ResourceInterfaces.IUCResources resourceCollection = resourceObject as Calvetix.UniversalControl.ResourceInterfaces.IUCResources;
            if ( resourceCollection == null )
            {
                return null;
            }

            // The TimeProgramCommandInformation constructor replaces moduleText with the resource
            // name for Subcon or SubconB, so the text passed here does not decide the displayed
            // name for those modules.
            return new TimeProgramCommandInformation( moduleType, moduleText, resourceCollection );
        }

        /// <summary>
        /// Procedure for GetModuleType
        /// </summary>
        /// <param name="moduleID">module id</param>
        /// <param name="port">port index</param>
        /// <param name="moduleName">module name</param>
        /// <param name="moduleType">enum of module type</param>
        /// <param name="moduleText">module name</param>
        protected override void GetModuleType( int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText )
        {
            // The base values are overwritten in every branch below, so this override alone
            // decides moduleType and moduleText.
            base.GetModuleType( moduleID, port, moduleName, out moduleType, out moduleText );

            // Only the subcon module ID is handled; any other ID is reported as Unknown with empty
            // text.
            if( moduleID == MethodUIResources.MODULE_TYPE_SUBCON )
            {
                // Port A maps to Subcon and port B to SubconB; the name text comes from this
                // assembly's resources.
                if ( port == MethodUIResources.MODULE_PORT_A )
                {
                    moduleType = TimeProgramConstant.EnumModule.Subcon;
                    moduleText = Properties.Resources.TimeProgram_Module_Subcon;
                }
                else if ( port == MethodUIResources.MODULE_PORT_B )
                {
                    moduleType = TimeProgramConstant.EnumModule.SubconB;
                    moduleText = Properties.Resources.TimeProgram_Module_SubconB;
                }
                else
                {
                    // A subcon on any port other than A or B is treated as port A, so it is given
                    // the Subcon module and its commands.
                    moduleType = TimeProgramConstant.EnumModule.Subcon;
                    moduleText = Properties.Resources.TimeProgram_Module_Subcon;
                }
            }
            else
            {
                // Empty text with Unknown marks a module this procedure does not handle.
                moduleType = TimeProgramConstant.EnumModule.Unknown;
                moduleText = string.Empty;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Indicate initial value of command
        /// </summary>
        /// <param name="type">enum of module type</param>
        /// <param name="command">enum of command</param>
        public override object GetInitialValue( TimeProgramConstant.EnumModule type, object command )
        {
            // The type argument is not read; the result depends only on the command.
            object initialValue = null;
            if ( command is TimeProgramConstant.EnumSubconCommand )
            {
                // Any command that is not an EnumSubconCommand gives null without consulting the
                // map.
                initialValue = this._timeProgramCommnadMap.GetInitialValue( ( TimeProgramConstant.EnumSubconCommand )command );
            }
            return initialValue;
        }
        #endregion
    }
}
