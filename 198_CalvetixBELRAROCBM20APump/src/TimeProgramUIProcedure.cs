using CalvetixResources = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;
using Calvetix.UniversalControl.ResourceInterfaces;
using Infragistics.Win;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// This class is the definition class modules and module information and command information(each instruments) on time program.
	/// </summary>
	internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
	{
		#region [constructor]
		/// <summary>
		/// This method is constructor TimeProgramUIProcedure class.
		/// </summary>
		internal TimeProgramUIProcedure()
		{
			Module = TimeProgramConstant.EnumModule.Pumps;
        }
        #endregion

		/// <summary>
		/// Create time program command for given command and value
		/// </summary>
		/// <param name="module">module</param>
		/// <param name="command">command type</param>
		/// <param name="value">command value</param>
		/// <returns>time program command, or null if the command is unknown</returns>
		protected override TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
		{
			TimeProgramData.CommandBase time = null;
			// Starts at the -1 sentinel so a non-pump command matches no case and the method
			// returns null.
			TimeProgramConstant.EnumPumpCommand targetCommandType = unchecked((TimeProgramConstant.EnumPumpCommand) (- 1));
			if (command is TimeProgramConstant.EnumPumpCommand)
			{
				targetCommandType = (TimeProgramConstant.EnumPumpCommand) command;
			}
			
			switch (targetCommandType)
			{
				case TimeProgramConstant.EnumPumpCommand.SV_PumpA:
					Pump_Command_SolenoidValveA solenoidValveA = new Pump_Command_SolenoidValveA();
					// A non-string value leaves the valve setting at the command object's own
					// initial value instead of failing.
					if (value is System.String)
					{
						solenoidValveA.SolenoidValve = (System.String) value;
					}
					time = solenoidValveA;
					break;
				case TimeProgramConstant.EnumPumpCommand.SV_PumpB:
					Pump_Command_SolenoidValveB solenoidValveB = new Pump_Command_SolenoidValveB();
					if (value is System.String)
					{
						solenoidValveB.SolenoidValve = (System.String) value;
					}
					time = solenoidValveB;
					break;
				case TimeProgramConstant.EnumPumpCommand.SV_PumpC:
					Pump_Command_SolenoidValveC solenoidValveC = new Pump_Command_SolenoidValveC();
					if (value is System.String)
					{
						solenoidValveC.SolenoidValve = (System.String) value;
					}
					time = solenoidValveC;
					break;
				case TimeProgramConstant.EnumPumpCommand.SV_PumpD:
					Pump_Command_SolenoidValveD solenoidValveD = new Pump_Command_SolenoidValveD();
					if (value is System.String)
					{
						solenoidValveD.SolenoidValve = (System.String) value;
					}
					time = solenoidValveD;
					break;
			}

			return time;
        }

        /// <summary>
        /// Creates module collection
        /// </summary>
        /// <returns>ValueList's module and module text</returns>
        public override ValueList CreateModuleValueList()
        {
		    ValueList list = new ValueList();
            // The base result replaces the list created just above, so only the base module list
            // is returned.
            list = base.CreateModuleValueList();
			return list;
        }

		/// <summary>
		/// Get module type by module ID
		/// </summary>
		/// <param name="moduleID">module ID</param>
		/// <param name="port">port</param>
		/// <param name="moduleName">module name</param>
		/// <param name="moduleType">module type</param>
		/// <param name="moduleText">module display text</param>
		protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
		{
            // The base resolves the type and text first; a pump module ID then overrides both with
            // the pump values.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

			if (moduleID == MethodUIResources.MODULE_TYPE_PUMP)
			{
				moduleType = TimeProgramConstant.EnumModule.Pumps;
				moduleText = CalvetixResources.TimeProgram_Module_Pump;
			}
		}

        /// <summary>
        /// Create TimeProgramCommandInformation
        /// </summary>
        /// <param name="moduleType">module type</param>
        /// <param name="moduleText">module display text</param>
        /// <param name="resourceObject">Rapid resource</param>
        /// <returns>command information, or null if the resource is not valid</returns>
        protected override  TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            IUCResources resource = resourceObject as IUCResources;

            // A resource of the wrong type or null gives no command information rather than an
            // exception.
            if (resource == null)
            {
                return null;
            }
            return new TimeProgramCommandInformation(moduleType,moduleText,resource);         
        }
     
    
        /// <summary>
        /// Get initial value
        /// </summary>
        /// <param name="module">module type</param>
        /// <param name="command">command type</param>
        /// <returns>initial value of the command</returns>
		public override object GetInitialValue(TimeProgramConstant.EnumModule module, object command)
        {
			object initialValue = null;
			// Returns null until the command map exists, and for any command that is not a pump
			// command; the module argument is not used.
			if (_timeProgramCommnadMap != null && command is TimeProgramConstant.EnumPumpCommand)
			{
				initialValue = _timeProgramCommnadMap.GetInitialValue((TimeProgramConstant.EnumPumpCommand) command);
			}

			return initialValue;
        }

	}
}
