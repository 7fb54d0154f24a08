/*
 * Builds the list of time-program command parameters that the method UI shows for the RID module.
 * Response, polarity, recorder range and the five integer event entries are created once per
 * instance and reused on every call. Cell temperature and threshold level are rebuilt each time
 * CreateCommandList runs. The constructor marks the base's module type as RID. CreateCommandList
 * then copies module name and port from the configuration and refills the base command list in a
 * fixed order, adding threshold level only when the recycle valve is in use.
 */
namespace Calvetix.LCDriver.CBM20A.RID
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    /// <summary>
    /// MethodUIのリソースのうち、コマンドパラメータに関わるKeyValueListを生成する。
    /// </summary>
    internal class MethodUIResourceProcedure : MethodUIResourceProcedureBase
    {
        /// <summary>
        /// INIT_RESPONSE is one of the values in POSSIBLES_RESPONSE, and INIT_POLARITY is one of
        /// the values in POSSIBLES_POLARITY.
        /// </summary>
        private static readonly int INIT_RESPONSE = 5;
        private static readonly int INIT_POLARITY = 1;
        /// <summary>
        /// Cell temperature is limited to 30.0–60.0 with one decimal place and a step of 0.1,
        /// starting at 40.0; for example, one step up from 40.0 gives 40.1.
        /// </summary>
        private static readonly double MIN_CELL_TEMP = 30.0;
        private static readonly double MAX_CELL_TEMP = 60.0;
        private static readonly double INIT_CELL_TEMP = 40.0;
        private static readonly int DECIMAL_PLACE_CELL_TEMP = 1;
        private static readonly double INCREMENT_CELL_TEMP = 0.1;
        /// <summary>
        /// Recorder range runs from 0.0 to 5000.0 with two decimal places and a step of 0.01,
        /// starting at 100.0.
        /// </summary>
        private static readonly double MIN_RECORDER_RANGE = 0.0;
        private static readonly double MAX_RECORDER_RANGE = 5000.0;
        private static readonly double INIT_RECORDER_RANGE = 100.0;
        private static readonly int DECIMAL_PLACE_RECORDER_RANGE = 2;
        private static readonly double INCREMENT_RECORDER_RANGE = 0.01;
        /// <summary>
        /// Threshold level runs from 0.0 to 9999.0 with two decimal places, and it starts at its
        /// maximum of 9999.0.
        /// </summary>
        private static readonly double MIN_THRESHOLDLEVEL = 0.0;
        private static readonly double MAX_THRESHOLDLEVEL = 9999.0;
        private static readonly double INIT_THRESHOLDLEVEL = 9999.0;
        private static readonly int DECIMAL_PLACE_THRESHOLDLEVEL = 2;
        private static readonly double INCREMENT_THRESHOLDLEVEL = 0.01;

        /// <summary>
        /// The allowed response values are listed with 10 placed between 5 and 6, so the list is
        /// not in numeric order.
        /// </summary>
        private static readonly int[] POSSIBLES_RESPONSE = { 0, 1, 2, 3, 4, 5, 10, 6, 7, 8, 9 };
        /// <summary>
        /// Polarity takes only the values 1 and -1.
        /// </summary>
        private static readonly int[] POSSIBLES_POLARITY = { 1, -1 };
        private static readonly int[] POSSIBLES_WASTE = { 0, 1 };

        /// <summary>
        /// This field stays null until CreateCommandList assigns it, and it is replaced with a new
        /// object on each call.
        /// </summary>
        private KeyValueDouble_Identification_Default_Limit _cellTemp = null;
        /// <summary>
        /// INIT_RESPONSE is passed twice, once in the current-value position and once in the
        /// default position.
        /// </summary>
        private KeyValueInt_Identification_Default_PossibleValue _response
            = new KeyValueInt_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_RESPONSE,
                INIT_RESPONSE,
                Properties.Resources.TimeProgram_Response,
                INIT_RESPONSE, POSSIBLES_RESPONSE);

        private KeyValueInt_Identification_Default_PossibleValue _polarity
            = new KeyValueInt_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_POLARITY,
                INIT_POLARITY,
                Properties.Resources.TimeProgram_Polarity,
                INIT_POLARITY, POSSIBLES_POLARITY);

        /// <summary>
        /// CreateCommandList replaces this object with a new one or with null on every call, so
        /// this initializer only matters before the first call.
        /// </summary>
        private KeyValueDouble_Identification_Default_Limit _thresholdLevel
            = new KeyValueDouble_Identification_Default_Limit(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_THRESHOLDLEVEL,
                INIT_THRESHOLDLEVEL,
                Properties.Resources.TimeProgram_ThresholdLevel,
                INIT_THRESHOLDLEVEL, 
                MIN_THRESHOLDLEVEL, MAX_THRESHOLDLEVEL,
                DECIMAL_PLACE_THRESHOLDLEVEL, INCREMENT_THRESHOLDLEVEL);
        /// <summary>
        /// The same recorder range object is kept across calls, so a value set on it survives later
        /// calls to CreateCommandList.
        /// </summary>
        private KeyValueDouble_Identification_Default_Limit _recorderRange
            = new KeyValueDouble_Identification_Default_Limit(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_RECORDER_RANGE,
                INIT_RECORDER_RANGE,
                Properties.Resources.TimeProgram_RecorderRange,
                INIT_RECORDER_RANGE,
                MIN_RECORDER_RANGE, MAX_RECORDER_RANGE,
                DECIMAL_PLACE_RECORDER_RANGE, INCREMENT_RECORDER_RANGE);

        /// <summary>
        /// The balance, purge start, purge end, zero and mark entries all start at 0 and have no
        /// limits or allowed-value list.
        /// </summary>
        private KeyValueInt_Identification _balance
            = new KeyValueInt_Identification(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_BALANCE,
                0,
                Properties.Resources.TimeProgram_Balance);
        private KeyValueInt_Identification _purgeStart =
            new KeyValueInt_Identification(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_PURGE_START,
                0,
                Properties.Resources.TimeProgram_PurgeStart);
        private KeyValueInt_Identification _purgeEnd =
            new KeyValueInt_Identification(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_PURGE_END,
                0,
                Properties.Resources.TimeProgram_PurgeEnd);
        private KeyValueInt_Identification _zero =
            new KeyValueInt_Identification(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_ZERO,
                0,
                Properties.Resources.TimeProgram_Zero);
        private KeyValueInt_Identification _mark =
            new KeyValueInt_Identification(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_MARK,
                0,
                Properties.Resources.TimeProgram_Mark);

        public MethodUIResourceProcedure()
            : base()
        {
            // The module type is set once here, while module name and port are filled in later by
            // CreateCommandList.
            base.KeyValueModuleType.Value = ResourcePropertyConst.MODULE_TYPE_RID;

        }

        /// <summary>
        /// TimeProgramMethodに持つコマンドパラメータのKeyValueListを生成する。
        /// </summary>
        /// <param name="configData"></param>
        internal void CreateCommandList(ConfigData configData)
        {
            // The port number is worked out from the configured port name by
            // MethodUIResources.GetModulePortNo.
            base.KeyValueModuleName.Value = configData.ModelName;
            base.KeyValueModulePortNo.Value = MethodUIResources.GetModulePortNo(configData.ModulePortName);

            EnumRidType type = configData.Model;

            // Because cell temperature is rebuilt here, any value held by the previous object is
            // dropped and the new one restarts at 40.0.
            _cellTemp = new KeyValueDouble_Identification_Default_Limit(
                ResourcePropertyConst.ID_TIME_PROGRAM_RID_CELL_TEMP,
                INIT_CELL_TEMP,
                Properties.Resources.TimeProgram_CellTemp,
                INIT_CELL_TEMP,
                MIN_CELL_TEMP, MAX_CELL_TEMP,
                DECIMAL_PLACE_CELL_TEMP, INCREMENT_CELL_TEMP);


            // With the recycle valve in use, a fresh threshold level object starting at 9999.0 is
            // made; without it, the field becomes null and is left out of the list.
            if (configData.UseRecycleValve)
            {
                _thresholdLevel = new KeyValueDouble_Identification_Default_Limit(
                            ResourcePropertyConst.ID_TIME_PROGRAM_RID_THRESHOLDLEVEL,
                            INIT_THRESHOLDLEVEL,
                            Properties.Resources.TimeProgram_ThresholdLevel,
                            INIT_THRESHOLDLEVEL,
                            MIN_THRESHOLDLEVEL, MAX_THRESHOLDLEVEL,
                            DECIMAL_PLACE_THRESHOLDLEVEL, INCREMENT_THRESHOLDLEVEL);
            }
            else
            {
                _thresholdLevel = null;
            }

            // The list is cleared first so that repeated calls do not add the same entries twice.
            base.KeyValueTimeProgramCommand.Clear();

            // The order of these calls sets the list order, giving 10 entries with the recycle
            // valve and 9 without it.
            base.KeyValueTimeProgramCommand.Add(_response);
            base.KeyValueTimeProgramCommand.Add(_polarity);
            if (_thresholdLevel != null)
            {
                base.KeyValueTimeProgramCommand.Add(_thresholdLevel);
            }
            base.KeyValueTimeProgramCommand.Add(_cellTemp);
            base.KeyValueTimeProgramCommand.Add(_recorderRange);
            base.KeyValueTimeProgramCommand.Add(_balance);
            base.KeyValueTimeProgramCommand.Add(_purgeStart);
            base.KeyValueTimeProgramCommand.Add(_purgeEnd);
            base.KeyValueTimeProgramCommand.Add(_zero);
            base.KeyValueTimeProgramCommand.Add(_mark);
        }
    }
}
