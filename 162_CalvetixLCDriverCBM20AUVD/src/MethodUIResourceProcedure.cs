/*
 * Builds the list of time-program command entries that a UV detector module offers, with limits
 * chosen by detector model. It also keeps that list, and the system controller's wavelength-mode
 * setting, in step with single or dual channel use. The constructor only sets the module type.
 * CreateCommandList must run first, since it fills in the module name and port and creates the
 * wavelength and cell temperature entries that UpdateWavelengthMode later re-adds. Both methods
 * clear KeyValueTimeProgramCommand and refill it in the same fixed order, so callers see the same
 * entry order whichever method ran last.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// MethodUIResourceProcedureクラス
    /// </summary>
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        /// <summary>
        /// Created in CreateCommandList, where the upper limit is chosen by model; stays null until
        /// then.
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _wavelength_1Ch = null;
        private KeyValueInt_Identification_Default_Limit _wavelength_2Ch = null;

        /// <summary>
        /// Range 9 to 50 with default 40; built in CreateCommandList together with the wavelength
        /// entries.
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _cellTemp = null;


        /// <summary>
        /// Both channels share these wavelength limits: the lower bound is fixed at 190, and the
        /// upper bound is 700 or 900 depending on the model seen in CreateCommandList; 254 is the
        /// starting and default value.
        /// </summary>
        private static readonly int MIN_WAVELENGTH = 190;
        private static readonly int MAX_WAVELENGTH_SPD20A = 700;
        private static readonly int MAX_WAVELENGTH_SPD20AV = 900;
        private static readonly int INIT_WAVELENGTH = 254;

        private static readonly int INIT_LAMP = 1;

        /// <summary>
        /// Starts with the four-value list {0,1,2,3}; CreateCommandList swaps in a two-value {0,1}
        /// entry for the SPD20A model. The static arrays read here are declared further down, which
        /// works because all statics are set before any instance is built.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _lamp = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_LAMP, INIT_LAMP, Properties.Resources.TimeProgram_Lamp, INIT_LAMP, POSSIBLES_LAMP_SPD20AV);

        private static readonly int INIT_RESPONSE = 4;

        /// <summary>
        /// Starts at 4, which is one of the values in POSSIBLES_RESPONSE.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _response = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_RESPONSE, INIT_RESPONSE, Properties.Resources.TimeProgram_Response, INIT_RESPONSE, POSSIBLES_RESPONSE);

        private static readonly int INIT_POLARITY = 1;

        private KeyValueInt_Identification_Default_PossibleValue _polarity = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_POLARITY, INIT_POLARITY, Properties.Resources.TimeProgram_Polarity, INIT_POLARITY, POSSIBLES_POLARITY);

        private static readonly int MIN_CELL_TEMP = 9;
        private static readonly int MAX_CELL_TEMP = 50;
        private static readonly int INIT_CELL_TEMP = 40;

        private static readonly int INIT_WASTE = 0;
        private KeyValueInt_Identification_Default_PossibleValue _waste = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WASTE, INIT_WASTE, Properties.Resources.TimeProgram_Waste, INIT_WASTE, POSSIBLES_WASTE);
        /// <summary>
        /// Recorder range spans 0.0 to 2.56 in steps of 0.0001 shown to four decimals, starting at
        /// 1.0; for example 1.2345 fits the step and range, while 2.5601 lies past the maximum.
        /// </summary>
        private static readonly double MIN_RECPRDER_RANGE = 0.0;
        private static readonly double MAX_RECPRDER_RANGE = 2.56;
        private static readonly double INIT_RECPRDER_RANGE = 1.0;
        private static readonly int DECIMAL_PLACE_RECPRDER_RANGE = 4;
        private static readonly double INCREMENT_RECPRDER_RANGE = 0.0001;
        private KeyValueDouble_Identification_Default_Limit _recorderRange = new KeyValueDouble_Identification_Default_Limit(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_RECORDER_RANGE, INIT_RECPRDER_RANGE, Properties.Resources.TimeProgram_RecorderRange, INIT_RECPRDER_RANGE, MIN_RECPRDER_RANGE, MAX_RECPRDER_RANGE, DECIMAL_PLACE_RECPRDER_RANGE, INCREMENT_RECPRDER_RANGE);


        /// <summary>
        /// These three entries carry only an identifier, a value of 0 and a label, with no default,
        /// limit or possible-value list attached.
        /// </summary>
        private KeyValueInt_Identification _spdPlot = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_SPD_PLOT, 0, Properties.Resources.TimeProgram_SPD_Plot);
        private KeyValueInt_Identification _zero = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_ZERO, 0, Properties.Resources.TimeProgram_Zero);
        private KeyValueInt_Identification _mark = new KeyValueInt_Identification(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_MARK, 0, Properties.Resources.TimeProgram_Mark);

        private static readonly int[] POSSIBLES_LAMP_SPD20A = new int[] { 0, 1 };
        private static readonly int[] POSSIBLES_LAMP_SPD20AV = new int[] { 0, 1,2,3 };
        /// <summary>
        /// Values are kept in the listed order, with 10 placed between 5 and 6.
        /// </summary>
        private static readonly int[] POSSIBLES_RESPONSE = new int[] { 0, 1, 2, 3, 4, 5, 10, 6, 7, 8, 9 };

        /// <summary>
        /// Only 1 and -1 are possible; 1 is the default.
        /// </summary>
        private static readonly int[] POSSIBLES_POLARITY = new int[] { 1, -1 };
        private static readonly int[] POSSIBLES_WASTE = new int[] { 0, 1 };




        /// <summary>
        /// MethodUIResourceProcedureクラスのコンストラクタです。
        /// </summary>
        public MethodUIResourceProcedure()
            : base()
        {
            // Only the module type is fixed here; the module name and port are filled in later by
            // CreateCommandList.
            KeyValueModuleType.Value = ResourcePropertyConst.MODULE_TYPE_UVD;
        }

        /// <summary>
        ///のコマンドリストを作成する
        /// </summary>
        internal void CreateCommandList(ConfigData configData)
        {
            KeyValueModuleName.Value = configData.ModelName;
            // The port number is derived from the configured port name; UpdateWavelengthMode later
            // compares it with ports A and B to choose which wavelength-mode resource to write.
            KeyValueModulePortNo.Value = MethodUIResources.GetModulePortNo(configData.ModulePortName);

            int maxWavelength = 0;

            // Example: SPD20AV gives a 190 to 900 range and keeps the four-value lamp list; SPD20A
            // and any other model give 190 to 700, but only SPD20A replaces the lamp entry with
            // the {0,1} list.
            switch (configData.Model)
            {
                case EnumUvdType.SPD20A:
                    maxWavelength = MAX_WAVELENGTH_SPD20A;
                    _lamp = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_LAMP, INIT_LAMP, Properties.Resources.TimeProgram_Lamp, INIT_LAMP, POSSIBLES_LAMP_SPD20A);
                    break;
                case EnumUvdType.SPD20AV:
                    maxWavelength = MAX_WAVELENGTH_SPD20AV;
                    break;
                default:
                    maxWavelength = MAX_WAVELENGTH_SPD20A;
                    break;
            }

            // New wavelength and cell temperature entries are created on each call, so values held
            // by earlier entries are replaced by the defaults.
            _wavelength_1Ch = new KeyValueInt_Identification_Default_Limit(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH, INIT_WAVELENGTH, Properties.Resources.TimeProgram_Wevelength_1Ch, INIT_WAVELENGTH, MIN_WAVELENGTH, maxWavelength);
            _wavelength_2Ch = new KeyValueInt_Identification_Default_Limit(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH, INIT_WAVELENGTH, Properties.Resources.TimeProgram_Wevelength_2Ch, INIT_WAVELENGTH, MIN_WAVELENGTH, maxWavelength);
            _cellTemp = new KeyValueInt_Identification_Default_Limit(ResourcePropertyConst.ID_TIME_PROGRAM_UVD_CELL_TEMP, INIT_CELL_TEMP, Properties.Resources.TimeProgram_CellTemp, INIT_CELL_TEMP, MIN_CELL_TEMP, MAX_CELL_TEMP);

            // Clearing first keeps repeated calls from duplicating entries; this list always
            // includes channel 2, while UpdateWavelengthMode drops it in single mode.
            this.KeyValueTimeProgramCommand.Clear();
            this.KeyValueTimeProgramCommand.Add(_wavelength_1Ch);
            this.KeyValueTimeProgramCommand.Add(_wavelength_2Ch);
            this.KeyValueTimeProgramCommand.Add(_lamp);
            this.KeyValueTimeProgramCommand.Add(_response);
            this.KeyValueTimeProgramCommand.Add(_polarity);
            if (_cellTemp != null)
            {
                this.KeyValueTimeProgramCommand.Add(_cellTemp);
            }
            this.KeyValueTimeProgramCommand.Add(_waste);
            this.KeyValueTimeProgramCommand.Add(_recorderRange);
            this.KeyValueTimeProgramCommand.Add(_spdPlot);
            this.KeyValueTimeProgramCommand.Add(_zero);
            this.KeyValueTimeProgramCommand.Add(_mark);

        }

        /// <summary>
        /// 波長設定モードを更新
        /// </summary>
        internal void UpdateWavelengthMode(bool dualMode, IUCResources systemControllerResources)
        {
            // Same order as CreateCommandList, differing only in whether channel 2 is present.
            this.KeyValueTimeProgramCommand.Clear();
            this.KeyValueTimeProgramCommand.Add(_wavelength_1Ch);

            if (dualMode)
            {
                this.KeyValueTimeProgramCommand.Add(_wavelength_2Ch);
            }

            this.KeyValueTimeProgramCommand.Add(_lamp);
            this.KeyValueTimeProgramCommand.Add(_response);
            this.KeyValueTimeProgramCommand.Add(_polarity);

            if (_cellTemp != null)
            {
                this.KeyValueTimeProgramCommand.Add(_cellTemp);
            }

            this.KeyValueTimeProgramCommand.Add(_waste);
            this.KeyValueTimeProgramCommand.Add(_recorderRange);
            this.KeyValueTimeProgramCommand.Add(_spdPlot);
            this.KeyValueTimeProgramCommand.Add(_zero);
            this.KeyValueTimeProgramCommand.Add(_mark);

            //波長設定モードを更新
            if (systemControllerResources != null)
            {
                string id = string.Empty;
                // Ports A and B each have their own wavelength-mode resource in the system
                // controller.
                if (this.KeyValueModulePortNo.Value == ResourcePropertyConst.MODULE_PORT_A)
                {
                    id = ResourcePropertyConst.ID_UVD_A_WAVELENGTH_MODE;
                }
                else if (this.KeyValueModulePortNo.Value == ResourcePropertyConst.MODULE_PORT_B)
                {
                    id = ResourcePropertyConst.ID_UVD_B_WAVELENGTH_MODE;
                }

                IUCKeyValue tempKeyValue = null;

                IUCKeyValueInt resourceProp = null;

                // The property is fetched as a key-value object, changed in place and written back
                // as that whole object.
                IUCResourceResult result = systemControllerResources.GetResourceProperty(id, out tempKeyValue);

                resourceProp = tempKeyValue as IUCKeyValueInt;

                // If the lookup fails or the property is not an integer, the controller is left
                // unchanged, although the command list above has already been rebuilt.
                if (result.ResourceResult != EResourceResult.OK || resourceProp == null)
                {
                    return;
                }

                // The mode is stored as 2 for dual channel and 1 for single channel.
                resourceProp.Value = (dualMode ? 2 : 1);

                systemControllerResources.SetResourceProperty(tempKeyValue);
            }
        }
    }
}
