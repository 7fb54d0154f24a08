/*
 * Builds the pump's procedure resource for method editing, which holds a flow-program line value
 * and a list of solenoid-valve time-program commands. The constructor creates the line value and
 * marks the resource as a pump module, and SetMethodUIResource registers both the base entries and
 * that line value. CreateCommandList rebuilds the command list from configuration data. It turns
 * each port A to D with a usable valve into one command whose choices come from the valve model.
 * The four port fields carry these commands from the config loop into the final list.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Pump.Properties;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// メソッド編集 : プロシージャ
    /// </summary>
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        /// <summary>
        /// 流路プログラムの候補 の初期値のindex 
        /// </summary>
        private static readonly int INIT_SV_INDEX = 0;

        /// <summary>
        /// 流路プログラムの候補 FCV10（4Way）
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV10 = { "A", "B", "C", "D" };
        /// <summary>
        /// 流路プログラムの候補 FCV-11AL
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV11AL = { "A-A-A", "B-A-A", "A-B-A", "A-A-B", "B-B-A", "B-A-B", "A-B-B", "B-B-B" };
        /// <summary>
        /// 流路プログラムの候補 FCV-11ALS / SCV-11AL
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV11ALS = { "A", "B" };
        /// <summary>
        /// 流路プログラムの候補 FCV-15AL
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV15AL = { "A", "B", "A(On)", "B(On)" };

        /// <summary>
        /// Per-port command built by the most recent CreateCommandList call; null means that port
        /// contributes no command to KeyValueTimeProgramCommand.
        /// </summary>
        private KeyValueString_Identification_Default_PossibleValue _svA;
        private KeyValueString_Identification_Default_PossibleValue _svB;
        private KeyValueString_Identification_Default_PossibleValue _svC;
        private KeyValueString_Identification_Default_PossibleValue _svD;

        /// <summary>
        /// 流路プログラムIndex
        /// </summary>
        internal KeyValueInt KeyValueFlowProgramLine { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public MethodUIResourceProcedure()
        {
            // The line value is keyed by ID_FLOW_PROGRAM_LINE and starts at 0.
            KeyValueFlowProgramLine = new KeyValueInt(ResourcePropertyConst.ID_FLOW_PROGRAM_LINE, 0);
            // Sets the inherited module type value so this resource is tagged as a pump module.
            this.KeyValueModuleType.Value = ResourcePropertyConst.MODULE_TYPE_PUMP;
        }

        /// <summary>
        /// [!][T]必ず実装すること。（AbstructでVirtualの扱い）
        /// </summary>
        /// <param name="resources"></param>
        public override void SetMethodUIResource(MethodUIResources resources)
        {
            // The base entries are registered first, then the flow-program line is added to the
            // same resources object, so that line value is registered in the same call.
            base.SetMethodUIResource(resources);
            resources.AddKeyValue(KeyValueFlowProgramLine);
        }

        /// <summary>
        /// CreateCommandList
        /// </summary>
        /// <param name="configData"></param>
        internal void CreateCommandList(ConfigData configData)
        {
            // The module name is copied even when the component type is Unknown, so the name stays
            // current while the command list is emptied.
            KeyValueModuleName.Value = configData.ModelName;

            // With an Unknown component all four ports are cleared, so the list rebuilt below ends
            // up empty.
            if (configData.Type == EnumComponentID.Unknown)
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
                // If a port appears more than once in the list, the later entry overwrites the
                // field. Ports other than A to D fall to the default case and are ignored.
                foreach (ModuleConfigData pConfig in configData.ModuleConfigDataList)
                {
                    switch (pConfig.ModulePort)
                    {
                        case EnumModulePort.A:
                            // CreateSolenoidValveCommand may return null, which leaves this port
                            // without a command even though it is listed.
                            _svA = CreateSolenoidValveCommand(pConfig.ValveInstalled, pConfig.ValveConfig,
                                                                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_SV_A, Properties.Resources.TimeProgram_SV_A);
                            break;
                        case EnumModulePort.B:
                            _svB = CreateSolenoidValveCommand(pConfig.ValveInstalled, pConfig.ValveConfig,
                                                                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_SV_B, Properties.Resources.TimeProgram_SV_B);
                            break;
                        case EnumModulePort.C:
                            _svC = CreateSolenoidValveCommand(pConfig.ValveInstalled, pConfig.ValveConfig,
                                                                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_SV_C, Properties.Resources.TimeProgram_SV_C);
                            break;
                        case EnumModulePort.D:
                            _svD = CreateSolenoidValveCommand(pConfig.ValveInstalled, pConfig.ValveConfig,
                                                                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_SV_D, Properties.Resources.TimeProgram_SV_D);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The list is cleared and refilled in the fixed order A, B, C, D, whatever the config
            // order. For example, a config list holding D then A yields commands A then D.
            KeyValueTimeProgramCommand.Clear();
            if (_svA != null)
            {
                KeyValueTimeProgramCommand.Add(_svA);
            }
            if (_svB != null)
            {
                KeyValueTimeProgramCommand.Add(_svB);
            }
            if (_svC != null)
            {
                KeyValueTimeProgramCommand.Add(_svC);
            }
            if (_svD != null)
            {
                KeyValueTimeProgramCommand.Add(_svD);
            }
        }

        /// <summary>
        /// CreateSolenoidValveCommand
        /// </summary>
        /// <param name="valveInstalled"></param>
        /// <param name="model"></param>
        /// <param name="commandID"></param>
        /// <param name="commandText"></param>
        /// <returns></returns>
        private KeyValueString_Identification_Default_PossibleValue CreateSolenoidValveCommand(bool valveInstalled, SolenoidValveConfig model,
                                                                                                 string commandID, string commandText)
        {
            // Stays null unless the valve checks pass and the model is one of the handled ones.
            KeyValueString_Identification_Default_PossibleValue retVal = null;

            string initialValue = string.Empty;
            string[] possibleValueStrings = null;
            KeyValueString_Named[] possibleValues = null;

            // 設定あり かつ MPC設定なし
            if (valveInstalled && model != null && model.MobilePhaseMixingEnabled == false)
            {
                bool valueExistsFlg = false;

                // Each handled model selects one of the static candidate tables. For example,
                // FCV11AL gives eight combinations, from "A-A-A" to "B-B-B".
                switch (model.Model)
                {
                    case EnumSolenoidValveModel.LPGEUnit:
                    case EnumSolenoidValveModel.FCV10AL:
                    case EnumSolenoidValveModel.FCV10ALvp:
                        // 4Way弁
                        valueExistsFlg = true;
                        possibleValueStrings = POSSIBLES_SV_FCV10;
                        break;

                    case EnumSolenoidValveModel.FCV11AL:
                        // 8Way弁
                        valueExistsFlg = true;
                        possibleValueStrings = POSSIBLES_SV_FCV11AL;
                        break;

                    // RSV30A shares the two-entry table with FCV11ALS.
                    case EnumSolenoidValveModel.FCV11ALS:
                    case EnumSolenoidValveModel.RSV30A:
                        // 2位置切換弁
                        valueExistsFlg = true;
                        possibleValueStrings = POSSIBLES_SV_FCV11ALS;
                        break;

                    case EnumSolenoidValveModel.FCV15AL:
                        // 4位置切換弁
                        valueExistsFlg = true;
                        possibleValueStrings = POSSIBLES_SV_FCV15AL;
                        break;

                    // For an unlisted model the flag stays false, so no candidates are built and
                    // null is returned.
                    default:
                        // 設定なし
                        break;
                }

                if (valueExistsFlg)
                {
                    // A fresh KeyValueString_Named array is built for every call. Both constructor
                    // arguments are the same candidate string, so the named value and its text
                    // match.
                    possibleValues = new KeyValueString_Named[possibleValueStrings.Length];
                    for (int i = 0; i < possibleValueStrings.Length; i++)
                    {
                        possibleValues[i] = new KeyValueString_Named(possibleValueStrings[i], possibleValueStrings[i]);
                    }

                    // INIT_SV_INDEX is 0, so the initial value is the table's first entry, such as
                    // "A" for the 4-way tables or "A-A-A" for FCV11AL. It is passed as both the
                    // second and fourth constructor arguments.
                    initialValue = possibleValueStrings[INIT_SV_INDEX];
                    retVal = new KeyValueString_Identification_Default_PossibleValue(commandID, initialValue, commandText,
                                                                                        initialValue, possibleValues);
                }
            }

            // Null tells CreateCommandList to leave this port out of the command list.
            return retVal;
        }
    }
}
