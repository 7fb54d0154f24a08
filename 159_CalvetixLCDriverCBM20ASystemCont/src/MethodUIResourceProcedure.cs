/*
 * Builds and holds the system controller's time-program resources: flow, time-program line, four
 * wavelength-mode values and a pump mode. It also holds the list of time-program commands offered
 * for the configured model. The constructor creates the key values with their IDs, and
 * SetMethodUIResource registers them after the base resources. CreateCommandList rebuilds the
 * command list from a ConfigData, so it has to run again whenever the configuration changes.
 * UpdateWavelengthMode routes an incoming value to whichever wavelength-mode entry carries the
 * given ID and reports the module that entry belongs to.
 */
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramConstant;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        /// <summary>
        /// Created without an ID by its parameterless constructor; the constructor assigns ID_FLOW
        /// afterwards.
        /// </summary>
        internal KeyValueDouble KeyValueFlow { get; set; }

        internal KeyValueInt KeyValueTimeProgramLine { get; set; }

        internal KeyValueInt FldA_WavelengthMode { get; set; }
        internal KeyValueInt FldB_WavelengthMode { get; set; }
        internal KeyValueInt UvdA_WavelengthMode { get; set; }
        internal KeyValueInt UvdB_WavelengthMode { get; set; }

        internal KeyValueInt PumpA_PumpMode { get; set; }

        /// <summary>
        /// コマンドイベント初期値.
        /// </summary>
        private static readonly int INIT_EVENT = 0;

        private static readonly int INIT_POWER = 0;
        /// <summary>
        /// Event values offered on the lite model, four entries against the sixteen of the full
        /// list below.
        /// </summary>
        private static readonly int[] POSSIBLES_EVENT_CBM20ALITE = new int[] { 0, 1, 2, 12 };
        private static readonly int[] POSSIBLES_EVENT_CBM20A = new int[] { 0, 1, 2, 3, 4, 12, 13, 14, 23, 24, 34, 123, 124, 134, 234, 1234 };

        private static readonly int[] POSSIBLES_POWER = { 0, 1 };

        private static readonly int INIT_PURGE = 0;
        private static readonly int[] POSSIBLES_PURGE = { 0, 1, 2, 3, 4 };
        /// <summary>
        /// Starts with the full event list. CreateCommandList replaces it with a new object for the
        /// configured model, so a value set on the old object is not carried over.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _event = new KeyValueInt_Identification_Default_PossibleValue(
                                ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_EVENT,
                                INIT_EVENT, Properties.Resources.TimeProgram_Command_SystemController_Event,
                                INIT_EVENT, POSSIBLES_EVENT_CBM20A);
        /// <summary>
        /// Unlike event, power and purge, this entry is built once and added again on every
        /// CreateCommandList call.
        /// </summary>
        private KeyValueInt _start = new KeyValueInt(
                                ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_START, 0);

        /// <summary>
        /// Null until CreateCommandList runs, and left null for the lite model, which has no power
        /// command.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _power;

        /// <summary>
        /// Added to the command list only when CreateCommandList finds a sampler, at least one pump
        /// and FastLC off. When the outer sampler-and-pump check fails, the field keeps whatever it
        /// held before but is not added.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _purge = new KeyValueInt_Identification_Default_PossibleValue(
                                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_PURGE,
                                INIT_PURGE, Properties.Resources.TimeProgram_Command_Pump_Purge,
                                INIT_PURGE, POSSIBLES_PURGE);

        /// <summary>
        /// Constructor.
        /// </summary>
        public MethodUIResourceProcedure()
        {
            this.KeyValueFlow = new KeyValueDouble();
            KeyValueTimeProgramLine = new KeyValueInt(ResourcePropertyConst.ID_TIME_PROGRAM_LINE, 0);
            KeyValueFlow.ID = ResourcePropertyConst.ID_FLOW;
            KeyValueModuleType.Value = Calvetix.LCDriver.CommonData.ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER;
            FldA_WavelengthMode = new KeyValueInt(ResourcePropertyConst.ID_FLD_A_WAVELENGTH_MODE, 0);
            FldB_WavelengthMode = new KeyValueInt(ResourcePropertyConst.ID_FLD_B_WAVELENGTH_MODE, 0);
            UvdA_WavelengthMode = new KeyValueInt(ResourcePropertyConst.ID_UVD_A_WAVELENGTH_MODE, 0);
            UvdB_WavelengthMode = new KeyValueInt(ResourcePropertyConst.ID_UVD_B_WAVELENGTH_MODE, 0);
            // Starts at -1, whereas the four wavelength modes start at 0.
            PumpA_PumpMode = new KeyValueInt(ResourcePropertyConst.ID_PUMP_A_PUMPMODE, -1);
        }


        /// <summary>
        /// タイムプログラム用リソースを設定します。
        /// </summary>
        /// <param name="resources"></param>
        public override void SetMethodUIResource(Calvetix.LCDriver.DataHelper.MethodUIResources resources)
        {
            // Base resources are registered first, then the seven key values created in the
            // constructor.
            base.SetMethodUIResource(resources);
            resources.AddKeyValue(this.KeyValueFlow);
            resources.AddKeyValue(this.KeyValueTimeProgramLine);
            resources.AddKeyValue(this.FldA_WavelengthMode);
            resources.AddKeyValue(this.FldB_WavelengthMode);
            resources.AddKeyValue(this.UvdA_WavelengthMode);
            resources.AddKeyValue(this.UvdB_WavelengthMode);
            resources.AddKeyValue(this.PumpA_PumpMode);
        }

        /// <summary>
        /// タイムテーブルコマンドリスト作成
        /// </summary>
        internal void CreateCommandList(ConfigData configData)
        {
            // Rebuilds the command list in the order event, power (when supported), start, then
            // purge. For example, a CBM20Alite with a SIL20A sampler, pump A installed and FastLC
            // off ends with three commands: event with four values, start and purge.
            base.KeyValueModuleName.Value = configData.ModelName;
            /*---POWER---*/
            switch (configData.Model)
            {
                case EnumSysconType.CBM20Alite:
                    _event = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_EVENT,
                                INIT_EVENT, Properties.Resources.TimeProgram_Command_SystemController_Event,
                                INIT_EVENT, POSSIBLES_EVENT_CBM20ALITE);
                    //POWER is not supported.
                    _power = null;

                    break;

                case EnumSysconType.CBM20A:
                // Unknown and any other model fall through to the full event list plus a power
                // command.
                case EnumSysconType.Unknown:         //基本ありえないが、通非対応という前提で。
                default:
                    _event = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_EVENT,
                                INIT_EVENT, Properties.Resources.TimeProgram_Command_SystemController_Event,
                                INIT_EVENT, POSSIBLES_EVENT_CBM20A);
                    _power = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_POWER,
                                INIT_POWER, Properties.Resources.TimeProgram_Command_SystemController_Power,
                                INIT_POWER, POSSIBLES_POWER);
                    break;
            }


            // Cleared first so that repeated calls do not stack duplicate commands.
            base.KeyValueTimeProgramCommand.Clear();
            base.KeyValueTimeProgramCommand.Add(_event);
            if (_power != null) base.KeyValueTimeProgramCommand.Add(_power);
            base.KeyValueTimeProgramCommand.Add(_start);

            /*---PURGE---*/

            if (configData.InstalledDevice.Sampler_Installed == true && IsInstalledPump(configData))
            {
                // FastLC setups get no purge command, whatever the sampler model.
                if (configData.FastLC == false)
                {
                    switch (configData.InstalledDevice.Sampler_Model)
                    {
                        // Only these two sampler models offer purge; any other model sets the
                        // field to null.
                        case EnumSamplerType.SIL20A:
                        case EnumSamplerType.SIL20AXR:
                            _purge = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_PURGE,
                                INIT_PURGE, Properties.Resources.TimeProgram_Command_Pump_Purge,
                                INIT_PURGE, POSSIBLES_PURGE);
                            break;
                        default:
                            _purge = null;
                            break;
                    }
                }
                else
                {
                    _purge = null;
                }

                if (_purge != null) base.KeyValueTimeProgramCommand.Add(_purge);
            }
        }
        /// <summary>
        /// True when at least one of pumps A to D is installed.
        /// </summary>
        private bool IsInstalledPump(ConfigData configData)
        {
            return configData.InstalledDevice.PumpA_Installed ||
                    configData.InstalledDevice.PumpB_Installed ||
                    configData.InstalledDevice.PumpC_Installed ||
                    configData.InstalledDevice.PumpD_Installed;
        }

        /// <summary>
        /// Compares id against the four wavelength-mode IDs in the order FLD A, FLD B, UVD A, UVD
        /// B. The first match takes the new value and names its module; an unmatched id changes
        /// nothing and returns Unknown.
        /// </summary>
        internal EnumModule UpdateWavelengthMode(string id, IUCKeyValueInt keyValueInt)
        {
            var module = EnumModule.Unknown;

            if (id == FldA_WavelengthMode.ID)
            {
                FldA_WavelengthMode.Value = keyValueInt.Value;
                module = EnumModule.FLD_A;
            }
            else if (id == FldB_WavelengthMode.ID)
            {
                FldB_WavelengthMode.Value = keyValueInt.Value;
                module = EnumModule.FLD_B;
            }
            else if (id == UvdA_WavelengthMode.ID)
            {
                UvdA_WavelengthMode.Value = keyValueInt.Value;
                module = EnumModule.UVD_A;
            }
            else if (id == UvdB_WavelengthMode.ID)
            {
                UvdB_WavelengthMode.Value = keyValueInt.Value;
                module = EnumModule.UVD_B;
            }

            return module;
        }
    }
}
