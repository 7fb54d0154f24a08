/*
 * Builds the list of time-program commands offered for a fluorescence detector module, where each
 * command carries an ID, a localized label, an initial value and either a min/max range or a fixed
 * list of allowed values. CreateCommandList must run first with the module configuration: it
 * records model name and port, decides whether the cell-temperature command exists and lists all
 * four wavelength channels. UpdateWavelengthMode later rebuilds the same list, keeping only the
 * channels the chosen mode uses, and copies that mode into the system controller's resources for
 * the module's port. Both methods share the readonly command fields and the replaceable _cellTemp.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        /// <summary>
        /// Excitation bounds and initial value, passed to every excitation-wavelength command; all
        /// four channels share them, so the initial 350 has to stay inside 200–900.
        /// </summary>
        readonly static private int MIN_EX_WAVELENGTH = 200;
        readonly static private int MAX_EX_WAVELENGTH = 900;
        readonly static private int INIT_EX_WAVELENGTH = 350;
        /// <summary>
        /// Emission counterparts of the excitation values above, shared by all four emission
        /// channels; the initial 450 lies inside 200–900.
        /// </summary>
        readonly static private int MIN_EM_WAVELENGTH = 200;
        readonly static private int MAX_EM_WAVELENGTH = 900;
        readonly static private int INIT_EM_WAVELENGTH = 450;
        /// <summary>
        /// Initial values for the list-restricted commands; each is one of the entries in the
        /// matching POSSIBLES_ array below, e.g. INIT_RESPONSE 4 is in POSSIBLES_RESPONSE and
        /// INIT_GAIN 2 is in POSSIBLES_GAIN.
        /// </summary>
        readonly static private int INIT_XE_LAMP = 0;
        readonly static private int INIT_RESPONSE = 4;
        readonly static private int INIT_CELL_TEMP = 1;
        readonly static private int INIT_GAIN = 2;
        readonly static private int INIT_SENSITIVITY = 2;
        /// <summary>
        /// Recorder range bounds and initial value, used by both recorder-range commands, so the
        /// initial 1 lies inside 0–9.
        /// </summary>
        readonly static private int MIN_RECPRDER_RANGE = 0;
        readonly static private int MAX_RECPRDER_RANGE = 9;
        readonly static private int INIT_RECPRDER_RANGE = 1;

        /// <summary>
        /// Allowed values for the list-restricted commands; each array is handed to its command's
        /// constructor as it stands.
        /// </summary>
        readonly static private int[] POSSIBLES_XE_LAMP = 
        {
            0,
            1 
        };
        /// <summary>
        /// The entries are passed on in this sequence, which is not numeric: 10 sits between 5 and
        /// 6.
        /// </summary>
        readonly static private int[] POSSIBLES_RESPONSE = 
        {
            0,
            1,
            2,
            3,
            4,
            5,
            10,
            6,
            7,
            8,
            9
        };
        readonly static private int[] POSSIBLES_CELL_TEMP = 
        {
            0,
            1
        };
        readonly static private int[] POSSIBLES_GAIN = 
        {
            1,
            2,
            3
        };
        readonly static private int[] POSSIBLES_SENSITIVITY = 
        {
            1,
            2,
            3
        };

        /// <summary>
        /// Not readonly, unlike the other commands: CreateCommandList recreates it from the
        /// configuration or sets it to null when the cell temperature control option is absent, and
        /// both list builders skip it while it is null. Until CreateCommandList first runs it holds
        /// null, so UpdateWavelengthMode on its own never lists it.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _cellTemp;     //Configにて可変

        /// <summary>
        /// Excitation wavelength per channel, 1 to 4; each call passes the ID, the initial value,
        /// the label resource, the initial value again, then the min and max bounds.
        /// </summary>
        readonly private KeyValueInt_Identification_Default_Limit _exWavelength_1Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_1CH,
             INIT_EX_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_ExWavelength,
             INIT_EX_WAVELENGTH,
             MIN_EX_WAVELENGTH,
             MAX_EX_WAVELENGTH);
        readonly private KeyValueInt_Identification_Default_Limit _exWavelength_2Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_2CH,
             INIT_EX_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_ExWavelength_2Ch,
             INIT_EX_WAVELENGTH,
             MIN_EX_WAVELENGTH,
             MAX_EX_WAVELENGTH);
        readonly private KeyValueInt_Identification_Default_Limit _exWavelength_3Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_3CH,
             INIT_EX_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_ExWavelength_3Ch,
             INIT_EX_WAVELENGTH,
             MIN_EX_WAVELENGTH,
             MAX_EX_WAVELENGTH);
        readonly private KeyValueInt_Identification_Default_Limit _exWavelength_4Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_4CH,
             INIT_EX_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_ExWavelength_4Ch,
             INIT_EX_WAVELENGTH,
             MIN_EX_WAVELENGTH,
             MAX_EX_WAVELENGTH);

        /// <summary>
        /// Emission wavelength per channel, built the same way; in both list builders each
        /// channel's emission command follows its excitation command.
        /// </summary>
        readonly private KeyValueInt_Identification_Default_Limit _emWavelength_1Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_1CH,
             INIT_EM_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Emission_wavelength,
             INIT_EM_WAVELENGTH,
             MIN_EM_WAVELENGTH,
             MAX_EM_WAVELENGTH);
        readonly private KeyValueInt_Identification_Default_Limit _emWavelength_2Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_2CH,
             INIT_EM_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Emission_wavelength_2Ch,
             INIT_EM_WAVELENGTH,
             MIN_EM_WAVELENGTH,
             MAX_EM_WAVELENGTH);
        readonly private KeyValueInt_Identification_Default_Limit _emWavelength_3Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_3CH,
             INIT_EM_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Emission_wavelength_3Ch,
             INIT_EM_WAVELENGTH,
             MIN_EM_WAVELENGTH,
             MAX_EM_WAVELENGTH);
        readonly private KeyValueInt_Identification_Default_Limit _emWavelength_4Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_4CH,
             INIT_EM_WAVELENGTH,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Emission_wavelength_4Ch,
             INIT_EM_WAVELENGTH,
             MIN_EM_WAVELENGTH,
             MAX_EM_WAVELENGTH);

        /// <summary>
        /// Commands restricted to an allowed-value list rather than a range; each gets its INIT_
        /// value and POSSIBLES_ array.
        /// </summary>
        readonly private KeyValueInt_Identification_Default_PossibleValue _xeLamp = new KeyValueInt_Identification_Default_PossibleValue(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_XE_LAMP, INIT_XE_LAMP,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_XeLamp,
             INIT_XE_LAMP, POSSIBLES_XE_LAMP);
        readonly private KeyValueInt_Identification_Default_PossibleValue _response = new KeyValueInt_Identification_Default_PossibleValue(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RESPONSE, INIT_RESPONSE,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Response,
             INIT_RESPONSE, POSSIBLES_RESPONSE);
        readonly private KeyValueInt_Identification_Default_PossibleValue _gain = new KeyValueInt_Identification_Default_PossibleValue(
            ResourcePropertyConst.ID_TIME_PROGRAM_FLD_GAIN, INIT_GAIN,
            Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Gain,
            INIT_GAIN, POSSIBLES_GAIN);
        readonly private KeyValueInt_Identification_Default_PossibleValue _sensitivity = new KeyValueInt_Identification_Default_PossibleValue(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_SENSITIVITY, INIT_SENSITIVITY,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Sensitivity,
             INIT_SENSITIVITY, POSSIBLES_SENSITIVITY);
        /// <summary>
        /// Two recorder-range commands that differ only in ID and label; both are limited to 0–9.
        /// </summary>
        readonly private KeyValueInt_Identification_Default_Limit _recorderRange_1Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RECORDER_RANGE, INIT_RECPRDER_RANGE,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_RecorderRange,
             INIT_RECPRDER_RANGE, MIN_RECPRDER_RANGE, MAX_RECPRDER_RANGE);
        readonly private KeyValueInt_Identification_Default_Limit _recorderRange_2Ch = new KeyValueInt_Identification_Default_Limit(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RECORDER_RANGE_2CH, INIT_RECPRDER_RANGE,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_RecorderRange2,
             INIT_RECPRDER_RANGE, MIN_RECPRDER_RANGE, MAX_RECPRDER_RANGE);
        /// <summary>
        /// These three commands carry only an ID, the value 0 and a label, with no range or
        /// allowed-value list.
        /// </summary>
        readonly private KeyValueInt_Identification _rfPlot = new KeyValueInt_Identification(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RF_PLOT,
             0,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_RF_Plot);
        readonly private KeyValueInt_Identification _zero = new KeyValueInt_Identification(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_ZERO,
             0,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Zero);
        readonly private KeyValueInt_Identification _mark = new KeyValueInt_Identification(
             ResourcePropertyConst.ID_TIME_PROGRAM_FLD_MARK,
             0,
             Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_Mark);

        /// <summary>
        /// Only the module type is fixed here; name and port are set once CreateCommandList
        /// receives the configuration.
        /// </summary>
        public MethodUIResourceProcedure()
        {
            //General Command
            KeyValueModuleType.Value = ResourcePropertyConst.MODULE_TYPE_FLD;
        }

        /// <summary>
        /// TimeProgramコマンドリストを作成する
        /// </summary>
        /// <param name="configData">ModuleData.Config</param>
        internal void CreateCommandList(ConfigData configData)
        {
            //モジュール型番
            KeyValueModuleName.Value = configData.ModelName;
            //モジュールポート名
            KeyValueModulePortNo.Value = MethodUIResources.GetModulePortNo(configData.ModulePortName);

            //セルの温度制御機能(オプション)の有無
            if (configData.Attribute_CellTemperatureControlInstalled)
            {
                // A new instance is made on each call with the option installed, so it starts
                // again from INIT_CELL_TEMP rather than keeping the previous instance's value.
                _cellTemp = new KeyValueInt_Identification_Default_PossibleValue(
                    ResourcePropertyConst.ID_TIME_PROGRAM_FLD_CELL_TEMP, INIT_CELL_TEMP,
                    Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.TimeProgram_CellTemp,
                    INIT_CELL_TEMP, POSSIBLES_CELL_TEMP);
            }
            else
            {
                // Cleared when the option is absent, so this call and every later
                // UpdateWavelengthMode call omit the command.
                _cellTemp = null;
            }

            //TimeProgramに登録するコマンドリスト
            KeyValueTimeProgramCommand.Clear();
            // The list is cleared just above, so repeated calls do not duplicate entries; all four
            // channels are listed here whatever the wavelength mode, and UpdateWavelengthMode
            // narrows this afterwards.
            KeyValueTimeProgramCommand.Add(_exWavelength_1Ch);
            KeyValueTimeProgramCommand.Add(_emWavelength_1Ch);
            KeyValueTimeProgramCommand.Add(_exWavelength_2Ch);
            KeyValueTimeProgramCommand.Add(_emWavelength_2Ch);
            KeyValueTimeProgramCommand.Add(_exWavelength_3Ch);
            KeyValueTimeProgramCommand.Add(_emWavelength_3Ch);
            KeyValueTimeProgramCommand.Add(_exWavelength_4Ch);
            KeyValueTimeProgramCommand.Add(_emWavelength_4Ch);
            KeyValueTimeProgramCommand.Add(_xeLamp);
            KeyValueTimeProgramCommand.Add(_response);
            if (null != _cellTemp)
            {
                KeyValueTimeProgramCommand.Add(_cellTemp);
            }
            KeyValueTimeProgramCommand.Add(_gain);
            KeyValueTimeProgramCommand.Add(_sensitivity);
            KeyValueTimeProgramCommand.Add(_recorderRange_1Ch);
            KeyValueTimeProgramCommand.Add(_recorderRange_2Ch);
            KeyValueTimeProgramCommand.Add(_rfPlot);
            KeyValueTimeProgramCommand.Add(_zero);
            KeyValueTimeProgramCommand.Add(_mark);
        }

        /// <summary>
        /// Rebuilds the command list with as many wavelength channel pairs as mode allows: mode 1
        /// or below lists channel 1 only, 2 adds channel 2, 3 adds channel 3, and 4 or more lists
        /// all four. For example, mode 3 gives ex/em 1Ch, 2Ch and 3Ch followed by the shared
        /// commands.
        /// </summary>
        internal void UpdateWavelengthMode(int mode, IUCResources systemControllerResources)
        {
            //TimeProgramに登録するコマンドリスト
            KeyValueTimeProgramCommand.Clear();
            KeyValueTimeProgramCommand.Add(_exWavelength_1Ch);
            KeyValueTimeProgramCommand.Add(_emWavelength_1Ch);
            // Each threshold adds one channel pair on top of the earlier ones, so the listed
            // channels always run contiguously from channel 1.
            if (1 < mode)
            {
                KeyValueTimeProgramCommand.Add(_exWavelength_2Ch);
                KeyValueTimeProgramCommand.Add(_emWavelength_2Ch);
            }
            if (2 < mode)
            {
                KeyValueTimeProgramCommand.Add(_exWavelength_3Ch);
                KeyValueTimeProgramCommand.Add(_emWavelength_3Ch);
            }
            if (3 < mode)
            {
                KeyValueTimeProgramCommand.Add(_exWavelength_4Ch);
                KeyValueTimeProgramCommand.Add(_emWavelength_4Ch);
            }
            // The shared commands follow the wavelength channels in the same order as in
            // CreateCommandList.
            KeyValueTimeProgramCommand.Add(_xeLamp);
            KeyValueTimeProgramCommand.Add(_response);
            if (null != _cellTemp)
            {
                KeyValueTimeProgramCommand.Add(_cellTemp);
            }
            KeyValueTimeProgramCommand.Add(_gain);
            KeyValueTimeProgramCommand.Add(_sensitivity);
            KeyValueTimeProgramCommand.Add(_recorderRange_1Ch);
            KeyValueTimeProgramCommand.Add(_recorderRange_2Ch);
            KeyValueTimeProgramCommand.Add(_rfPlot);
            KeyValueTimeProgramCommand.Add(_zero);
            KeyValueTimeProgramCommand.Add(_mark);

            // With no controller resources, only the local command list changes.
            if (null != systemControllerResources)
            {
                string wavelengthModeID = string.Empty;
                // The port number compared here was stored by CreateCommandList, so the mode goes
                // to the FLD A or FLD B entry of the controller according to the module's port.
                if (ResourcePropertyConst.MODULE_PORT_A == KeyValueModulePortNo.Value)
                {
                    wavelengthModeID = ResourcePropertyConst.ID_FLD_A_WAVELENGTH_MODE;
                }
                else if (ResourcePropertyConst.MODULE_PORT_B == KeyValueModulePortNo.Value)
                {
                    wavelengthModeID = ResourcePropertyConst.ID_FLD_B_WAVELENGTH_MODE;
                }

                IUCKeyValue kv;
                IUCKeyValueInt kvInt;
                // The current entry is read first, and that same object is changed and written
                // back; if the read does not report OK or the value is not an integer key-value,
                // the method returns quietly with the local list already rebuilt.
                IUCResourceResult result = systemControllerResources.GetResourceProperty(wavelengthModeID, out kv);
                kvInt = kv as IUCKeyValueInt;
                if (EResourceResult.OK != result.ResourceResult || null == kvInt)
                {
                    return;
                }
                // kvInt and kv refer to the same object, so setting the value through kvInt
                // changes what SetResourceProperty receives.
                kvInt.Value = mode;
                systemControllerResources.SetResourceProperty(kv);
            }
        }
    }
}
