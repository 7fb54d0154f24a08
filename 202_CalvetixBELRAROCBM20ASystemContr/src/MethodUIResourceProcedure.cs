/*
 * Builds the system controller's method UI key values and its time-program command list. The
 * constructor creates the flow, time-program-line, detector wavelength-mode and pump-mode entries.
 * SetMethodUIResource registers them after the base entries. CreateCommandList rebuilds the
 * command list from a ConfigData: event and optional power depend on the model, start is always
 * added, and purge is added only for some sampler and pump setups. UpdateWavelengthMode copies an
 * incoming value into the matching wavelength-mode entry and reports which detector module it
 * belongs to.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;
using Calvetix.BELRARO.DataHelper;
namespace Calvetix.BELRARO.CBM20A.SystemController
{
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        private static readonly int INIT_EVENT = 0;
        /// <summary>
        /// Event values offered for the lite model, a subset of the CBM20A set below.
        /// </summary>
        private static readonly int[] POSSIBLES_EVENT_CBM20ALITE =
             { 0,1,2,12 };

        /// <summary>
        /// Sixteen values: 0 plus every ascending combination of the digits 1 to 4 (four singles,
        /// six pairs, four triples and 1234).
        /// </summary>
        private static readonly int[] POSSIBLES_EVENT_CBM20A =
            { 0,1,2,3,4,12,13,14,23,24,34,123,124,134,234,1234 };

        /// <summary>
        /// Starts with the full CBM20A set, but CreateCommandList replaces this instance on every
        /// call according to the model.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _event =
         new KeyValueInt_Identification_Default_PossibleValue(
                MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_EVENT,
                INIT_EVENT, Properties.Resources.TimeProgram_Command_SystemController_Event,
                INIT_EVENT, POSSIBLES_EVENT_CBM20A);

        /// <summary>
        /// Stays null until CreateCommandList runs, and is reset to null for the lite model, so it
        /// is never added to the command list for that model.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _power;
        private static readonly int INIT_POWER = 0;
        private static readonly int[] POSSIBLES_POWER =
            { 0,1};

        /// <summary>
        /// The same instance is added on every rebuild, so its value carries over between calls of
        /// CreateCommandList.
        /// </summary>
        private KeyValueInt _start
            = new KeyValueInt(MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_START, 0);

        internal KeyValueDouble KeyValueFlow { get; set; }
        internal KeyValueInt KeyValueTimeProgramLine { get; set; }
        internal KeyValueInt FldA_WavelengthMode { get; set; }
        internal KeyValueInt FldB_WavelengthMode { get; set; }
        internal KeyValueInt UvdA_WavelengthMode { get; set; }
        internal KeyValueInt UvdB_WavelengthMode { get; set; }

        private static readonly int INIT_PURGE = 0;
        private static readonly int[] POSSIBLES_PURGE =
                { 0,1,2,3,4 };
        /// <summary>
        /// CreateCommandList either replaces this with a fresh instance or sets it to null,
        /// depending on the sampler model and FastLC.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _purge =
            new KeyValueInt_Identification_Default_PossibleValue(
                MethodUIResources.ID_TIME_PROGRAM_PUMP_PURGE,
                INIT_PURGE, Properties.Resources.TimeProgram_Command_Pump_Purge,
                INIT_PURGE, POSSIBLES_PURGE);

        internal KeyValueInt PumpA_PumpMode { get; set; }

        public MethodUIResourceProcedure()
        {
            this.KeyValueFlow = new KeyValueDouble();
            this.KeyValueTimeProgramLine = new KeyValueInt(
                MethodUIResources.ID_TIME_PROGRAM_LINE, 0);

            #region ID_FLOW
            this.KeyValueFlow.ID = MethodUIResources.ID_FLOW;
            #endregion


            this.KeyValueModuleType.Value = MethodUIResources.MODULE_TYPE_SYSTEM_CONTROLLER;
            this.FldA_WavelengthMode = new KeyValueInt(
                MethodUIResources.ID_FLD_A_WAVELENGTH_MODE, 0);
            this.FldB_WavelengthMode = new KeyValueInt(
                MethodUIResources.ID_FLD_B_WAVELENGTH_MODE, 0);
            this.UvdA_WavelengthMode = new KeyValueInt(
                MethodUIResources.ID_UVD_A_WAVELENGTH_MODE, 0);
            this.UvdB_WavelengthMode = new KeyValueInt(
                MethodUIResources.ID_UVD_B_WAVELENGTH_MODE, 0);
            // Starts at -1, unlike the wavelength modes, which start at 0.
            this.PumpA_PumpMode = new KeyValueInt(MethodUIResources.ID_PUMP_A_PUMPMODE, -1);
        }

        public override void SetMethodUIResource(MethodUIResources resources)
        {
            // The base entries are registered first, so this class's key values follow them in the
            // resources.
            base.SetMethodUIResource(resources);

            resources.AddKeyValue(this.KeyValueFlow);

            resources.AddKeyValue(this.KeyValueTimeProgramLine);

            resources.AddKeyValue(this.FldA_WavelengthMode);
            resources.AddKeyValue(this.FldB_WavelengthMode);
            resources.AddKeyValue(this.UvdA_WavelengthMode);
            resources.AddKeyValue(this.UvdB_WavelengthMode);

            resources.AddKeyValue(this.PumpA_PumpMode);
        }

        internal void CreateCommandList(ConfigData configData)
        {
            // The module name shown in the UI comes from the configuration's model name.
            this.KeyValueModuleName.Value = configData.ModelName;

            switch (configData.Model)
            {
                case EnumSysconType.CBM20Alite:

                    #region TimeProgram_Event
                    this._event =
                        new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_EVENT,
                            INIT_EVENT,
                            Properties.Resources.TimeProgram_Command_SystemController_Event,
                            INIT_EVENT, POSSIBLES_EVENT_CBM20ALITE);
                    #region _power
                    this._power = null;

                    #endregion
                    #endregion

                    break;
                case EnumSysconType.CBM20A:
                // Any model other than CBM20Alite, including unknown values, gets the full CBM20A
                // event set and a power command.
                default://CBM20A
                    this._event =
                        new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_EVENT,
                            INIT_EVENT,
                            Properties.Resources.TimeProgram_Command_SystemController_Event,
                            INIT_EVENT, POSSIBLES_EVENT_CBM20A);
                    this._power =
                        new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_POWER,
                            INIT_POWER,
                            Properties.Resources.TimeProgram_Command_SystemController_Power,
                            INIT_POWER, POSSIBLES_POWER);
                    break;
            }

            // The list is cleared first so repeated calls rebuild it rather than append
            // duplicates; the resulting order is event, power (if any), start, then purge (if
            // any).
            this.KeyValueTimeProgramCommand.Clear();
            this.KeyValueTimeProgramCommand.Add(this._event);

            // For CBM20Alite, _power was set to null above, so only event and start precede any
            // purge entry.
            if (null != this._power)
            {
                this.KeyValueTimeProgramCommand.Add(this._power);
            }
            this.KeyValueTimeProgramCommand.Add(this._start);

            // Purge is considered only when a sampler and at least one pump are installed. If this
            // test fails, _purge keeps whatever a previous call left in it, but it is not added to
            // the list.
            if (configData.InstalledDevice.Sampler_Installed && IsInstalledPump(configData))
            {
                // With FastLC on, purge is dropped even for a SIL20A sampler. Example: SIL20AC
                // sampler, pump B installed, FastLC off gives event, (power), start, purge.
                if (!configData.FastLC)
                {
                    if (configData.InstalledDevice.Sampler_Model == EnumSamplerType.SIL20A
                            || configData.InstalledDevice.Sampler_Model == EnumSamplerType.SIL20AC)
                    {
                        this._purge =
                        new KeyValueInt_Identification_Default_PossibleValue(
                            MethodUIResources.ID_TIME_PROGRAM_PUMP_PURGE,
                            INIT_PURGE, Properties.Resources.TimeProgram_Command_Pump_Purge,
                            INIT_PURGE, POSSIBLES_PURGE);
                    }
                    else
                    {
                        this._purge = null;
                    }
                }
                else
                {
                    this._purge = null;
                }

                if (_purge != null)
                {
                    this.KeyValueTimeProgramCommand.Add(this._purge);
                }
            }
        }

        /// <summary>
        /// Returns true when any of pumps A to D is installed.
        /// </summary>
        private bool IsInstalledPump(ConfigData configData)
        {
            bool isInstalled =
                configData.InstalledDevice.PumpA_Installed
                || configData.InstalledDevice.PumpB_Installed
                || configData.InstalledDevice.PumpC_Installed
                || configData.InstalledDevice.PumpD_Installed;

            return isInstalled;
        }

        internal TimeProgramConstant.EnumModule UpdateWavelengthMode(string id, IUCKeyValueInt keyValueInt)
        {
            // Enum value 0 is returned when the id matches none of the four entries; in that case
            // nothing is updated.
            TimeProgramConstant.EnumModule uvdamode = 0;
            // Ids are compared in the order FLD A, FLD B, UVD A, UVD B, and only the first match
            // is written.
            if (id == this.FldA_WavelengthMode.ID)
            {
                this.FldA_WavelengthMode.Value = keyValueInt.Value;
                uvdamode = TimeProgramConstant.EnumModule.FLD_A;
            }
            else if (id == this.FldB_WavelengthMode.ID)
            {
                this.FldB_WavelengthMode.Value = keyValueInt.Value;
                uvdamode = TimeProgramConstant.EnumModule.FLD_B;
            }
            else if (id == this.UvdA_WavelengthMode.ID)
            {
                this.UvdA_WavelengthMode.Value = keyValueInt.Value;
                uvdamode = TimeProgramConstant.EnumModule.UVD_A;
            }
            else if (id == this.UvdB_WavelengthMode.ID)
            {
                this.UvdB_WavelengthMode.Value = keyValueInt.Value;
                uvdamode = TimeProgramConstant.EnumModule.UVD_B;
            }

            return uvdamode;
        }
    }
}
