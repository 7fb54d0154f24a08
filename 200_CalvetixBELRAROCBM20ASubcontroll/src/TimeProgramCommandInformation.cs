using System;
using System.Linq;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// Information of command for time program for subcon module
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="moduleType">module type</param>
        /// <param name="moduleName">module name</param>
        /// <param name="resource">command collection resource</param>
        internal TimeProgramCommandInformation( TimeProgramConstant.EnumModule moduleType, string moduleName, object resource ) : base( moduleType, moduleName, resource )
        {
            //create name of module
            switch( base.ModuleType )
            {
                // Subcon and SubconB each replace the name passed in with their own resource text;
                // any other module type keeps the moduleName given to the base constructor.
                case TimeProgramConstant.EnumModule.Subcon:
                    base.ModuleName = Properties.Resources.TimeProgram_Module_Subcon;
                    break;
                case TimeProgramConstant.EnumModule.SubconB:
                    base.ModuleName = Properties.Resources.TimeProgram_Module_SubconB;
                    break;
            }
        }
        #endregion

        #region internal method for base class
        /// <summary>
        /// get command entry of RC key value
        /// </summary>
        /// <param name="command">enum of command</param>
        /// <returns>command entry of RC key value</returns>
        protected override Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue GetCommandKeyValue( object command )
        {
            // Stays null when the argument is not an EnumSubconCommand or when no entry in the
            // collection maps to it.
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue retObject = null;
            if ( command is TimeProgramConstant.EnumSubconCommand )
            {
                //check target command
                TimeProgramConstant.EnumSubconCommand targetCommandType = ( TimeProgramConstant.EnumSubconCommand )command;

                // First match wins, so if two entries carry IDs that map to the same command, the
                // later one is never returned.
                retObject = base.CommandCollection.Entries.FirstOrDefault( x => GetCommand( x as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue ) == targetCommandType );
            }

            return retObject;
        }

        /// <summary>
        /// check extract subcon command from RC key value
        /// </summary>
        /// <param name="entry">entry of RC key value</param>
        /// <returns>enum of extract subcon command</returns>
        private TimeProgramConstant.EnumSubconCommand GetCommand( Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry )
        {
            // The value -1 marks "no command" for this module; callers compare against this same
            // cast to skip foreign entries, so no real EnumSubconCommand member may use -1.
            TimeProgramConstant.EnumSubconCommand command = (TimeProgramConstant.EnumSubconCommand)(-1);

            // A null entry, such as one produced by the 'as' cast in GetCommandKeyValue, falls
            // through and yields the -1 marker.
            if ( entry != null )
            {
                // Entries are matched only for the two subcon module types; for any other type
                // every entry reads as the -1 marker and no command list is built.
                if ( base.ModuleType == TimeProgramConstant.EnumModule.Subcon
                    || base.ModuleType == TimeProgramConstant.EnumModule.SubconB )
                {
                    //check command from registerd ID
                    if( entry.ID == MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION )
                    {
                        command = TimeProgramConstant.EnumSubconCommand.ValvePositionA;
                    }
                    else if( entry.ID == MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION )
                    {
                        command = TimeProgramConstant.EnumSubconCommand.ValvePositionB;
                    }
                    else if( entry.ID == MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION )
                    {
                        command = TimeProgramConstant.EnumSubconCommand.ValvePositionC;
                    }
                    else if( entry.ID == MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION )
                    {
                        command = TimeProgramConstant.EnumSubconCommand.ValvePositionD;
                    }
                    else if( entry.ID == MethodUIResources.ID_TIME_PROGRAM_SUBCON_SOLENOID_VALVE )
                    {
                        command = TimeProgramConstant.EnumSubconCommand.SolenoidValve;
                    }
                    else if( entry.ID == MethodUIResources.ID_TIME_PROGRAM_SUBCON_DEGASSING_UNIT_STATE )
                    {
                        // An ID that matches none of the six constants leaves the -1 marker, which
                        // filters the entry out of the command list.
                        command = TimeProgramConstant.EnumSubconCommand.DegassingUnitState;
                    }

                }
            }

            return command;
        }

        /// <summary>
        /// Create value list item for displaying combo box
        /// </summary>
        /// <returns>object of value list item</returns>
        /// <remarks>
        /// Value of value list item = TimeProgramConstant.EnumModule

        /// Value of tagg of value list item = WorkingValueList；
        /// value of base.ValueList = Module value list
        /// Value of base.ValueList.ValueListItems[Enum.commnad].Tag = Possible value list
        /// </remarks>
        public override object CreateCommandValueListItem()
        {
            ValueListItem retObj = null;
            ValueList commandList = null;
            
            //update command collection
            base.UpdateCommandCollection();

            // Value is the module enum and the display text is the module name; Tag receives the
            // command list below.
            retObj = new ValueListItem( base.ModuleType, base.ModuleName );
            if ( retObj != null )
            {
                //set value list item for displaying command list
                commandList = CreateCommandList();
                // A module with no recognised commands gives no item at all rather than an item
                // with an empty list.
                if ( commandList != null )
                {
                    retObj.Tag = commandList;
                }
                else
                {
                    //assigned nothing if command is nothing
                    retObj = null;
                }
            }

            return retObj;
        }

        /// <summary>
        /// Create value list item for displaying command combo box
        /// </summary>
        /// <returns>object of value list item</returns>
        /// <remarks>
        /// Value of value list item = TimeProgramConstant.EnumSubconCommand
        /// Value of tagg of value list item = possible value ValueList
        /// </remarks>
        private ValueList CreateCommandList()
        {
            ValueList retValueList = null;
            ValueListItem commandValueList;

            if ( base.CommandCollection != null )
            {
                TimeProgramConstant.EnumSubconCommand command;
                string strCommand;

                foreach ( Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry in base.CommandCollection.Entries )
                {
                    // Reset on every pass so that a value from the previous entry can never carry
                    // over.
                    command = (TimeProgramConstant.EnumSubconCommand)(-1);
                    strCommand = string.Empty;

                    //get command of enum value, and indicates letter of command for user
                    command = GetCommand( entry );
                    strCommand = base.GetCommandText( entry );
                    // With no display text from the resource, the enum name becomes the label
                    // shown to the user, for example "ValveA_Position".
                    if ( strCommand == string.Empty )
                    {
                        //get Enum as letter of command
                        strCommand = command.ToString();
                    }

                    //skip command that does not belong to this module
                    if ( command != (TimeProgramConstant.EnumSubconCommand)(-1) )
                    {
                        // Created lazily so the result stays null when no entry belongs to this
                        // module, which CreateCommandValueListItem relies on.
                        if ( retValueList == null )
                        {
                            retValueList = new ValueList();
                        }

                        //set command to value-list item for displaying command combo box
                        commandValueList = retValueList.ValueListItems.Add( command, strCommand );

                        //set value-list item for accessing possible value
                        //register possible command list to tag
                        commandValueList.Tag = CreatePossibleValues( command, entry );
                    }
                }
            }

            return retValueList;
        }

        /// <summary>
        /// Create possible values from registerd command object
        /// </summary>
        /// <param name="command">target command</param>
        /// <param name="entry">parameter of RCKeyValue</param>
        /// <returns>possible value list</returns>
        private ValueList CreatePossibleValues( TimeProgramConstant.EnumSubconCommand command, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry )
        {
            ValueList retValueList = null;

            switch( command )
            {
                case TimeProgramConstant.EnumSubconCommand.ValvePositionA:  //Valve position
                case TimeProgramConstant.EnumSubconCommand.ValvePositionB:  //Valve position
                case TimeProgramConstant.EnumSubconCommand.ValvePositionC:  //Valve position
                case TimeProgramConstant.EnumSubconCommand.ValvePositionD:  //Valve position
                    // The four valve positions take plain integer items, so the combo box shows
                    // the numbers themselves.
                    CreatePossibleValueList_Int( entry, out retValueList );
                    break;

                case TimeProgramConstant.EnumSubconCommand.SolenoidValve:
                    // Solenoid valve choices are named strings; the item value is sent to the
                    // instrument and the name is what the user sees.
                    CreatePossibleValueList_String( entry, out retValueList );
                    break;

                case TimeProgramConstant.EnumSubconCommand.DegassingUnitState:   //Degassing unit mode
                    // Degassing unit states are integers with fixed labels taken from
                    // DEGASSING_UNIT_TEXTS in the same order.
                    CreatePossibleValueList_Int( entry, out retValueList, TimeProgramConstant.DEGASSING_UNIT_TEXTS );
                    break;
            }

            // Null for a command not handled above, and also when the entry supplies no possible
            // values.
            return retValueList;
        }

        /// <summary>
        /// Create possible value list of integer
        /// </summary>
        /// <param name="entry">parameter of RCKeyValue</param>
        /// <param name="valueList">Possible value list</param>
        /// <param name="displayValue">Display text of each value</param>
        private void CreatePossibleValueList_Int( Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry, out ValueList valueList, string[] displayValue )
        {
            valueList = null;
            ValueListItem item = null;

            //set value-list item for accessing possible value
            int[] valueListFromRC = GetPossiblesValueInt( entry );
            if ( valueListFromRC != null )
            {
                //create possible values
                valueList = new ValueList();
                for ( int i = 0; i < valueListFromRC.Length; i++ )
                {
                    //register possible command list to value-list item as value, and indicate valid value to user
                    item = valueList.ValueListItems.Add( valueListFromRC[i] );
                    // Labels are matched to values by position. With 3 values and 2 texts, the
                    // third item keeps its default text; texts beyond the value count go unused.
                    if( i < displayValue.Length )
                    {
                        item.DisplayText = displayValue[i];
                    }
                }
            }

        }

        /// <summary>
        /// Create possible value list of integer
        /// </summary>
        /// <param name="entry">parameter of RCKeyValue</param>
        /// <param name="valueList">Possible value list</param>
        private void CreatePossibleValueList_Int( Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry, out ValueList valueList )
        {
            valueList = null;

            //set value-list item for accessing possible value
            int[] valueListFromRC = GetPossiblesValueInt( entry );
            if ( valueListFromRC != null )
            {
                //create possible values                        
                valueList = new ValueList();
                foreach ( int value in valueListFromRC )
                {
                    //register possible command list to value-list item as value, and indicate valid value to user
                    valueList.ValueListItems.Add( value );
                }
            }

        }

        /// <summary>
        /// Create possible value list of string
        /// </summary>
        /// <param name="entry">parameter of RCKeyValue</param>
        /// <param name="valueList">Possible value list</param>
        private void CreatePossibleValueList_String( Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue entry, out ValueList valueList )
        {
            valueList = null;
            
            //set value-list item for accessing possible value
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString[] valueListFromRC = GetPossiblesValueString( entry );
            if ( valueListFromRC != null )
            {
                //create possible values
                valueList = new ValueList();
                foreach ( Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesNamedString value in valueListFromRC )
                {
                    //register possible command list to value-list item, and indicate name for user and value for instrument
                    valueList.ValueListItems.Add( value.Value, value.DisplayValue );
                }
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Indicate initial value of command
        /// </summary>
        /// <param name="commandObject">enum of command</param>
        public override object GetInitialValue( object commandObject )
        {
            TimeProgramConstant.EnumSubconCommand command;

            // Anything that is not a subcon command, null included, yields no initial value.
            if ( !(commandObject is TimeProgramConstant.EnumSubconCommand) )
            {
                return null;
            }

            command = (TimeProgramConstant.EnumSubconCommand)commandObject;
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue targetEntry = null;
            object initialValue = null;

            //get target entry
            targetEntry = base.CommandCollection.Entries.FirstOrDefault( target => GetCommand( target ) == command );

            //set initial value
            if ( targetEntry is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt )
            {
                initialValue = GetDefaultValueInt( targetEntry );
            }
            else if ( targetEntry is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble )
            {
                initialValue = GetDefaultValueDouble( targetEntry );
            }
            else if ( targetEntry is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString )
            {
                initialValue = GetDefaultValueString( targetEntry );
            }

            // Null when no entry matches the command or when the entry is not an int, double or
            // string key value.
            return initialValue;
        }
        #endregion
    }
}
