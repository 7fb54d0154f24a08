/*
 * Holds the column oven part of a method: the set temperature, equilibration time, CRG choice,
 * temperature program with cooling rate, and whether to hold the last temperature. It moves these
 * settings to and from the instrument's column oven interface. Initialize builds the entries from
 * the CRG configuration and column maximum temperatures given to the constructor. UseCRG is built
 * first because the set temperature and the program take its ID, and the program also takes the
 * set temperature. SendBy writes each available setting to the instrument and UpdateBy reads them
 * back in the same groups; both return at once when the instrument has no column oven.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCOvenMethod : StructDataBase<GCOvenMethod>
    {
        /// <summary>
        /// Upper bound for the program rows exchanged with the instrument. Row 0 carries only the
        /// initial hold time, and rows 1 to 32 carry ramps.
        /// </summary>
        public static readonly int TEMP_PGM_MAXROW = 33;

        public static readonly string DATA_ID = "Oven";

        /// <summary>
        /// Kept so that CreateChanged can build its copy from the same configuration.
        /// </summary>
        private GCCRG _crgConfig;

        /// <summary>
        /// A list owned by this instance. The constructor copies the caller's entries into it, so
        /// later additions to the caller's list do not reach it.
        /// </summary>
        private List<DoubleData> _columnMaxTempList = new List<DoubleData>();

        public OvenTemp Temp
        {
            get;
            private set;
        }

        public DoubleData EquilTime
        {
            get;
            private set;
        }

        public BoolData UseCRG
        {
            get;
            private set;
        }

        public OvenTempProgram TempProgram
        {
            get;
            private set;
        }

        public BoolData HoldLastTemp
        {
            get;
            private set;
        }

        public GCOvenMethod(GCCRG crgConfig, List<DoubleData> columnMaxTempList)
            : base(GCOvenMethod.DATA_ID, MethodResource.OvenMethod, true, false)
        {
            _crgConfig = crgConfig;

            _columnMaxTempList.AddRange(columnMaxTempList);

            Initialize();
        }

        private void Initialize()
        {
            var entryIDCreator = new EntryIDCreator(GetID());

            var unitStrings = new UnitStrings();

            bool crgEnabled = _crgConfig.EnableOvenCRG.GetBoolValue();

            // With oven CRG enabled in the configuration, the lowest set temperature is the CRG
            // minimum; otherwise it is 0.0.
            double ovenMinTemp = crgEnabled ? OvenMinmum.OVEN_CRG_MIN_TEMP : 0.0;

            // ★CRG選択
            UseCRG = new BoolData(
                entryIDCreator.Create(() => UseCRG),
                MethodResource.OvenUseCRG,
                false,
                true,
                false,
                MethodResource.UseCRG_DisplayTrue,
                MethodResource.UseCRG_DisplayFalse
                );

            // ★設定温度
            Temp = new OvenTemp(
                entryIDCreator.Create(() => Temp),
                unitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                ovenMinTemp,
                UseCRG.GetID(),
                _columnMaxTempList
                );

            // ★昇温プログラム
            TempProgram = new OvenTempProgram(_crgConfig, UseCRG.GetID(), _columnMaxTempList, Temp);

            // ★平衡時間
            EquilTime = new DoubleData(
                entryIDCreator.Create(() => EquilTime),
                MethodResource.OvenEquilibrationTime,
                OvenEquilTime.SWEET_VALUE,
                unitStrings.Get(UnitStrings.Eid.Unit_min),
                OvenEquilTime.MIN,
                OvenEquilTime.MAX,
                OvenEquilTime.INCREMENT,
                true,
                false);

            // Defaults to false, which SendBy sends as NotKeep.
            HoldLastTemp = new BoolData(
                entryIDCreator.Create(() => HoldLastTemp),
                MethodResource.HoldLastTemp,
                false,
                true,
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);
        }

        /// <summary>
        /// Rebuilds from the same CRG configuration and column limit list, so the copy gets the
        /// same ranges and dependencies.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _crgConfig, _columnMaxTempList);
        }

        internal void SendBy(CBMObjZ gczCtrl)
        {
            IGCZInstrumentColumnOven ovenCtrl = gczCtrl.GetIGCColumnOven();
            // With no column oven on this instrument, nothing is sent.
            if (ovenCtrl == null)
                return;

            // The instrument takes single-precision floats, so every double setting passes through
            // this converter on the way out.
            DoubleFloatConverter doubleFloat = new DoubleFloatConverter();

            if (Temp.IsAvailable())
            {
                ovenCtrl.SetTemperature(doubleFloat.ToFloat(Temp.GetDoubleValue()));
            }

            if (EquilTime.IsAvailable())
            {
                ovenCtrl.SetEquilibTime(doubleFloat.ToFloat(EquilTime.GetDoubleValue()));
            }

            if (UseCRG.IsAvailable())
            {
                ovenCtrl.SetUseCRG(UseCRG.GetBoolValue());
            }

            if (TempProgram.IsAvailable())
            {
                // Only the hold time of the first element is sent, as the initial hold time; its
                // other fields are not written.
                var firstElement = TempProgram.Elements.GetElement(0);
                if (firstElement != null)
                {
                    ovenCtrl.SetTemperatureProgramInitHoldTime(doubleFloat.ToFloat(firstElement.HoldTime.GetDoubleValue()));
                }
            }

            if (TempProgram.IsAvailable())
            {
                // Row numbers match element indexes from 1 upward. The first missing element is
                // sent as a row of zeros and the loop stops, so the zero-rate row marks the end of
                // the program. When all 32 rows are present, no such row is sent.
                for (int no = 1; no < TEMP_PGM_MAXROW; no++)
                {
                    var aProgram = TempProgram.Elements.GetElement(no);
                    if (aProgram == null)
                    {
                        ovenCtrl.SetTemperatureProgram(
                            row: (short)no, rate: 0.0f, finalValue: 0.0f, holdTime: 0.0f);
                        break;
                    }
                    ovenCtrl.SetTemperatureProgram(row: (short)no,
                        rate: doubleFloat.ToFloat(aProgram.Rate.GetDoubleValue()),
                        finalValue: doubleFloat.ToFloat(aProgram.Temp.GetDoubleValue()),
                        holdTime: doubleFloat.ToFloat(aProgram.HoldTime.GetDoubleValue()));
                }
            }

            if (TempProgram.OvenCoolingRate.IsAvailable())
            {
                // The mode is sent whenever cooling rate is available. The custom rate goes out
                // only when IsCustomRateEnabled is true.
                ovenCtrl.SetCoolingRate_Mode(TempProgram.OvenCoolingRate.Mode.GetEnumValue());

                if (TempProgram.OvenCoolingRate.IsCustomRateEnabled())
                {
                    // ★use only available
                    ovenCtrl.SetCoolingRate_Custom(doubleFloat.ToFloat(TempProgram.OvenCoolingRate.CustomRate.GetDoubleValue()));
                }

                ovenCtrl.SetCoolingRateSwitchTemperature(doubleFloat.ToFloat(TempProgram.OvenCoolingRate.SwitchTemperature.GetDoubleValue()));
            }

            if (HoldLastTemp.IsAvailable())
            {
                // Maps the flag onto the instrument's Keep or NotKeep value.
                ColumnOvenKeepProgramFinalValue keepFinalValue = HoldLastTemp.GetBoolValue() ?
                    ColumnOvenKeepProgramFinalValue.Keep : ColumnOvenKeepProgramFinalValue.NotKeep;
                ovenCtrl.SetKeepProgramFinalValue(keepFinalValue);
            }
        }

        /// <summary>
        /// Reads the oven settings back into this method. Like SendBy, it does nothing when the
        /// instrument exposes no column oven.
        /// </summary>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            IGCZInstrumentColumnOven ovenCtrl = gczCtrl.GetIGCColumnOven();
            if (ovenCtrl == null)
                return;

            DoubleFloatConverter doubleFloat = new DoubleFloatConverter();

            if (Temp.IsAvailable())
            {
                Temp.UpdateByDoubleValue(doubleFloat.ToDouble(ovenCtrl.GetTemperature()));
            }

            if (EquilTime.IsAvailable())
            {
                EquilTime.UpdateByDoubleValue(doubleFloat.ToDouble(ovenCtrl.GetEquilibTime()));
            }

            if (UseCRG.IsAvailable())
            {
                UseCRG.UpdateByBoolValue(ovenCtrl.GetUseCRG());
            }

            if (TempProgram.IsAvailable())
            {
                // The element list goes through ClearRemain1st before the initial hold time and
                // rows are read, since each row read below is appended with Add.
                TempProgram.Elements.ClearRemain1st();

                float initialHoldTime = ovenCtrl.GetTemperatureProgramInitHoldTime();
                TempProgram.Elements.UpdateInitialHoldTime(initialHoldTime);

                for (int no = 1; no < TEMP_PGM_MAXROW; no++)
                {
                    float rate;
                    float temp;
                    float holdTime;

                    ovenCtrl.GetTemperatureProgram((short)no, out rate, out temp, out holdTime);
                    // A rate within FLOAT_EPSILON of zero ends the program, matching the zero row
                    // SendBy writes after the last step. For example, rows with rates 10, 5 and 0
                    // add two elements.
                    if ((-DecimalPlacesService.FLOAT_EPSILON < rate && rate < DecimalPlacesService.FLOAT_EPSILON))
                    {
                        break;
                    }
                    IIDData instance = TempProgram.Elements.CreateNewRow(rate, temp, holdTime);
                    // CreateNewRow may return null; that row is then skipped, but reading goes on
                    // with the next row.
                    if (instance != null)
                    {
                        TempProgram.Elements.Add(instance);
                    }
                }
            }

            if (TempProgram.OvenCoolingRate.IsAvailable())
            {
                TempProgram.OvenCoolingRate.Mode.UpdateByEnum(ovenCtrl.GetCoolingRate_Mode());
                // Unlike SendBy, the custom rate is read back whatever the mode is.
                TempProgram.OvenCoolingRate.CustomRate.UpdateByDoubleValue(doubleFloat.ToDouble(ovenCtrl.GetCoolingRate_Custom()));
                TempProgram.OvenCoolingRate.SwitchTemperature.UpdateByDoubleValue(doubleFloat.ToDouble(ovenCtrl.GetCoolingRateSwitchTemperature()));
            }

            if (HoldLastTemp.IsAvailable())
            {
                // Any value other than Keep reads back as false.
                bool holdLastTemp = ovenCtrl.GetKeepProgramFinalValue() ==
                    ColumnOvenKeepProgramFinalValue.Keep;
                HoldLastTemp.UpdateByBoolValue(holdLastTemp);
            }
        }
    }
}
