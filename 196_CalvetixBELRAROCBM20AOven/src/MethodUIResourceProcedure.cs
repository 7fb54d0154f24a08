/*
 * Builds the key-value entries that describe the oven's time-program commands for method editing.
 * The constructor creates a flow key value and marks the module type as oven, and
 * SetMethodUIResource registers that flow entry after the base entries. CreateCommandList reads a
 * ConfigData, sets module name and port number, chooses temperature limits by oven model and valve
 * positions by valve model, and rebuilds KeyValueTimeProgramCommand in a fixed order. The fields
 * hold the latest entries, so each call replaces them; entries that do not apply to the
 * configuration are set to null and left out of the list.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// MethodUIResource を作成する。
    /// </summary>
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        /// <summary>
        /// Field defaults use the CTO30A limits, 4 to 150 with 40 as the initial value;
        /// CreateCommandList replaces these per model or sets them to null.
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _ovenTemp = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_OVEN_TEMP, INIT_OVEN_TEMP, Properties.Resources.TimeProgram_OvenTemp, INIT_OVEN_TEMP, MIN_OVEN_TEMP, MAX_OVEN_TEMP_CTO30A);
        /// <summary>
        /// Same scheme and limits as _ovenTemp, but for the linear-temperature command;
        /// CreateCommandList replaces or nulls it together with _ovenTemp.
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _linearTemp = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_OVEN_LINEAR_TEMP, INIT_OVEN_TEMP, Properties.Resources.TimeProgram_LinearTemp, INIT_OVEN_TEMP, MIN_OVEN_TEMP, MAX_OVEN_TEMP_CTO30A);
        /// <summary>
        /// The oven-off command has no limits or choices and is the one entry added to every list
        /// CreateCommandList builds.
        /// </summary>
        private KeyValueInt_Identification _ovenOff = new KeyValueInt_Identification(
            MethodUIResources.ID_TIME_PROGRAM_OVEN_OFF, 0, Properties.Resources.TimeProgram_OvenOff);
        private KeyValueInt_Identification_Default_PossibleValue _cto_RVL = new KeyValueInt_Identification_Default_PossibleValue(
            MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVL, INIT_CTO_RV_FCV12AH, Properties.Resources.TimeProgram_CTO_RVL, INIT_CTO_RV_FCV12AH, POSSIBLES_RV_FCV12AH);
        private KeyValueInt_Identification_Default_PossibleValue _cto_RVR = new KeyValueInt_Identification_Default_PossibleValue(
            MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVL, INIT_CTO_RV_FCV12AH, Properties.Resources.TimeProgram_CTO_RVR, INIT_CTO_RV_FCV12AH, POSSIBLES_RV_FCV12AH);

        /// <summary>
        /// Static readonly values are set before any instance exists, so the instance field
        /// initializers above can already read them.
        /// </summary>
        private static readonly int MIN_OVEN_TEMP        =   4;
        private static readonly int MAX_OVEN_TEMP_CTO30A = 150;
        private static readonly int INIT_OVEN_TEMP       =  40;

        private static readonly int INIT_CTO_RV_FCV12AH  =   1;
        /// <summary>
        /// A FCV12AH-type valve accepts only positions 0 and 1, and a new command starts at 1.
        /// </summary>
        private static readonly int[] POSSIBLES_RV_FCV12AH = new int[] { 0, 1 };

        /// <summary>
        /// A FCV14AH-type valve selects among positions 1 to 6, and a new command starts at 1.
        /// </summary>
        private static readonly int INIT_CTO_RV_FCV14AH  =   1;
        private static readonly int[] POSSIBLES_RV_FCV14AH = new int[] { 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// Carries only its ID from the constructor; SetMethodUIResource adds it to the resources.
        /// </summary>
        internal KeyValueDouble KeyValueFlow { get; set; }

        /// <summary>
        /// The lower limit is shared by CTO30AS, CTO20A and CTO20AC; for these models the
        /// temperature range becomes 4 to 85.
        /// </summary>
        private static readonly int MAX_OVEN_TEMP_CTO30AS = 85;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUIResourceProcedure()
        {
            this.KeyValueFlow = new KeyValueDouble();
            this.KeyValueFlow.ID = MethodUIResources.ID_FLOW;
            this.KeyValueModuleType.Value = MethodUIResources.MODULE_TYPE_OVEN;
        }

        public override void SetMethodUIResource(MethodUIResources resources)
        {
            // Base entries go in first, then the flow value.
            base.SetMethodUIResource(resources);
            resources.AddKeyValue(this.KeyValueFlow);
        }

        /// <summary>
        /// ConfigData の情報を基に、時間プログラムのコマンド向けキーバリュー生成する
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        internal void CreateCommandList(ConfigData configData)
        {
            this.KeyValueModuleName.Value = configData.ModelName;
            // The port number is derived from the port name through MethodUIResources, not from
            // the ModulePort enum.
            this.KeyValueModulePortNo.Value = MethodUIResources.GetModulePortNo(configData.ModulePortName);

            //
            // CTO の温度を生成する
            //
            switch (configData.Model)
            {
                // Example: a CTO30A limits both temperature commands to 4 to 150, starting at 40.
                case EnumOvenType.CTO30A:
                    _ovenTemp = new KeyValueInt_Identification_Default_Limit(
                        MethodUIResources.ID_TIME_PROGRAM_OVEN_TEMP, INIT_OVEN_TEMP, Properties.Resources.TimeProgram_OvenTemp, INIT_OVEN_TEMP, MIN_OVEN_TEMP, MAX_OVEN_TEMP_CTO30A);
                    _linearTemp = new KeyValueInt_Identification_Default_Limit(
                        MethodUIResources.ID_TIME_PROGRAM_OVEN_LINEAR_TEMP, INIT_OVEN_TEMP, Properties.Resources.TimeProgram_LinearTemp, INIT_OVEN_TEMP, MIN_OVEN_TEMP, MAX_OVEN_TEMP_CTO30A);
                    break;
                // CTO30AS, CTO20A and CTO20AC share the range 4 to 85, also starting at 40.
                case EnumOvenType.CTO30AS:
                case EnumOvenType.CTO20A:
                case EnumOvenType.CTO20AC:
                    _ovenTemp = new KeyValueInt_Identification_Default_Limit(
                        MethodUIResources.ID_TIME_PROGRAM_OVEN_TEMP, INIT_OVEN_TEMP, Properties.Resources.TimeProgram_OvenTemp, INIT_OVEN_TEMP, MIN_OVEN_TEMP, MAX_OVEN_TEMP_CTO30AS);
                    _linearTemp = new KeyValueInt_Identification_Default_Limit(
                        MethodUIResources.ID_TIME_PROGRAM_OVEN_LINEAR_TEMP, INIT_OVEN_TEMP, Properties.Resources.TimeProgram_LinearTemp, INIT_OVEN_TEMP, MIN_OVEN_TEMP, MAX_OVEN_TEMP_CTO30AS);
                    break;
                // Any other model gets no temperature commands, so its list begins with the
                // oven-off command.
                default:
                    _ovenTemp = null;
                    _linearTemp = null;
                    break;
            }

            //
            // RV の P/V ポジションを生成する
            //
            if (configData.ValveL_Installed)
            {
                // A valve gets an entry only when installed and of a listed type; None, unlisted
                // types and uninstalled valves all set the entry to null.
                switch (configData.ValveL_Model)
                {
                    case EnumOvenValveType.None:
                        _cto_RVL = null;
                        break;
                    case EnumOvenValveType.FCV12AH:
                    // FCV32AH is handled like FCV12AH, with positions 0 and 1.
                    case EnumOvenValveType.FCV32AH:
                        _cto_RVL = new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVL, INIT_CTO_RV_FCV12AH, Properties.Resources.TimeProgram_CTO_RVL, INIT_CTO_RV_FCV12AH, POSSIBLES_RV_FCV12AH);
                        break;
                    case EnumOvenValveType.FCV14AH:
                        _cto_RVL = new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVL, INIT_CTO_RV_FCV14AH, Properties.Resources.TimeProgram_CTO_RVL, INIT_CTO_RV_FCV14AH, POSSIBLES_RV_FCV14AH);
                        break;
                    default:
                        _cto_RVL = null;
                        break;
                }
            }
            else
                _cto_RVL = null;
            // The right valve follows the same rules as the left, with its own ID and label.
            if (configData.ValveR_Installed)
            {
                switch (configData.ValveR_Model)
                {
                    case EnumOvenValveType.None:
                        _cto_RVR = null;
                        break;
                    case EnumOvenValveType.FCV12AH:
                    case EnumOvenValveType.FCV32AH:
                        _cto_RVR = new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVR, INIT_CTO_RV_FCV12AH, Properties.Resources.TimeProgram_CTO_RVR, INIT_CTO_RV_FCV12AH, POSSIBLES_RV_FCV12AH);
                        break;
                    case EnumOvenValveType.FCV14AH:
                        _cto_RVR = new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVR, INIT_CTO_RV_FCV14AH, Properties.Resources.TimeProgram_CTO_RVR, INIT_CTO_RV_FCV14AH, POSSIBLES_RV_FCV14AH);
                        break;
                    default:
                        _cto_RVR = null;
                        break;
                }
            }
            else
                _cto_RVR = null;

            // Rebuilt in order oven temperature, linear temperature, oven off, left valve, right
            // valve. Example: a CTO20A with only a left FCV14AH installed yields four entries:
            // both temperatures at 4 to 85, oven off, and the left valve with positions 1 to 6.
            this.KeyValueTimeProgramCommand.Clear();
            if (_ovenTemp != null)
                this.KeyValueTimeProgramCommand.Add(_ovenTemp);
            if (_linearTemp != null)
                this.KeyValueTimeProgramCommand.Add(_linearTemp);
            this.KeyValueTimeProgramCommand.Add(_ovenOff);
            if (_cto_RVL != null)
                this.KeyValueTimeProgramCommand.Add(_cto_RVL);
            if (_cto_RVR != null)
                this.KeyValueTimeProgramCommand.Add(_cto_RVR);
        }
    }
}
