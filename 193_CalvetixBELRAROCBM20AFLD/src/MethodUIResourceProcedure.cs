/*
 * Builds the list of time-program entries that the base class exposes for one module, where each
 * entry carries an id, initial value, label and either a min/max range or a fixed set of allowed
 * values. CreateCommandList takes the module name and port from the configuration, decides whether
 * a cell-temperature entry exists, and fills the list with all four channel wavelength pairs.
 * UpdateWavelengthMode rebuilds the same list with only as many channel pairs as the mode asks
 * for. It then writes the mode into a resource on the system controller, chosen by the module's
 * port. UpdateWavelengthMode reads the _cellTemp entry and the port number that CreateCommandList
 * sets; if it runs first, the cell-temperature entry is left out and the port is whatever the base
 * class already holds.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        #region private field
        /// <summary>
        /// The excitation and emission ranges are both 200 to 900, and every channel's wavelength
        /// entry below is built from these same bounds.
        /// </summary>
        private static readonly int MIN_EX_WAVELENGTH = 200;
        private static readonly int MAX_EX_WAVELENGTH = 900;
        private static readonly int INIT_EX_WAVELENGTH = 350;
        private static readonly int MIN_EM_WAVELENGTH = 200;
        private static readonly int MAX_EM_WAVELENGTH = 900;
        private static readonly int INIT_EM_WAVELENGTH = 450;

        private static readonly int INIT_XE_LAMP = 0;

        private static readonly int INIT_RESPONSE = 4;

        private static readonly int INIT_CELL_TEMP = 1;

        private static readonly int INIT_GAIN = 2;

        private static readonly int INIT_SENSITIVITY = 2;

        /// <summary>
        /// The recorder-range entries accept any whole number from 0 to 9 inclusive, with 1 used as
        /// the starting value.
        /// </summary>
        private static readonly int MIN_RECPRDER_RANGE = 0;
        private static readonly int MAX_RECPRDER_RANGE = 9;
        private static readonly int INIT_RECPRDER_RANGE = 1;

        private static readonly int[] POSSIBLES_XE_LAMP = { 0, 1 };

        /// <summary>
        /// This array is handed unchanged to the response entry, so any order the entry relies on
        /// is the order written here, with 10 placed between 5 and 6.
        /// </summary>
        private static readonly int[] POSSIBLES_RESPONSE = { 0, 1, 2, 3, 4, 5, 10, 6, 7, 8, 9 };

        private static readonly int[] POSSIBLES_CELL_TEMP = { 0, 1 };

        private static readonly int[] POSSIBLES_GAIN = { 1, 2, 3 };

        private static readonly int[] POSSIBLES_SENSITIVITY = { 1, 2, 3 };

        /// <summary>
        /// No initializer: CreateCommandList creates this entry or sets it to null on every call,
        /// and both list builders skip it while it is null.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _cellTemp;
        /// <summary>
        /// Each of the eight wavelength entries gets its channel's id and label, the channel's
        /// initial value in both value positions, and the shared min/max bounds. Ranges differ only
        /// between excitation and emission.
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _exWavelength_1Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EX_1CH,
            INIT_EX_WAVELENGTH,
            Properties.Resources.TimeProgram_ExWavelength,
            INIT_EX_WAVELENGTH,
            MIN_EX_WAVELENGTH,
            MAX_EX_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _exWavelength_2Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EX_2CH,
            INIT_EX_WAVELENGTH,
            Properties.Resources.TimeProgram_ExWavelength_2Ch,
            INIT_EX_WAVELENGTH,
            MIN_EX_WAVELENGTH,
            MAX_EX_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _exWavelength_3Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EX_3CH,
            INIT_EX_WAVELENGTH,
            Properties.Resources.TimeProgram_ExWavelength_3Ch,
            INIT_EX_WAVELENGTH,
            MIN_EX_WAVELENGTH,
            MAX_EX_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _exWavelength_4Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EX_4CH,
            INIT_EX_WAVELENGTH,
            Properties.Resources.TimeProgram_ExWavelength_4Ch,
            INIT_EX_WAVELENGTH,
            MIN_EX_WAVELENGTH,
            MAX_EX_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _emWavelength_1Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EM_1CH,
            INIT_EM_WAVELENGTH,
            Properties.Resources.TimeProgram_Emission_wavelength,
            INIT_EM_WAVELENGTH,
            MIN_EM_WAVELENGTH,
            MAX_EM_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _emWavelength_2Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EM_2CH,
            INIT_EM_WAVELENGTH,
            Properties.Resources.TimeProgram_Emission_wavelength_2Ch,
            INIT_EM_WAVELENGTH,
            MIN_EM_WAVELENGTH,
            MAX_EM_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _emWavelength_3Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EM_3CH,
            INIT_EM_WAVELENGTH,
            Properties.Resources.TimeProgram_Emission_wavelength_3Ch,
            INIT_EM_WAVELENGTH,
            MIN_EM_WAVELENGTH,
            MAX_EM_WAVELENGTH);
        private KeyValueInt_Identification_Default_Limit _emWavelength_4Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_EM_4CH,
            INIT_EM_WAVELENGTH,
            Properties.Resources.TimeProgram_Emission_wavelength_4Ch,
            INIT_EM_WAVELENGTH,
            MIN_EM_WAVELENGTH,
            MAX_EM_WAVELENGTH);
        /// <summary>
        /// The lamp, response, gain and sensitivity entries take a value from a fixed array instead
        /// of a range, and they are added whatever the wavelength mode.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _xeLamp = new KeyValueInt_Identification_Default_PossibleValue(
            MethodUIResources.ID_TIME_PROGRAM_FLD_XE_LAMP,
            INIT_XE_LAMP,
            Properties.Resources.TimeProgram_XeLamp,
            INIT_XE_LAMP,
            POSSIBLES_XE_LAMP);
        private KeyValueInt_Identification_Default_PossibleValue _response = new KeyValueInt_Identification_Default_PossibleValue(
            MethodUIResources.ID_TIME_PROGRAM_FLD_RESPONSE,
            INIT_RESPONSE,
            Properties.Resources.TimeProgram_Response,
            INIT_RESPONSE,
            POSSIBLES_RESPONSE);
        private KeyValueInt_Identification_Default_PossibleValue _gain = new KeyValueInt_Identification_Default_PossibleValue(
            MethodUIResources.ID_TIME_PROGRAM_FLD_GAIN,
            INIT_GAIN,
            Properties.Resources.TimeProgram_Gain,
            INIT_GAIN,
            POSSIBLES_GAIN);
        private KeyValueInt_Identification_Default_PossibleValue _sensitivity = new KeyValueInt_Identification_Default_PossibleValue(
            MethodUIResources.ID_TIME_PROGRAM_FLD_SENSITIVITY,
            INIT_SENSITIVITY,
            Properties.Resources.TimeProgram_Sensitivity,
            INIT_SENSITIVITY,
            POSSIBLES_SENSITIVITY);
        /// <summary>
        /// Only two recorder-range entries exist, unlike the four wavelength channels, and both are
        /// always added to the list whatever the wavelength mode.
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _recorderRange_1Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_RECORDER_RANGE,
            INIT_RECPRDER_RANGE,
            Properties.Resources.TimeProgram_RecorderRange,
            INIT_RECPRDER_RANGE,
            MIN_RECPRDER_RANGE,
            MAX_RECPRDER_RANGE);
        private KeyValueInt_Identification_Default_Limit _recorderRange_2Ch = new KeyValueInt_Identification_Default_Limit(
            MethodUIResources.ID_TIME_PROGRAM_FLD_RECORDER_RANGE_2CH,
            INIT_RECPRDER_RANGE,
            Properties.Resources.TimeProgram_RecorderRange2,
            INIT_RECPRDER_RANGE,
            MIN_RECPRDER_RANGE,
            MAX_RECPRDER_RANGE);
        /// <summary>
        /// The RF plot, zero and mark entries start at 0 and carry no range or allowed-value set,
        /// unlike the other entries.
        /// </summary>
        private KeyValueInt_Identification _rfPlot = new KeyValueInt_Identification(
            MethodUIResources.ID_TIME_PROGRAM_FLD_RF_PLOT,
            0,
            Properties.Resources.TimeProgram_RF_Plot);
        private KeyValueInt_Identification _zero = new KeyValueInt_Identification(
            MethodUIResources.ID_TIME_PROGRAM_FLD_ZERO,
            0,
            Properties.Resources.TimeProgram_Zero);
        private KeyValueInt_Identification _mark = new KeyValueInt_Identification(
            MethodUIResources.ID_TIME_PROGRAM_FLD_MARK,
            0,
            Properties.Resources.TimeProgram_Mark);
        #endregion
        
        #region public method

        public MethodUIResourceProcedure()
        {
            // The module type is fixed when the object is built, while the name and port are
            // filled in later by CreateCommandList.
            base.KeyValueModuleType.Value = MethodUIResources.MODULE_TYPE_FLD;
        }
        /// <summary>
        /// Sets module identity from the configuration and builds the full command list with all
        /// four channel pairs, in the same order UpdateWavelengthMode uses for mode 4 or higher.
        /// </summary>
        internal void CreateCommandList(ConfigData configData)
        {
            base.KeyValueModuleName.Value = configData.ModelName;
            // The port number stored here is what UpdateWavelengthMode later compares with
            // MODULE_PORT_A and MODULE_PORT_B to pick the wavelength-mode resource.
            base.KeyValueModulePortNo.Value
                = MethodUIResources.GetModulePortNo(configData.ModulePortName);
            // A new cell-temperature entry is created on every call while the option is installed,
            // so a value held by an earlier entry does not carry over.
            if (configData.Attribute_CellTemperatureControlInstalled)
            {
                this._cellTemp = new KeyValueInt_Identification_Default_PossibleValue(
                    MethodUIResources.ID_TIME_PROGRAM_FLD_CELL_TEMP,
                    INIT_CELL_TEMP,
                    Properties.Resources.TimeProgram_CellTemp,
                    INIT_CELL_TEMP,
                    POSSIBLES_CELL_TEMP);
            }
            else
            {
                this._cellTemp = null;
            }

             #region Create Command
             
            // Clearing first keeps repeated calls from adding duplicate entries, because the same
            // field instances are added each time.
            base.KeyValueTimeProgramCommand.Clear();
            
            base.KeyValueTimeProgramCommand.Add(this._exWavelength_1Ch);
            base.KeyValueTimeProgramCommand.Add(this._emWavelength_1Ch);
            
            base.KeyValueTimeProgramCommand.Add(this._exWavelength_2Ch);
            base.KeyValueTimeProgramCommand.Add(this._emWavelength_2Ch);

            base.KeyValueTimeProgramCommand.Add(this._exWavelength_3Ch);
            base.KeyValueTimeProgramCommand.Add(this._emWavelength_3Ch);

            base.KeyValueTimeProgramCommand.Add(this._exWavelength_4Ch);
            base.KeyValueTimeProgramCommand.Add(this._emWavelength_4Ch);

            base.KeyValueTimeProgramCommand.Add(this._xeLamp);
            base.KeyValueTimeProgramCommand.Add(this._response);
            if (this._cellTemp != null)
            {
                base.KeyValueTimeProgramCommand.Add(this._cellTemp);
            }
            base.KeyValueTimeProgramCommand.Add(this._gain);
            base.KeyValueTimeProgramCommand.Add(this._sensitivity);
            
            base.KeyValueTimeProgramCommand.Add(this._recorderRange_1Ch);
            base.KeyValueTimeProgramCommand.Add(this._recorderRange_2Ch);

            base.KeyValueTimeProgramCommand.Add(this._rfPlot);
            base.KeyValueTimeProgramCommand.Add(this._zero);
            base.KeyValueTimeProgramCommand.Add(this._mark);

            #endregion
        }

        /// <summary>
        /// Rebuilds the list from the same field instances, so values entered for hidden channels
        /// are kept and return when the mode is raised. Example: mode 2 adds the 1Ch and 2Ch pairs,
        /// then the shared entries. Mode 1, 0 or a negative value keeps only channel 1, and any
        /// mode of 4 or more adds all four pairs.
        /// </summary>
        internal void UpdateWavelengthMode(int mode, IUCResources systemControllerResources)
        {
            #region Create Command
            base.KeyValueTimeProgramCommand.Clear();

            base.KeyValueTimeProgramCommand.Add(this._exWavelength_1Ch);
            base.KeyValueTimeProgramCommand.Add(this._emWavelength_1Ch);

            if (1 < mode)
            {
                base.KeyValueTimeProgramCommand.Add(this._exWavelength_2Ch);
                base.KeyValueTimeProgramCommand.Add(this._emWavelength_2Ch);
            }

            if (2 < mode)
            {
                base.KeyValueTimeProgramCommand.Add(this._exWavelength_3Ch);
                base.KeyValueTimeProgramCommand.Add(this._emWavelength_3Ch);
            }

            if (3 < mode)
            {
                base.KeyValueTimeProgramCommand.Add(this._exWavelength_4Ch);
                base.KeyValueTimeProgramCommand.Add(this._emWavelength_4Ch);
            }

            base.KeyValueTimeProgramCommand.Add(this._xeLamp);
            base.KeyValueTimeProgramCommand.Add(this._response);
            if (this._cellTemp != null)
            {
                base.KeyValueTimeProgramCommand.Add(this._cellTemp);
            }
            base.KeyValueTimeProgramCommand.Add(this._gain);
            base.KeyValueTimeProgramCommand.Add(this._sensitivity);

            base.KeyValueTimeProgramCommand.Add(this._recorderRange_1Ch);
            base.KeyValueTimeProgramCommand.Add(this._recorderRange_2Ch);

            base.KeyValueTimeProgramCommand.Add(this._rfPlot);
            base.KeyValueTimeProgramCommand.Add(this._zero);
            base.KeyValueTimeProgramCommand.Add(this._mark);

            #endregion

            #region set WavelengthMOde
            // With no system controller resources the list is still rebuilt, but no mode is
            // written back.
            if (null != systemControllerResources)
            {
                string resourceID = string.Empty;
                if (base.KeyValueModulePortNo.Value == MethodUIResources.MODULE_PORT_A)
                {
                    resourceID = MethodUIResources.ID_FLD_A_WAVELENGTH_MODE;
                }
                else if (base.KeyValueModulePortNo.Value == MethodUIResources.MODULE_PORT_B)
                {
                    resourceID = MethodUIResources.ID_FLD_B_WAVELENGTH_MODE;
                }

                IUCKeyValue commondIFKey = null;
                IUCKeyValueInt wavelengthModeKey = null;
                // If the lookup fails or the key is not an integer key, the method returns here,
                // and the command list rebuilt above stays in place.
                IUCResourceResult result = systemControllerResources.GetResourceProperty(resourceID, out commondIFKey);
                wavelengthModeKey = commondIFKey as IUCKeyValueInt;
                if ((result.ResourceResult != EResourceResult.OK) || (wavelengthModeKey == null))
                {
                    return;
                }

                // The mode is stored as passed, without being limited to 1 to 4, and the changed
                // key is then written back through SetResourceProperty.
                wavelengthModeKey.Value = mode;
                result = systemControllerResources.SetResourceProperty(commondIFKey);
            }
            #endregion
        }
        #endregion
    }
}
