/*
 * Builds the detector's time program command list out of key-value entries that carry a range, a
 * default or a set of allowed values, and writes the wavelength mode to the system controller
 * resources. The constructor sets the module type. CreateCommandList reads the configuration to
 * set the module name and port number. It also uses the model to pick the upper wavelength limit
 * and the lamp choices, creates the wavelength and cell temperature entries, and fills the command
 * list. UpdateWavelengthMode rebuilds the same list with or without the second wavelength channel
 * and writes the mode for port A or B, so it relies on CreateCommandList having run first.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using id = Calvetix.BELRARO.CBM20A.CommonData.MethodUIResources;
using rcdata = Calvetix.UniversalControl.DataInterfaces;
using rcresource = Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <seealso cref="MethodResources" />
    internal class MethodUIResourceProcedure : Calvetix.BELRARO.CBM20A.CommonData.MethodUIResourceProcedureBase
    {
        #region 定数 
        /// <summary>
        /// ダイオードアレイ最小波長値
        /// </summary>
        private static readonly int MIN_WAVELENGTH = 190;
        /// <summary>
        /// ダイオードアレイSPD20A最大波長値
        /// </summary>
        private static readonly int MAX_WAVELENGTH_SPD20A = 700;
        /// <summary>
        /// ダイオードアレイSPD20AV最大波長値
        /// </summary>
        private static readonly int MAX_WAVELENGTH_SPD20AV = 900;
        /// <summary>
        /// ダイオードアレイ波長初期値
        /// </summary>
        private static readonly int INIT_WAVELENGTH = 254;
        /// <summary>
        /// ランプON/OFF初期値
        /// </summary>
        private static readonly int INIT_LAMP = 1;
        /// <summary>
        /// ランプON/OFF候補値
        /// </summary>
        private static readonly int[] POSSIBLES_LAMP_SPD20A = { 0, 1 };
        /// <summary>
        /// ランプON/OFF候補値
        /// </summary>
        private static readonly int[] POSSIBLES_LAMP_SPD20AV = { 0, 1, 2, 3 };
        /// <summary>
        /// レスポンス（応答速度）初期値
        /// </summary>
        private static readonly int INIT_RESPONSE = 4;
        /// <summary>
        /// レスポンス（応答速度）候補値
        /// </summary>
        private static readonly int[] POSSIBLES_RESPONSE = { 0, 1, 2, 3, 4, 5, 10, 6, 7, 8, 9 };
        /// <summary>
        /// 極性初期値
        /// </summary>
        private static readonly int INIT_POLARITY = 1;
        /// <summary>
        /// 極性候補値
        /// </summary>
        private static readonly int[] POSSIBLES_POLARITY = { 1, -1 };
        /// <summary>
        /// セルユニット温調セルユニット温調温度最小値
        /// </summary>
        private static readonly int MIN_CELL_TEMP = 9;
        /// <summary>
        /// セルユニット温調温度最大値
        /// </summary>
        private static readonly int MAX_CELL_TEMP = 50;
        /// <summary>
        /// セルユニット温調温度初期値
        /// </summary>
        private static readonly int INIT_CELL_TEMP = 40;
        /// <summary>
        /// 分析フローパスの初期値
        /// </summary>
        private static readonly int INIT_WASTE = 0;
        /// <summary>
        /// 分析フローパスの候補値
        /// </summary>
        private static readonly int[] POSSIBLES_WASTE = { 0, 1 };

        /// <summary>
        /// アナログ端子1(前面)/アナログ端子2(背面)のチャートレンジの最小値
        /// </summary>
        private static readonly double MIN_RECPRDER_RANGE = 0.0;
        /// <summary>
        /// アナログ端子1(前面)/アナログ端子2(背面)のチャートレンジの最大値
        /// </summary>
        private static readonly double MAX_RECPRDER_RANGE = 2.560;
        /// <summary>
        /// アナログ端子1(前面)/アナログ端子2(背面)のチャートレンジの初期値
        /// </summary>
        private static readonly double INIT_RECPRDER_RANGE = 1.000;
        /// <summary>
        /// アナログ端子1(前面)/アナログ端子2(背面)のチャートレンジの小数点桁数
        /// </summary>
        private static readonly int DECIMAL_PLACE_RECPRDER_RANGE = 4;
        /// <summary>
        /// 小数点桁数が4桁の場合は増減ボタンが0.0001で変化
        /// </summary>
        private static readonly double INCREMENT_RECPRDER_RANGE = 0.0001;

        #endregion

        #region 開発コード
        /// <summary>
        /// ダイオードアレイ1CH波長
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _wavelength_1Ch = null;
        /// <summary>
        /// ダイオードアレイ2CH波長
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _wavelength_2Ch = null;
        /// <summary>
        /// ランプON/OFFKVコントロール
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _lamp = new KeyValueInt_Identification_Default_PossibleValue(id.ID_TIME_PROGRAM_UVD_LAMP,
                                                              INIT_LAMP,
                                                              Properties.Resources.TimeProgram_Lamp,
                                                              INIT_LAMP,
                                                              POSSIBLES_LAMP_SPD20AV);
        /// <summary>
        /// レスポンス（応答速度）KHコントロール
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _response = new KeyValueInt_Identification_Default_PossibleValue(id.ID_TIME_PROGRAM_UVD_RESPONSE,
                                                              INIT_RESPONSE,
                                                              Properties.Resources.TimeProgram_Response,
                                                              INIT_RESPONSE,
                                                              POSSIBLES_RESPONSE);
        /// <summary>
        /// 極性KVコントロール
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _polarity = new KeyValueInt_Identification_Default_PossibleValue(id.ID_TIME_PROGRAM_UVD_POLARITY,
                                                              INIT_POLARITY,
                                                              Properties.Resources.TimeProgram_Polarity,
                                                              INIT_POLARITY,
                                                              POSSIBLES_POLARITY);
        /// <summary>
        /// 分析フローパスKHコントロール
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _waste = new KeyValueInt_Identification_Default_PossibleValue(id.ID_TIME_PROGRAM_UVD_WASTE,
                                                              INIT_WASTE,
                                                              Properties.Resources.TimeProgram_Waste,
                                                              INIT_WASTE,
                                                              POSSIBLES_WASTE);


        /// <summary>
        /// アナログ端子1(前面)/アナログ端子2(背面)のチャートレンジKVコントロール
        /// </summary>
        private KeyValueDouble_Identification_Default_Limit _recorderRange =
            new KeyValueDouble_Identification_Default_Limit(
            id.ID_TIME_PROGRAM_UVD_RECORDER_RANGE,
            INIT_RECPRDER_RANGE, Properties.Resources.TimeProgram_RecorderRange,
            INIT_RECPRDER_RANGE, MIN_RECPRDER_RANGE, MAX_RECPRDER_RANGE,
            DECIMAL_PLACE_RECPRDER_RANGE, INCREMENT_RECPRDER_RANGE);
        /// <summary>
        /// スペクトルプロットKVコントロール
        /// </summary>
        private KeyValueInt_Identification _spdPlot = new KeyValueInt_Identification(id.ID_TIME_PROGRAM_UVD_SPD_PLOT, 0, Properties.Resources.TimeProgram_SPD_Plot);
        /// <summary>
        /// ゼロアジャストKVコントロール
        /// </summary>
        private KeyValueInt_Identification _zero = new KeyValueInt_Identification(id.ID_TIME_PROGRAM_UVD_ZERO, 0, Properties.Resources.TimeProgram_Zero);
        /// <summary>
        /// マークKVコントロール
        /// </summary>
        private KeyValueInt_Identification _mark = new KeyValueInt_Identification(id.ID_TIME_PROGRAM_UVD_MARK, 0, Properties.Resources.TimeProgram_Mark);


        #region 付加情報   
        /// <summary>
        /// セルユニット温調ありVrによるKVコントロール
        /// </summary>
        private KeyValueInt_Identification_Default_Limit _cellTemp = null;
        #endregion
        #endregion

        #region 開発コード
        /// <summary>
        /// Field initializers have already built the lamp, response, polarity, waste, recorder
        /// range, spectrum plot, zero and mark entries, while the two wavelength entries and the
        /// cell temperature entry stay null until CreateCommandList runs.
        /// </summary>
        public MethodUIResourceProcedure()
        {
            // The module type is set at construction, so it holds before any configuration has
            // been applied.
            KeyValueModuleType.Value = id.MODULE_TYPE_UVD;
        }
        #endregion

        /// <summary>
        /// KV構造体を作る
        /// </summary>
        /// <param name="configData"></param>
        internal void CreateCommandList(ConfigData configData)
        {

            // The module name and port are read from the configuration on every call, so a changed
            // configuration shows up the next time the list is built.
            KeyValueModuleName.Value = configData.ModelName;
            // UpdateWavelengthMode later compares this port number with the A and B port constants
            // to choose which wavelength mode resource to write.
            KeyValueModulePortNo.Value = id.GetModulePortNo(configData.ModulePortName);

            // The model sets the upper wavelength limit: SPD20A gives 190 to 700, SPD20AV gives
            // 190 to 900, and any other model falls back to the 700 limit.
            int max_wavelength_value = 0;
            switch (configData.Model)
            {
                case Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20A:
                    max_wavelength_value = MAX_WAVELENGTH_SPD20A;
                    // Only this branch replaces the lamp entry with the two-value list {0, 1}. The
                    // other branches leave _lamp as it is, which is the four-value list from its
                    // initializer unless an earlier call for an SPD20A replaced it.
                    _lamp = new KeyValueInt_Identification_Default_PossibleValue(id.ID_TIME_PROGRAM_UVD_LAMP,
                                                              INIT_LAMP,
                                                              Properties.Resources.TimeProgram_Lamp,
                                                              INIT_LAMP,
                                                              POSSIBLES_LAMP_SPD20A);
                    break;
                case Calvetix.BELRARO.CBM20A.CommonData.EnumUvdType.SPD20AV:
                    max_wavelength_value = MAX_WAVELENGTH_SPD20AV;
                    break;
                default:
                    max_wavelength_value = MAX_WAVELENGTH_SPD20A;
                    break;
            }

            //CreateCommandListの中で動的に決まるため、ここで初期化する
            _wavelength_1Ch = new KeyValueInt_Identification_Default_Limit(id.ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH, INIT_WAVELENGTH, Properties.Resources.TimeProgram_Wevelength_1Ch, INIT_WAVELENGTH, MIN_WAVELENGTH, max_wavelength_value);
            // The second channel entry is built even for single mode; UpdateWavelengthMode decides
            // whether it appears in the list.
            _wavelength_2Ch = new KeyValueInt_Identification_Default_Limit(id.ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH, INIT_WAVELENGTH, Properties.Resources.TimeProgram_Wevelength_2Ch, INIT_WAVELENGTH, MIN_WAVELENGTH, max_wavelength_value);

            // The cell temperature limits do not depend on the model: 9 to 50, with a default of
            // 40.
            _cellTemp = new KeyValueInt_Identification_Default_Limit(id.ID_TIME_PROGRAM_UVD_CELL_TEMP, INIT_CELL_TEMP, Properties.Resources.TimeProgram_CellTemp, INIT_CELL_TEMP, MIN_CELL_TEMP, MAX_CELL_TEMP);

            // Clearing first lets this method be called again; the list is replaced instead of
            // getting a second copy of every entry.
            KeyValueTimeProgramCommand.Clear();
            // The order of these Add calls is the order of the commands in the list, and
            // UpdateWavelengthMode repeats it so both paths give the same layout apart from the
            // second channel.
            KeyValueTimeProgramCommand.Add(_wavelength_1Ch);
            KeyValueTimeProgramCommand.Add(_wavelength_2Ch);
            KeyValueTimeProgramCommand.Add(_lamp);
            KeyValueTimeProgramCommand.Add(_response);
            KeyValueTimeProgramCommand.Add(_polarity);
            if (_cellTemp != null)
            {
                KeyValueTimeProgramCommand.Add(_cellTemp);
            }

            KeyValueTimeProgramCommand.Add(_waste);
            // The recorder range entry allows 0.0 to 2.560 with four decimals and a step of
            // 0.0001, with a default of 1.000.
            KeyValueTimeProgramCommand.Add(_recorderRange);
            KeyValueTimeProgramCommand.Add(_spdPlot);
            KeyValueTimeProgramCommand.Add(_zero);
            KeyValueTimeProgramCommand.Add(_mark);
        }

        /// <summary>
        /// 波長モードによってタイムプログラムのKV構造体を更新する
        /// </summary>
        /// <param name="dualMode"></param>
        /// <param name="systemControllerResources"></param>
        internal void UpdateWavelengthMode(bool dualMode, IUCResources systemControllerResources)
        {
            // The list is rebuilt with the same entry objects, so any values those entries already
            // hold carry over into the new list.
            KeyValueTimeProgramCommand.Clear();
            KeyValueTimeProgramCommand.Add(_wavelength_1Ch);
            // In single mode the second channel entry is left out of the list but kept in its
            // field, so switching back to dual mode restores it with its earlier value.
            if (dualMode)
            {
                KeyValueTimeProgramCommand.Add(_wavelength_2Ch);
            }
            KeyValueTimeProgramCommand.Add(_lamp);
            KeyValueTimeProgramCommand.Add(_response);
            KeyValueTimeProgramCommand.Add(_polarity);

            if (_cellTemp != null)
            {
                KeyValueTimeProgramCommand.Add(_cellTemp);
            }

			KeyValueTimeProgramCommand.Add(_waste);
            KeyValueTimeProgramCommand.Add(_recorderRange);
            KeyValueTimeProgramCommand.Add(_spdPlot);
            KeyValueTimeProgramCommand.Add(_zero);
            KeyValueTimeProgramCommand.Add(_mark);

            // The system controller update is optional: with no resources given, only the local
            // command list changes.
            if (systemControllerResources != null)
            {
                string uversWavelengthModeId = string.Empty;
                // The resource id is chosen from the port number set in CreateCommandList, and for
                // any other port neither id is assigned.
                if (KeyValueModulePortNo.Value == id.MODULE_PORT_A)
                {
                    uversWavelengthModeId = id.ID_UVD_A_WAVELENGTH_MODE;
                }
                else if (KeyValueModulePortNo.Value == id.MODULE_PORT_B)
                {
                    uversWavelengthModeId = id.ID_UVD_B_WAVELENGTH_MODE;
                }

                IUCKeyValue uversWavelengthMode = null;
                IUCKeyValueInt wavelengthMode = null;
                // The current mode is read first so that the same key-value object, with only its
                // Value changed, can be written back.
                rcresource.IUCResourceResult getrc = systemControllerResources.GetResourceProperty(uversWavelengthModeId, out uversWavelengthMode);
                wavelengthMode = uversWavelengthMode as IUCKeyValueInt;
                // The method returns without writing when the read fails or the resource is not an
                // integer key-value; by then the local list has already been rebuilt.
                if (getrc.ResourceResult != rcresource.EResourceResult.OK || wavelengthMode == null) { return; }
                // Dual mode is written as 2 and single mode as 1.
                wavelengthMode.Value = dualMode ? 2 : 1;
                getrc = systemControllerResources.SetResourceProperty(uversWavelengthMode);

            }
        }
    }
}
