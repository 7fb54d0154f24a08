/*
 * Holds the system start settings (start mode, start time switch and value, preparation wait time,
 * and detector-on and cleanup-at-start flags) and converts them to and from a GCZGeneralConfig.
 * UpdateNCBMData writes the item values into the config and creates SystemTime if it is missing.
 * UpdateBy reads the same fields back into the items. Values are kept as doubles in the items and
 * as floats in the config, and DoubleFloatConverter converts in both directions. The two start
 * flags travel as a pair through SetSystemOnWay and GetSystemOnWay.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;


namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// システムスタートタブページModel
    /// </summary>
    public class SystemStart : StructDataBase<SystemStart>
    {
        /// <summary>
        /// DataID
        /// </summary>
        public static readonly string DATA_ID = "SystemStart";

        /// <summary>
        /// システムスタートモード
        /// </summary>
        public EnumDataSimple<PowerOnWay> SystemStartMode { get; private set; }

        /// <summary>
        /// システムスタート時間オンかどうか
        /// </summary>
        public BoolDataShortName EnableStartTime { get; private set; }

        /// <summary>
        /// システムスタート時間
        /// </summary>
        public OnOffDoubleData StartTime { get; private set; }

        /// <summary>
        /// 昇温終了待ち時間
        /// </summary>
        public DoubleData PrepRunWaitTime { get; private set; }

        /// <summary>
        /// スタート時に検出器オンにする
        /// </summary>
        public BoolData DetOnAtStart { get; private set; }

        /// <summary>
        /// スタート時にヒーターとフラッパの清浄化を行う
        /// </summary>
        public BoolData CleanUpAtStart { get; private set; }

        /// <summary>
        /// 生成子。
        /// </summary>
        /// <param name="isReadonly">読み取り専用の場合は、真。</param>
        public SystemStart(bool isReadonly)
            : base(DATA_ID, ConfigResource.SystemStart, true, isReadonly)
        {
            // Every item property is created here. Until this runs, the properties are null.
            Initialize();
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void Initialize()
        {
            // propertyName turns each property expression into the ID string of that item.
            PropertyNameGetter propertyName = new PropertyNameGetter();
            UnitStrings unit = new UnitStrings();

            // The default is the PowerOnWay value 0, and GCZEnumResourceProvider supplies the
            // display texts.
            SystemStartMode = new EnumDataSimple<PowerOnWay>(propertyName.GetName(() => SystemStartMode), ConfigResource.WhenPowerOn, (PowerOnWay)0, new GCZEnumResourceProvider(), true, IsReadonly());
            EnableStartTime = new BoolDataShortName(propertyName.GetName(() => EnableStartTime), ConfigResource.StartTimeOn, true, true, IsReadonly(), ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse, ConfigResource.StartTime);
            // The condition refers to EnableStartTime.GetID(), so EnableStartTime must be created
            // before this line.
            BoolOnOffCondition boolOnOffConditionForStartTime = new BoolOnOffCondition(EnableStartTime.GetID(), true);
            // StartTime defaults to 0 in seconds, with limits 0 and 6000 and a step of 0.1. Its
            // on/off state follows EnableStartTime.
            StartTime = new OnOffDoubleData(propertyName.GetName(() => StartTime), ConfigResource.StartTime, 0, unit.Get(UnitStrings.Eid.Unit_s), 0, 6000, 0.1, true, IsReadonly(), boolOnOffConditionForStartTime);
            // PrepRunWaitTime defaults to 0 seconds, with limits 0 and 9999 and a step of 0.1.
            PrepRunWaitTime = new DoubleData(propertyName.GetName(() => PrepRunWaitTime), ConfigResource.PrepRunWaitTime, 0, unit.Get(UnitStrings.Eid.Unit_s), 0, 9999, 0.1, true, IsReadonly());
            // The detector-on flag defaults to true. The cleanup flag on the next line defaults to
            // false.
            DetOnAtStart = new BoolData(propertyName.GetName(() => DetOnAtStart), ConfigResource.DetOnAtStart, true, true, IsReadonly(), ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse);
            CleanUpAtStart = new BoolData(propertyName.GetName(() => CleanUpAtStart), ConfigResource.CleanUpAtStart, false, true, IsReadonly(), ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse);
        }

        /// <summary>
        /// 指定の値で書き換えたメタデータを作成する
        /// </summary>
        /// <param name="value">書き換える値。</param>
        /// <returns>値を書き換えたメタデータ。</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
             // Only the read-only flag is needed, because Initialize uses no other construction
             // data.
             return CreateChangedWithParams(value, IsReadonly());
        }

        /// <summary>
        /// NCBM用データに反映する
        /// </summary>
        /// <param name="generalConfig">装置全般データ</param>
        internal void UpdateNCBMData(GCZGeneralConfig generalConfig)
        {
            // SystemTime is created when absent, so the two writes into it below have a target.
            if (generalConfig.SystemTime == null)
            {
                generalConfig.SystemTime = new GCZSystemTimeConfig();
            }
            // The item values are doubles and the config fields are floats, so each value is
            // narrowed through the converter.
            DoubleFloatConverter doubleFloatConverter = new DoubleFloatConverter();
            generalConfig.SystemTime.StartTimeOn = EnableStartTime.GetBoolValue();
            generalConfig.SystemTime.StartTime = doubleFloatConverter.ToFloat(StartTime.GetDoubleValue());
            // The two flags are stored together through SetSystemOnWay. UpdateBy splits them apart
            // again with GetSystemOnWay.
            generalConfig.SetSystemOnWay(DetOnAtStart.GetBoolValue(), CleanUpAtStart.GetBoolValue());
            generalConfig.WhenPowerOn = SystemStartMode.GetEnumValue();

            generalConfig.PrepRunWaitingTime = doubleFloatConverter.ToFloat(PrepRunWaitTime.GetDoubleValue());
        }

        /// <summary>
        /// NCBM用データから反映する。
        /// </summary>
        /// <param name="ncbmGeneralConfig">NCBM用データ。</param>
        internal void UpdateBy(GCZGeneralConfig ncbmGeneralConfig)
        {
            // SystemTime is read without a null check, so ncbmGeneralConfig.SystemTime must be set
            // before this method is called.
            GCZSystemTimeConfig ncbmGCZSystemTimeConfig = ncbmGeneralConfig.SystemTime;
            DoubleFloatConverter doubleFloatConverter = new DoubleFloatConverter();

            SystemStartMode.UpdateByEnum(ncbmGeneralConfig.WhenPowerOn);
            EnableStartTime.UpdateByBoolValue(ncbmGCZSystemTimeConfig.StartTimeOn);
            // The float start time is widened back to a double before it updates the item.
            StartTime.UpdateByDoubleValue(doubleFloatConverter.ToDouble(ncbmGCZSystemTimeConfig.StartTime));

            PrepRunWaitTime.UpdateByDoubleValue(doubleFloatConverter.ToDouble(ncbmGeneralConfig.PrepRunWaitingTime));

            bool detOnAtStart = false;
            bool cleanUpAtStart = false;
            // GetSystemOnWay sets both flags through its out parameters. The values then update
            // the two boolean items.
            ncbmGeneralConfig.GetSystemOnWay(out detOnAtStart, out cleanUpAtStart);
            DetOnAtStart.UpdateByBoolValue(detOnAtStart);
            CleanUpAtStart.UpdateByBoolValue(cleanUpAtStart);
        }
    }
}
