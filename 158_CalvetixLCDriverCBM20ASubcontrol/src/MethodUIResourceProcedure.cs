/*
 * Builds the time-program command entries that a method table offers for one subcontroller box.
 * The constructor first marks the module type as subcontroller. CreateCommandList then reads a
 * ConfigData, sets port A or B by model, and asks the private factory helpers for one entry per
 * device: two-position valves A and B, six-position valves C and D, and, for the A model only, a
 * solenoid valve and a degassing unit. A helper returns null for a device that is absent, or for a
 * solenoid of an unsupported model. Only the non-null entries are appended to the base class's
 * KeyValueTimeProgramCommand list.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.Subcontroller.Properties;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// メソッド表描画&プロパティを提供するクラス
    /// </summary>
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        #region [Fields Define]
        /// <summary> 2ポジション流路切換弁A </summary>
        KeyValueInt_Identification_Default_PossibleValue _valveA;
        /// <summary> 2ポジション流路切換弁B</summary>
        KeyValueInt_Identification_Default_PossibleValue _valveB;
        /// <summary> 6ポジション流路切換弁C</summary>
        KeyValueInt_Identification_Default_PossibleValue _valveC;
        /// <summary> 6ポジション流路切換弁D</summary>
        KeyValueInt_Identification_Default_PossibleValue _valveD;
        /// <summary> ソレノイドバルブ </summary>
        KeyValueString_Identification_Default_PossibleValue _solenoidValve;
        /// <summary> 脱気ユニット </summary>
        KeyValueInt_Identification_Default_PossibleValue _degassingUnit;
        #endregion

        #region[Constants ver2.0.0.0]
        // ver2.0.0.0 定数定義 拡張キー情報初期化用
        /// <summary> 初期値(2ポジション) </summary>
        private static readonly int INIT_2POS_VALVE = 0;
        /// <summary> 初期値(6ポジション) </summary>
        private static readonly int INIT_6POS_VALVE = 1;
        /// <summary> プルダウンリストの初期Index/ソレノイドバルブの初期Index </summary>
        private static readonly int INIT_SOLENOID_INDEX = 0;
        /// <summary> プルダウンリストの初期Index/脱気ユニットの初期Index </summary>
        private static readonly int INIT_DEGASSING_UNIT = 0;
        /// <summary> プルダウンリスト候補値/ソレノイドバルブ：FCV-10AL 流路 </summary>
        private static readonly string[] POSSIBLES_SV_FCV10 = { "A", "B", "C", "D" };
        /// <summary> プルダウンリスト候補値/ソレノイドバルブ：FCV-11AL 流路 </summary>
        private static readonly string[] POSSIBLES_SV_FCV11AL = { "A-A-A", "A-A-B", "A-B-A", "A-B-B", "B-A-A", "B-A-B", "B-B-A", "B-B-B" };
        /// <summary> プルダウンリスト候補値/ソレノイドバルブ：FCV-11ALS 流路A⇔B </summary>
        private static readonly string[] POSSIBLES_SV_FCV11ALS = { "A", "B" };
        /// <summary> プルダウンリスト候補値/ソレノイドバルブ：FCV-15AL 流路の 4ways&2ways </summary>
        private static readonly string[] POSSIBLES_SV_FCV15AL = { "A", "B", "A(On)", "B(On)" };
        /// <summary> プルダウンリスト候補値/2ポジション流路切換弁 </summary>
        private static readonly int[] POSSIBLES_2POS_VALVE = { 0, 1 };
        /// <summary> プルダウンリスト候補値/6ポジション流路切換弁 </summary>
        private static readonly int[] POSSIBLES_6POS_VALVE = { 1, 2, 3, 4, 5, 6 };
        /// <summary> プルダウンリスト候補値/脱気ユニット </summary>
        private static readonly int[] POSSIBLES_DEGASSING_UNIT = { 0, 1, 2 };
        #endregion

        #region [Constractor]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUIResourceProcedure()
            : base()
        {
            // Moduleタイプをセットする
            this.KeyValueModuleType.Value = ResourcePropertyConst.MODULE_TYPE_SUBCON;
        }
        #endregion

        /// <summary>
        /// Fills all six device fields first and appends them only afterwards, so the list order is
        /// fixed: valve A, B, C, D, solenoid valve, degassing unit, with absent ones skipped. When
        /// configData.Model matches neither case, no branch runs. The port number is then not set,
        /// and each field keeps whatever it already held (null on a fresh instance).
        /// </summary>
        internal void CreateCommandList(ConfigData configData)
        {
            // 装置名を設定する
            this.KeyValueModuleName.Value = configData.ModelName;

            // 装置タイプ別にコマンドを生成する
            switch (configData.Model)
            {
                // A装置コマンドを生成する
                case EnumSubControllerType.OptionBoxVp:
                    // ResourceIDをA装置用にセットする
                    this.KeyValueModulePortNo.Value = ResourcePropertyConst.MODULE_PORT_A;
                    // 2ポジション流路切換弁A
                    this._valveA = Create2PosValveCommand(configData.ValveA_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION,
                        Properties.Resources.TimeProgram_ValveA_Position);
                    // 2ポジション流路切換弁B
                    this._valveB = Create2PosValveCommand(configData.ValveB_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION,
                        Properties.Resources.TimeProgram_ValveB_Position);
                    // 6ポジション流路切換弁C
                    this._valveC = Create6PosValveCommand(configData.ValveC_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION,
                        Properties.Resources.TimeProgram_ValveC_Position);
                    // 6ポジション流路切換弁D
                    this._valveD = Create6PosValveCommand(configData.ValveD_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION,
                        Properties.Resources.TimeProgram_ValveD_Position);
                    // ソレノイドバルブ
                    this._solenoidValve = CreateSolenoidValveCommand(configData.SolenoidValve_Installed,
                        configData.SolenoidValveConfig.Model,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_SOLENOID_VALVE,
                        Properties.Resources.TimeProgram_SolenoidValve);
                    // 脱気ユニット
                    if (configData.DegassingUnit_Installed)
                    {
                        // The degassing unit entry is an integer choice among 0, 1 and 2, starting
                        // at 0. It is built inline here rather than through a helper, with
                        // INIT_DEGASSING_UNIT passed both as the starting value and in the default
                        // position.
                        this._degassingUnit = new KeyValueInt_Identification_Default_PossibleValue(
                            ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_DEGASSING_UNIT_STATE,
                            INIT_DEGASSING_UNIT,
                            Properties.Resources.TimeProgram_DegassingUnit,
                            INIT_DEGASSING_UNIT,
                            POSSIBLES_DEGASSING_UNIT
                            );
                    }
                    else
                    {
                        // Clearing the field matters when this method runs again on the same
                        // instance: an entry kept from an earlier configuration with the unit
                        // installed would otherwise pass the null check below and be appended.
                        this._degassingUnit = null;
                    }
                    break;

                // B装置コマンドを生成する
                case EnumSubControllerType.OptionBoxVpB:
                    // ResourceIDをB装置用にセットする
                    this.KeyValueModulePortNo.Value = ResourcePropertyConst.MODULE_PORT_B;
                    // 2ポジション流路切換弁A
                    this._valveA = Create2PosValveCommand(configData.ValveA_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION,
                        Properties.Resources.TimeProgram_ValveA_Position);
                    // 2ポジション流路切換弁B
                    this._valveB = Create2PosValveCommand(configData.ValveB_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION,
                        Properties.Resources.TimeProgram_ValveB_Position);
                    // 6ポジション流路切換弁C
                    this._valveC = Create6PosValveCommand(configData.ValveC_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION,
                        Properties.Resources.TimeProgram_ValveC_Position);
                    // 6ポジション流路切換弁D
                    this._valveD = Create6PosValveCommand(configData.ValveD_Installed,
                        ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION,
                        Properties.Resources.TimeProgram_ValveD_Position);
                    // ソレノイドバルブ
                    this._solenoidValve = null;
                    // 脱気ユニット
                    this._degassingUnit = null;
                    // The B model gets only the four valves. Its solenoid and degassing fields are
                    // forced to null whatever configData's Installed flags say, so the B box never
                    // offers those two commands.
                    break;
            }

            // Null here means "not installed" or "not offered for this model", so each check
            // leaves that device out of the time program instead of adding an empty entry.
            if (this._valveA != null)
            {
                this.KeyValueTimeProgramCommand.Add(this._valveA);
            }
            if (this._valveB != null)
            {
                this.KeyValueTimeProgramCommand.Add(this._valveB);
            }
            if (this._valveC != null)
            {
                this.KeyValueTimeProgramCommand.Add(this._valveC);
            }
            if (this._valveD != null)
            {
                this.KeyValueTimeProgramCommand.Add(this._valveD);
            }
            // The solenoid entry is a string-valued choice, while the other five are integer
            // choices; the same command list takes both.
            if (this._solenoidValve != null)
            {
                this.KeyValueTimeProgramCommand.Add(this._solenoidValve);
            }
            if (this._degassingUnit != null)
            {
                this.KeyValueTimeProgramCommand.Add(this._degassingUnit);
            }
        }


        //ver2.0.0.0
        /// <summary>
        /// 2ポジション流路切換弁ID（A/B）用のタイムプログラム拡張キー情報インスタンスを生成する。
        /// </summary>
        /// <param name="valveInstalled">装置に2ポジション流路切換弁が実装されているかどうか</param>
        /// <param name="commandID">流路切替を識別する文字列</param>
        /// <param name="commandText">UI表示用文字列</param>
        /// <returns></returns>
        private KeyValueInt_Identification_Default_PossibleValue Create2PosValveCommand(bool valveInstalled, 
                                                                                        string commandID, 
                                                                                        string commandText)
        {
            // Stays null when the valve is absent. CreateCommandList relies on that null to leave
            // the valve out of the command list.
            KeyValueInt_Identification_Default_PossibleValue result = null;
            if (valveInstalled)
            {
                // Example: an installed valve A yields an integer choice whose value and default
                // are both INIT_2POS_VALVE (0), selectable from 0 or 1.
                result = new KeyValueInt_Identification_Default_PossibleValue(
                    commandID,
                    INIT_2POS_VALVE,
                    commandText,
                    INIT_2POS_VALVE,
                    POSSIBLES_2POS_VALVE);
            }
            return result;
        }

        /// <summary>
        /// 6ポジション流路切換弁ID（C/D）用のタイムプログラム拡張キー情報インスタンスを生成する。
        /// </summary>
        /// <param name="valveInstalled">装置に6ポジション流路切換弁が実装されているかどうか</param>
        /// <param name="commandID">流路切替を識別する文字列</param>
        /// <param name="commandText">UI表示用文字列</param>
        /// <returns></returns>
        private KeyValueInt_Identification_Default_PossibleValue Create6PosValveCommand(bool valveInstalled, 
                                                                                        string commandID, 
                                                                                        string commandText)
        {
            // Same contract as Create2PosValveCommand: null for an absent valve, otherwise a new
            // entry.
            KeyValueInt_Identification_Default_PossibleValue result = null;
            if (valveInstalled)
            {
                // Six-position valves start at 1, not 0, because their choices run from 1 to 6 and
                // 0 is not among them.
                result = new KeyValueInt_Identification_Default_PossibleValue(
                    commandID,
                    INIT_6POS_VALVE,
                    commandText,
                    INIT_6POS_VALVE,
                    POSSIBLES_6POS_VALVE);
            }
            return result;
        }

        /// <summary>
        /// ソレノイドバルブ用のタイムプログラム拡張キー情報インスタンスを生成する。
        /// </summary>
        /// <param name="valveInstalled">装置にソレノイドバルブが実装されているかどうか</param>
        /// <param name="model">ソレノイドバルブの型番情報</param>
        /// <param name="commandID">流路切替を識別する文字列</param>
        /// <param name="commandText">UI表示用文字列</param>
        /// <returns></returns>
        private KeyValueString_Identification_Default_PossibleValue CreateSolenoidValveCommand(bool valveInstalled, 
                                                                                               EnumSubconSolenoidValveModel model, 
                                                                                               string commandID, 
                                                                                               string commandText)
        {
            // result stays null for an absent valve or an unrecognised model. The other locals are
            // only filled on the valid path.
            KeyValueString_Identification_Default_PossibleValue result = null;
            string initString = string.Empty;
            string[] asPossibles = null;
            KeyValueString_Named[] possibles = null;

            if (valveInstalled)
            {
                bool isValid = false;
                // Picks the pull-down choices by model. FCV10AL and FCV10ALvp share the same four
                // letters, FCV11AL gives the eight three-part combinations, FCV11ALS gives just A
                // and B, and FCV15AL adds the "(On)" variants.
                switch (model)
                {
                    case EnumSubconSolenoidValveModel.FCV10AL:
                    case EnumSubconSolenoidValveModel.FCV10ALvp:
                        isValid = true;
                        asPossibles = POSSIBLES_SV_FCV10;
                        break;

                    case EnumSubconSolenoidValveModel.FCV11AL:
                        isValid = true;
                        asPossibles = POSSIBLES_SV_FCV11AL;
                        break;

                    case EnumSubconSolenoidValveModel.FCV11ALS:
                        isValid = true;
                        asPossibles = POSSIBLES_SV_FCV11ALS;
                        break;

                    case EnumSubconSolenoidValveModel.FCV15AL:
                        isValid = true;
                        asPossibles = POSSIBLES_SV_FCV15AL;
                        break;

                    // Any other value, including None, leaves isValid false. An installed valve of
                    // an unsupported model therefore still produces no entry.
                    default:
                        break;
                }

                // isValid guards the conversion, because asPossibles is still null when no case
                // matched.
                if (isValid)
                {
                    // StringをKeyValueString_Namedへ変換
                    possibles = new KeyValueString_Named[asPossibles.Length];
                    for (int i = 0; i < asPossibles.Length; i++)
                    {
                        // Both constructor arguments are the same string, so for example "A-B-A"
                        // appears identically in both roles of each named choice.
                        possibles[i] = new KeyValueString_Named(asPossibles[i], asPossibles[i]);
                    }
                    // INIT_SOLENOID_INDEX is 0, so the initial position is the first choice: "A"
                    // for the FCV10, FCV11ALS and FCV15AL lists, and "A-A-A" for FCV11AL.
                    initString = asPossibles[INIT_SOLENOID_INDEX];

                    result = new KeyValueString_Identification_Default_PossibleValue(
                        commandID,
                        initString,
                        commandText,
                        initString,
                        possibles);
                }
            }
            // A null return tells CreateCommandList to leave the solenoid valve out.
            return result;

        }
    }
}
