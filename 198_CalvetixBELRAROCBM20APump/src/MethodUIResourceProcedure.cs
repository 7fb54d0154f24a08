/*
 * Builds the pump's time-program command list, made of one solenoid-valve switching command per
 * configured port. The constructor creates the flow-program line count item and sets the module
 * type, and SetMethodUIResource publishes that item. CreateCommandList copies the model name,
 * resets the four per-port fields, fills each from its matching port entry through
 * CreateSolenoidValveCommand, then rebuilds the inherited command list from the fields that are
 * not null. The per-port fields only carry state between the steps of one CreateCommandList call.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>タイムプログラムコマンドリスト作成処理</summary>
	internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
	{
		/// <summary>
		/// Index into each possible-value array that is used as the default; 0 picks the first
		/// entry, e.g. "A" for FCV10 or "A-A-A" for FCV11AL.
		/// </summary>
		private static readonly int INIT_SV_INDEX = 0;

		/// <summary>Flow Programのテーブル行数。</summary>
		internal Calvetix.BELRARO.DataHelper.KeyValueInt KeyValueFlowProgramLine { get; set; }

		/// <summary>
		/// Selectable valve positions per valve family; each string becomes both the key and the
		/// display text of one choice.
		/// </summary>
		static readonly string[] POSSIBLES_SV_FCV10 = { "A", "B", "C", "D" };
		/// <summary>
		/// Eight combinations, one per on/off pattern of three valves.
		/// </summary>
		static readonly string[] POSSIBLES_SV_FCV11AL = { "A-A-A", "B-A-A", "A-B-A", "A-A-B", "B-B-A", "B-A-B", "A-B-B", "B-B-B" };
		static readonly string[] POSSIBLES_SV_FCV11ALS = { "A", "B" };
		static readonly string[] POSSIBLES_SV_FCV15AL = { "A", "B", "A(On)", "B(On)" };

		/// <summary>
		/// Command built for each port in the latest CreateCommandList call; null means that port
		/// gets no command.
		/// </summary>
		private Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue _svA = null;
		private Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue _svB = null;
		private Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue _svC = null;
		private Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue _svD = null;

		#region Constractor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MethodUIResourceProcedure() : base()
		{
			//Item
			this.KeyValueFlowProgramLine = new Calvetix.BELRARO.DataHelper.KeyValueInt(Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources.ID_FLOW_PROGRAM_LINE, 0);
			//Module Type
			base.KeyValueModuleType.Value = Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources.MODULE_TYPE_PUMP;
		}

		#endregion

		#region Method

		/// <summary>
		///メソッドリソースに値を設定する
		/// </summary>
		/// <param name="resources">メソッドリソース</param>
		public override void SetMethodUIResource(MethodUIResources resources)
		{
			// Base entries are added first, then the flow-program line item.
			base.SetMethodUIResource(resources);

			//Item
			resources.AddKeyValue(this.KeyValueFlowProgramLine);
		}

		/// <summary>
		/// 「タイムプログラムコマンドリスト」を作成して「MethodUIResourceProcedure.KeyValueTimeProgramCommand」へセットする
		/// </summary>
		/// <param name="configData">ConfigData</param>
		internal void CreateCommandList(ConfigData configData)
		{
			this.KeyValueModuleName.Value = configData.ModelName;

			// In LPGE mode no port command is built, so the list below ends up empty.
			if (configData.OperationMode == PumpMode.LPGE)
			{
				_svA = null;
				_svB = null;
				_svC = null;
				_svD = null;
			}
			else
			{
				// The _sv fields are reset first, so a port that is missing from this list gets
				// no command.
				_svA = null;
				_svB = null;
				_svC = null;
				_svD = null;
				// If a port appears more than once, the later entry overwrites the earlier one;
				// ports other than A to D match no case and are skipped.
				foreach (ModuleConfigData config in configData.ModuleConfigDataList)
				{
					switch (config.ModulePort)
					{
						case EnumModulePort.A:
							_svA = CreateSolenoidValveCommand(config.ValveInstalled, config.ValveConfig, Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_A, Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.TimeProgram_SV_A);
							break;
						case EnumModulePort.B:
							_svB = CreateSolenoidValveCommand(config.ValveInstalled, config.ValveConfig, Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_B, Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.TimeProgram_SV_B);
							break;
						case EnumModulePort.C:
							_svC = CreateSolenoidValveCommand(config.ValveInstalled, config.ValveConfig, Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_C, Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.TimeProgram_SV_C);
							break;
						case EnumModulePort.D:
							_svD = CreateSolenoidValveCommand(config.ValveInstalled, config.ValveConfig, Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_D, Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.TimeProgram_SV_D);
							break;
					}
				}
			}

			// Cleared first so that repeated calls replace the list instead of appending to it.
			base.KeyValueTimeProgramCommand.Clear();

			// Commands are always added in A, B, C, D order, whatever the order of the config
			// list.
			if (_svA != null)
			{
				base.KeyValueTimeProgramCommand.Add(_svA);
			}

			if (_svB != null)
			{
				base.KeyValueTimeProgramCommand.Add(_svB);
			}

			if (_svC != null)
			{
				base.KeyValueTimeProgramCommand.Add(_svC);
			}

			if (_svD != null)
			{
				base.KeyValueTimeProgramCommand.Add(_svD);
			}
		}

		/// <summary>
		/// SolenoidValve（SV）のキーヴァリューオブジェクトを作成する
		/// </summary>
		/// <param name="valveInstalled">SV有の場合は、True</param>
		/// <param name="model">ソレノイドバルブ構成情報</param>
		/// <param name="commandID">ID</param>
		/// <param name="commandText">Name</param>
		/// <returns>SVキーヴァリューオブジェクト</returns>
		private Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue CreateSolenoidValveCommand(bool valveInstalled, SolenoidValveConfig model, string commandID, string commandText)
		{
			Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue command = null;

			string strDefaultValue = string.Empty;
			string[] possibles = null;

			Calvetix.BELRARO.DataHelper.KeyValueString_Named[] objs = null;

			// With no valve, no model, or mobile-phase mixing enabled, this returns null and the
			// port gets no command.
			if (valveInstalled && model != null && !model.MobilePhaseMixingEnabled)
			{
				bool possible = false;
				// A valve model not listed here leaves possible false, so the result is again
				// null.
				switch (model.Model)
				{
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.LPGEUnit:
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL:
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10ALvp:
						possible = true;
						possibles = POSSIBLES_SV_FCV10;
						break;
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV11AL:
						possible = true;
						possibles = POSSIBLES_SV_FCV11AL;
						break;
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV11ALS:
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.RSV30A:
						possible = true;
						possibles = POSSIBLES_SV_FCV11ALS;
						break;
					case Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV15AL:
						possible = true;
						possibles = POSSIBLES_SV_FCV15AL;
						break;
				}

				if (possible)
				{
					// Every possible value becomes a named choice, e.g. FCV15AL yields four
					// choices from "A" to "B(On)".
					objs = new Calvetix.BELRARO.DataHelper.KeyValueString_Named[possibles.Length];
					for (int i = 0; i < possibles.Length; i++)
					{
						objs[i] = new Calvetix.BELRARO.DataHelper.KeyValueString_Named(possibles[i], possibles[i]);
					}

					// The first choice serves as both the default and the starting value passed
					// below.
					strDefaultValue = possibles[INIT_SV_INDEX];

					// commandID and commandText come from the caller's per-port identifiers and
					// resource text.
					command = new Calvetix.BELRARO.DataHelper.KeyValueString_Identification_Default_PossibleValue(commandID, strDefaultValue, commandText, strDefaultValue, objs);
				}
			}

			return command;
		}

		#endregion
	}
}
