/*
 * Builds the time-program command list that a subcontroller module offers in method editing, based
 * on its configuration data. The constructor fixes the module type, and CreateCommandList then
 * sets the module name and port from the model. It builds one command per installed valve,
 * solenoid valve and degassing unit, keeps each in a field and appends the non-null ones to the
 * base class's command collection. The helper factories return null for an absent device, which is
 * how that device drops out of the list. Initial and allowed values come from the static tables at
 * the end of the class.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// メソッドUIリソースに関する制御クラスです。
    /// </summary>
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        public MethodUIResourceProcedure()
        {
            // The module type is set once here, independently of any configuration, so it is
            // already in place before CreateCommandList runs.
            base.KeyValueModuleType.Value = MethodUIResources.MODULE_TYPE_SUBCON;
        }

        /// <summary>
        /// コマンドリストを作成します。
        /// </summary>
        /// <param name="configData">装置構成情報</param>
        internal void CreateCommandList(ConfigData configData)
        {
            base.KeyValueModuleName.Value = configData.ModelName;
            // Only the two models below are handled; for any other model neither case runs, so the
            // port and the six fields keep their previous values (null on a new instance) and the
            // adds below use those.
            switch (configData.Model)
            {
                    #region ■SUBCON
                case EnumSubControllerType.OptionBoxVp:
                    // OptionBoxVp uses port A and is the only model that can carry a solenoid
                    // valve and a degassing unit.
                    base.KeyValueModulePortNo.Value = MethodUIResources.MODULE_PORT_A;

                    // Valves A and B get 2-position commands (allowed 0 or 1, starting at 0),
                    // while C and D get 6-position commands (allowed 1 to 6, starting at 1).
                    _valveA = Create2PosValveCommand(configData.ValveA_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION,
                        Properties.Resources.TimeProgram_ValveA_Position);

                    _valveB = Create2PosValveCommand(configData.ValveB_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION,
                        Properties.Resources.TimeProgram_ValveB_Position);

                    _valveC = Create6PosValveCommand(configData.ValveC_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION,
                        Properties.Resources.TimeProgram_ValveC_Position);

                    _valveD = Create6PosValveCommand(configData.ValveD_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION,
                        Properties.Resources.TimeProgram_ValveD_Position);

                    // The solenoid command depends on both the installed flag and the solenoid
                    // model, because the model selects which position strings are allowed.
                    _solenoidValve = CreateSolenoidValveCommand(configData.SolenoidValve_Installed,
                        configData.SolenoidValveConfig.Model,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_SOLENOID_VALVE,
                        Properties.Resources.TimeProgram_SolenoidValve);

                    if (configData.DegassingUnit_Installed)
                    {
                        // The degassing unit command is built inline, with allowed states 0, 1 and
                        // 2 and initial and default state 0.
                        _degassingUnit = new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_SUBCON_DEGASSING_UNIT_STATE,
                            INIT_DEGASSING_UNIT,
                            Properties.Resources.TimeProgram_DegassingUnit,
                            INIT_DEGASSING_UNIT,
                            POSSIBLES_DEGASSING_UNIT);
                    }
                    else
                    {
                        // Cleared explicitly so that a degassing command built by an earlier call
                        // is not added again.
                        _degassingUnit = null;
                    }
                    break;
                #endregion

                    #region ■SUBCON_vp
                case EnumSubControllerType.OptionBoxVpB:
                    // OptionBoxVpB differs from OptionBoxVp only in using port B and having no
                    // solenoid valve or degassing unit.
                    base.KeyValueModulePortNo.Value = MethodUIResources.MODULE_PORT_B;

                    _valveA = Create2PosValveCommand(configData.ValveA_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION,
                        Properties.Resources.TimeProgram_ValveA_Position);

                    _valveB = Create2PosValveCommand(configData.ValveB_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION,
                        Properties.Resources.TimeProgram_ValveB_Position);

                    _valveC = Create6PosValveCommand(configData.ValveC_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION,
                        Properties.Resources.TimeProgram_ValveC_Position);

                    _valveD = Create6PosValveCommand(configData.ValveD_Installed,
                        MethodUIResources.ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION,
                        Properties.Resources.TimeProgram_ValveD_Position);

                    // Both are nulled so that commands from an earlier OptionBoxVp call cannot
                    // reach the list below.
                    _solenoidValve = null;
                    _degassingUnit = null;
                    break;
                #endregion
            }

            // タイムプログラムコマンド追加
            if (_valveA != null) base.KeyValueTimeProgramCommand.Add(_valveA);
            // The add order fixes the list order: A, B, C, D, solenoid, degassing. Nothing here
            // clears KeyValueTimeProgramCommand first, so each call appends to whatever it already
            // holds.
            if (_valveB != null) base.KeyValueTimeProgramCommand.Add(_valveB);
            if (_valveC != null) base.KeyValueTimeProgramCommand.Add(_valveC);
            if (_valveD != null) base.KeyValueTimeProgramCommand.Add(_valveD);
            if (_solenoidValve != null) base.KeyValueTimeProgramCommand.Add(_solenoidValve);
            if (_degassingUnit != null) base.KeyValueTimeProgramCommand.Add(_degassingUnit);  
        }

        /// <summary>
        /// 2ポジションバルブコマンドを作成します。
        /// </summary>
        /// <param name="valveInstalled">バルブが装着されているか</param>
        private KeyValueInt_Identification_Default_PossibleValue Create2PosValveCommand(
            bool valveInstalled, string commandID, string commandText)
        {
            // Returns null when the valve is not installed; otherwise INIT_2POS_VALVE (0) is
            // passed as both the second and fourth arguments, with {0, 1} as the allowed values.
            KeyValueInt_Identification_Default_PossibleValue valveCommand = null;

            if (valveInstalled)
            {
                valveCommand = new KeyValueInt_Identification_Default_PossibleValue(
                    commandID,
                    INIT_2POS_VALVE,
                    commandText,
                    INIT_2POS_VALVE,
                    POSSIBLES_2POS_VALVE);
            }

            return valveCommand;
        }

        /// <summary>
        /// 6ポジションバルブコマンドを作成します。
        /// </summary>
        /// <param name="valveInstalled">バルブが装着されているか</param>
        private KeyValueInt_Identification_Default_PossibleValue Create6PosValveCommand(
            bool valveInstalled, string commandID, string commandText)
        {
            // The same shape as the 2-position factory, but the initial value is 1, because 0 is
            // not among the allowed positions {1..6}.
            KeyValueInt_Identification_Default_PossibleValue valveCommand = null;

            if (valveInstalled)
            {
                valveCommand = new KeyValueInt_Identification_Default_PossibleValue(
                    commandID,
                    INIT_6POS_VALVE,
                    commandText,
                    INIT_6POS_VALVE,
                    POSSIBLES_6POS_VALVE);
            }

            return valveCommand;
        }

        /// <summary>
        /// 電磁バルブコマンドを作成します。
        /// </summary>
        /// <param name="valveInstalled">バルブが装着されているか</param>
        /// <param name="model">電磁バルブのモデル</param>
        /// <returns>電磁バルブコマンド</returns>
        private KeyValueString_Identification_Default_PossibleValue CreateSolenoidValveCommand(
            bool valveInstalled,
            EnumSubControllerSolenoidValveType model,
            string commandID, string commandText)
        {
            // Unlike the valve commands, this one holds string values, because each solenoid model
            // names its positions with its own strings.
            KeyValueString_Identification_Default_PossibleValue valveCommand = null;

            string init = string.Empty;
            string[] possibles = null;
            KeyValueString_Named[] posOptions = null;

            if (valveInstalled)
            {
                // 装着されている場合
                bool available = false;
                // FCV10AL and FCV10ALvp share one table. Any other model leaves available false,
                // so the method returns null even when a valve is installed.
                switch (model)
                {
                    case EnumSubControllerSolenoidValveType.FCV10AL:
                    case EnumSubControllerSolenoidValveType.FCV10ALvp:
                        available = true;
                        possibles = POSSIBLES_SV_FCV10;
                        break;
                    case EnumSubControllerSolenoidValveType.FCV11AL:
                        available = true;
                        possibles = POSSIBLES_SV_FCV11AL;
                        break;
                    case EnumSubControllerSolenoidValveType.FCV11ALS:
                        available = true;
                        possibles = POSSIBLES_SV_FCV11ALS;
                        break;
                    case EnumSubControllerSolenoidValveType.FCV15AL:
                        available = true;
                        possibles = POSSIBLES_SV_FCV15AL;
                        break;
                }

                if (available)
                {
                    // Each allowed string becomes a KeyValueString_Named built from the same
                    // string twice, giving one option per table entry, for example 8 options for
                    // FCV11AL.
                    posOptions = new KeyValueString_Named[possibles.Length];

                    for (int i = 0; i < possibles.Length; i++) posOptions[i] = new KeyValueString_Named(possibles[i], possibles[i]);
                    // INIT_SOLENOID_INDEX is an index, not a value: 0 picks "A" for FCV10 or
                    // "A-A-A" for FCV11AL. Every table has at least one entry, so the index is in
                    // range.
                    init = possibles[INIT_SOLENOID_INDEX];

                    valveCommand = new KeyValueString_Identification_Default_PossibleValue(
                        commandID,
                        init,
                        commandText,
                        init,
                        posOptions);
                }
            }

            return valveCommand;
        }

        #region ■private

        #region ◆定数
        /// <summary>
        /// The valve initial values must be members of the matching allowed-value tables below: 0
        /// is in {0, 1} and 1 is in {1..6}.
        /// </summary>
        private static readonly int INIT_2POS_VALVE = 0;
        private static readonly int INIT_6POS_VALVE = 1;
        private static readonly int INIT_SOLENOID_INDEX = 0;
        private static readonly int INIT_DEGASSING_UNIT = 0;

        /// <summary>
        /// The solenoid tables have 4, 8, 2 and 4 entries; the first entry of each is the initial
        /// value.
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV10 
            = new string[] { "A", "B", "C", "D" };

        /// <summary>
        /// Every combination of A or B over three places, in binary order, giving 2 × 2 × 2 = 8
        /// modes.
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV11AL 
            = new string[] { "A-A-A", "A-A-B", "A-B-A", "A-B-B", "B-A-A", "B-A-B", "B-B-A", "B-B-B" };

        private static readonly string[] POSSIBLES_SV_FCV11ALS 
            = new string[] { "A", "B" };

        private static readonly string[] POSSIBLES_SV_FCV15AL 
            = new string[] { "A", "B", "A(On)", "B(On)" };

        /// <summary>
        /// Shared by valves A and B.
        /// </summary>
        private static readonly int[] POSSIBLES_2POS_VALVE
            = new int[] { 0, 1 };

        /// <summary>
        /// Shared by valves C and D.
        /// </summary>
        private static readonly int[] POSSIBLES_6POS_VALVE
            = new int[] { 1, 2, 3, 4, 5, 6 };

        private static readonly int[] POSSIBLES_DEGASSING_UNIT
            = new int[] { 0, 1, 2 };
        #endregion

        /// <summary>
        /// These fields keep the commands from the latest CreateCommandList call and are read back
        /// only by the adds at the end of that method.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _valveA;
        private KeyValueInt_Identification_Default_PossibleValue _valveB;
        private KeyValueInt_Identification_Default_PossibleValue _valveC;
        private KeyValueInt_Identification_Default_PossibleValue _valveD;
        private KeyValueString_Identification_Default_PossibleValue _solenoidValve;
        private KeyValueInt_Identification_Default_PossibleValue _degassingUnit;

        #endregion
    }
}
