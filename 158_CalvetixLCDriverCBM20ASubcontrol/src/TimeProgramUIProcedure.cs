/*
 * Supplies the subcontroller-specific parts of the time-program editor on top of
 * TimeProgramUIProcedureBase. GetModuleType maps a module ID and port to EnumModule.Subcon or
 * SubconB with display text. CreateTimeProgramCommand then dispatches on that module and the
 * command enum to build the matching TimeProgramData command object, copying in the value only
 * when it has the expected type. CreateCommnadInfoarmation wraps the resources in a
 * TimeProgramCommandInformation, and GetInitialValue looks up a command's starting value in the
 * inherited command map. Unrecognised modules, commands or resource objects give null rather than
 * an exception.
 */
#region — using

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

using EnumModule = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule;
using EnumSubconCommand = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumSubconCommand;
using CommandBase = Calvetix.LCDriver.CommonData.TimeProgramData.CommandBase;
using IUCResources = Calvetix.UniversalControl.ResourceInterfaces.IUCResources;
using SubconResources = Calvetix.LCDriver.CBM20A.Subcontroller.Properties.Resources;
#endregion

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
	/// <summary>
	/// タイムプログラム用のデータ
	/// </summary>
	internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
	{
		#region -- Constructor --
		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal TimeProgramUIProcedure()
			: base(EnumModule.Subcon)
		{
		}
		#endregion

		#region -- CreateTimeProgramCommand --
		/// <summary>
		/// コマンドを作成する
		/// </summary>
		/// <param name="module">モジュール</param>
		/// <param name="command">コマンド名</param>
		/// <param name="value">値</param>
		/// <returns>コマンド</returns>
		protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
		{
			// Stays null for any module other than Subcon and SubconB.
			CommandBase result = null;

			// モジュールで分岐
			EnumModule moduleType = EnumModule.Unknown;
			// A module argument that is not an EnumModule falls back to None and so yields no command
			// instead of throwing.
			if (module is EnumModule) moduleType = (EnumModule)module;
			// Example: module SubconB, command ValvePositionC and value 2 go to
			// CreateCommand_SubconB, which returns a SubconB_Command_ValveC_Position whose Valve
			// is 2.
			switch (moduleType)
			{
				case EnumModule.Subcon:
					result = this.CreateCommand_Subcon(command, value);
					break;
				case EnumModule.SubconB:
					result = this.CreateCommand_SubconB(command, value);
					break;
			}

			return result;
		}

		#region · SubconA
		/// <summary>「Subcon(CBM-20)」用情報が確保可能なコマンドを作成して返す</summary>
		/// <param name="command">コマンドの文字列</param>
		/// <param name="value">コマンドに対応する値</param>
		/// <returns>作成されたコマンド、又は、null:対応するコマンドが無い場合</returns>
		private CommandBase CreateCommand_Subcon(object command, object value)
		{
			// Port A supports six commands: the four valve positions, the solenoid valve and the
			// degassing unit state. Unknown and any other command return null.
			CommandBase result = null;

			EnumSubconCommand enumCommand = EnumSubconCommand.Unknown;
			// A command argument that is not an EnumSubconCommand is treated as None, giving a null result.
			if (command is EnumSubconCommand) enumCommand = (EnumSubconCommand)command;
			switch (enumCommand)
			{
				case EnumSubconCommand.Unknown: break;
				case EnumSubconCommand.ValvePositionA:
					{
						TimeProgramData.SubconA_Command_ValveA_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveA_Position();
						// A value of another type, such as the string "2", is not converted; the
						// command is still returned with Valve left at its default.
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.ValvePositionB:
					{
						TimeProgramData.SubconA_Command_ValveB_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveB_Position();
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.ValvePositionC:
					{
						TimeProgramData.SubconA_Command_ValveC_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveC_Position();
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.ValvePositionD:
					{
						TimeProgramData.SubconA_Command_ValveD_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_ValveD_Position();
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.SolenoidValve:
					{
						TimeProgramData.SubconA_Command_SolenoidValve_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_SolenoidValve_Position();
						// Unlike the valve commands, the solenoid valve takes a string, so an int
						// value is ignored and the property keeps its default.
						if (value is string)
							cmd.SolenoidValve = (string)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.DegassingUnitState:
					{
						TimeProgramData.SubconA_Command_DegassingUnitMode cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconA_Command_DegassingUnitMode();
						// The degassing state is an int and is set only when the value is one.
						if (value is int)
							cmd.DegassingUnitState = (int)value;
						result = cmd;
						break;
					}
			}

			return result;
		}
		#endregion

		#region · SubconB
		/// <summary>「Subcon(CBM-20) PORT B」用情報が確保可能なコマンドを作成して返す</summary>
		/// <param name="command">コマンドの文字列</param>
		/// <param name="value">コマンドに対応する値</param>
		/// <returns>作成されたコマンド、又は、null:対応するコマンドが無い場合</returns>
		private CommandBase CreateCommand_SubconB(object command, object value)
		{
			// Port B builds only the four valve-position commands. SolenoidValve and
			// DegassingUnitState fall through the switch and return null, in line with the port-B
			// report, which has no degassing or solenoid section.
			CommandBase result = null;

			EnumSubconCommand enumCommand = EnumSubconCommand.Unknown;
			// A command that is not an EnumSubconCommand stays Unknown and produces null.
			if (command is EnumSubconCommand) enumCommand = (EnumSubconCommand)command;
			switch (enumCommand)
			{
				case EnumSubconCommand.Unknown: break;
				case EnumSubconCommand.ValvePositionA:
					{
						TimeProgramData.SubconB_Command_ValveA_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveA_Position();
						// As on port A, a non-int value leaves Valve at its default instead of
						// failing.
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.ValvePositionB:
					{
						TimeProgramData.SubconB_Command_ValveB_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveB_Position();
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.ValvePositionC:
					{
						TimeProgramData.SubconB_Command_ValveC_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveC_Position();
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
				case EnumSubconCommand.ValvePositionD:
					{
						TimeProgramData.SubconB_Command_ValveD_Position cmd = new Calvetix.LCDriver.CommonData.TimeProgramData.SubconB_Command_ValveD_Position();
						if (value is int)
							cmd.Valve = (int)value;
						result = cmd;
						break;
					}
			}

			return result;
		}
		#endregion
		#endregion

		#region -- CreateCommnadInfoarmation --

		/// <summary>
		/// 情報構築
		/// </summary>
		/// <param name="moduleType">モジュールの種類</param>
		/// <param name="moduleText">モジュールのタイトル表示</param>
		/// <param name="resourceObject">モジュールが持っているパラメータをリソースから取得するための情報</param>
		/// <returns>タイムプログラム情報</returns>
		protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(EnumModule moduleType, string moduleText, object resourceObject)
		{
			// A resourceObject that is not IUCResources gives null, so no command information is
			// built for it.
			IUCResources resource = resourceObject as IUCResources;
			if (resource == null)
			{
				return null;
			}
			TimeProgramCommandInformation result = new TimeProgramCommandInformation(moduleType, moduleText, resource);
			return result;
		}
		#endregion

		#region -- GetModuleType --
		/// <summary>
		/// モジュールタイプを取得する
		/// </summary>
		/// <param name="moduleID">モジュールID</param>
		/// <param name="port">ポート</param>
		/// <param name="moduleName">モジュール名</param>
		/// <param name="moduleType">モジュールの種類</param>
		/// <param name="moduleText">モジュールのタイトル表示</param>
		protected override void GetModuleType(int moduleID, int port, string moduleName, out EnumModule moduleType, out string moduleText)
		{
			// The base call fills both out parameters first, but every branch below assigns both
			// again, so the base values never reach the caller.
			base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

			if (moduleID == ResourcePropertyConst.MODULE_TYPE_SUBCON)
			{
				// Example: the subcontroller ID with MODULE_PORT_B gives SubconB and the port-B
				// title; MODULE_PORT_A gives Subcon and the port-A title.
				if( port == ResourcePropertyConst.MODULE_PORT_A )
				{
					moduleType = EnumModule.Subcon;
					moduleText = SubconResources.TimeProgram_Module_Subcon;
				}
				else if( port == ResourcePropertyConst.MODULE_PORT_B )
				{
					moduleType = EnumModule.SubconB;
					moduleText = SubconResources.TimeProgram_Module_SubconB;
				}
                else
                {
                    // Any port other than A or B is treated as port A rather than rejected.
                    moduleType = EnumModule.Subcon;
                    moduleText = SubconResources.TimeProgram_Module_Subcon;
                }
			}
			else
			{
				// Other module IDs give Unknown with empty text, which CreateTimeProgramCommand
				// turns into a null command.
				moduleType = EnumModule.Unknown;
				moduleText = string.Empty;
			}
		}
		#endregion
				
		#region -- GetInitialValue --
		/// <summary>
		/// 初期値を取得する
		/// </summary>
		/// <param name="type">モジュールの種類</param>
		/// <param name="command">コマンドの種類</param>
		/// <returns>初期値</returns>
		public override object GetInitialValue(EnumModule type, object command)
		{
			// The module type is not consulted, so port A and port B get the same initial value
			// for the same command.
			object result = null;
			// A non-EnumSubconCommand command has no initial value and yields null.
			if (command is EnumSubconCommand)
			{
				// The command enum alone is the lookup key into the inherited command map.
				result = _timeProgramCommnadMap.GetInitialValue((EnumSubconCommand)command);
			}
			return result;
		}
		#endregion
	}
}
