/*
 * Holds the system start/stop timing settings: power-on behaviour, start, prep-run wait, stop,
 * flow-off and sleep times with their enable switches, plus auto power-off and detector and
 * clean-up actions at start. Initialize builds each item and chains on/off conditions. StartTime
 * follows EnableStartTime, while FlowOffTime, EnableAutoPowerOff and EnableSleepTime follow
 * EnableFlowOffTime, and SleepTime needs both flow-off and sleep enabled. CreateNCBMData writes
 * the timing values into an instrument record, converting doubles to floats, and UpdateBy reads a
 * general config back. For the fields both methods touch, they form a round trip. The sleep flag
 * is ANDed with the flow-off flag in both directions.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
    public class SystemTimeConfig : GCGenericData.StructDataBase<SystemTimeConfig>
    {
        public static readonly string DATA_ID = "SystemStartStop";

        public GCGenericData.EnumDataSimple<PowerOnWay> SystemStartMode { get; private set; }

        public GCGenericData.BoolDataShortName EnableStartTime { get; private set; }
        public GCGenericData.OnOffDoubleData StartTime { get; private set; }
        public GCGenericData.DoubleData PrepRunWaitTime { get; private set; }
        public GCGenericData.DoubleData StopTime { get; private set; }
        public GCGenericData.OnOffBoolData EnableAutoPowerOff { get; private set; }
        public GCGenericData.OnOffBoolDataShortName EnableSleepTime { get; private set; }
        public GCGenericData.OnOffDoubleData SleepTime { get; private set; }
        public GCGenericData.BoolDataShortName EnableFlowOffTime { get; private set; }
        public GCGenericData.OnOffDoubleData FlowOffTime { get; private set; }
        public GCGenericData.BoolData DetOnAtStart { get; private set; }
        public GCGenericData.BoolData CleanUpAtStart { get; private set; }

        /// <summary>
        /// isReadonly goes to the base, and every child item then reads it back through
        /// IsReadonly().
        /// </summary>
        public SystemTimeConfig(bool isReadonly)
            : base(DATA_ID, ConfigResource.SystemTimeConfig, true, isReadonly)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            var nameGetter = new PropertyNameGetter();
            var unitString = new UnitStrings();
            var enumProvider = new GCZEnumResourceProvider();

            // Power-on behaviour starts as Auto.
            this.SystemStartMode = new GCGenericData.EnumDataSimple<PowerOnWay>(
                nameGetter.GetName<GCGenericData.EnumDataSimple<PowerOnWay>>(() => this.SystemStartMode),
                ConfigResource.WhenPowerOn, PowerOnWay.Auto, enumProvider, true, this.IsReadonly());

            // The start-time switch starts enabled. Its ID feeds startTimeCondition, so it must be
            // built before StartTime.
            this.EnableStartTime = new GCGenericData.BoolDataShortName(
                nameGetter.GetName<GCGenericData.BoolDataShortName>(() => this.EnableStartTime),
                ConfigResource.StartTimeOn, true, true, this.IsReadonly(),
                ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse,
                ConfigResource.StartTime);
            // StartTime is on only while EnableStartTime is true.
            var startTimeCondition = new GCGenericData.BoolOnOffCondition(this.EnableStartTime.GetID(), true);
            this.StartTime = new GCGenericData.OnOffDoubleData(
                nameGetter.GetName<GCGenericData.OnOffDoubleData>(() => this.StartTime),
                ConfigResource.StartTime,
                0,
                unitString.Get(UnitStrings.Eid.Unit_min), 
                0,
                6000, 0.1, true, this.IsReadonly(), startTimeCondition);

            // PrepRunWaitTime and StopTime carry no on/off condition, unlike the other times.
            this.PrepRunWaitTime = new GCGenericData.DoubleData(
                nameGetter.GetName<GCGenericData.DoubleData>(() => this.PrepRunWaitTime),
                ConfigResource.PrepRunWaitTime,
                0,
                unitString.Get(UnitStrings.Eid.Unit_min),
                0,
                9999, 0.1, true, this.IsReadonly());

            this.StopTime = new GCGenericData.DoubleData(
                nameGetter.GetName<GCGenericData.DoubleData>(() => this.StopTime),
                ConfigResource.StopTime,
                0,
                unitString.Get(UnitStrings.Eid.Unit_min),
                0,
                6000, 0.1, true, this.IsReadonly());

            // The flow-off switch starts enabled. Three later items depend on its ID, so it must
            // be created before them.
            this.EnableFlowOffTime = new GCGenericData.BoolDataShortName(
                nameGetter.GetName<GCGenericData.BoolDataShortName>(() => this.EnableFlowOffTime),
                ConfigResource.FlowOffTimeOn, true, true, this.IsReadonly(),
                ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse,
                ConfigResource.FlowOffTime);
            var flowOffTimeCondition = new GCGenericData.BoolOnOffCondition(this.EnableFlowOffTime.GetID(), true);
            this.FlowOffTime = new GCGenericData.OnOffDoubleData(
                nameGetter.GetName<GCGenericData.OnOffDoubleData>(() => this.FlowOffTime),
                ConfigResource.FlowOffTime,
                0.1,
                unitString.Get(UnitStrings.Eid.Unit_min), 
                0,
                6000, 0.1, true, this.IsReadonly(), flowOffTimeCondition);

            // This condition is shared by EnableAutoPowerOff and EnableSleepTime, so turning
            // flow-off off turns both of them off.
            var flowOffCondition = new GCGenericData.BoolOnOffCondition(this.EnableFlowOffTime.GetID(), true);
            this.EnableAutoPowerOff = new GCGenericData.OnOffBoolData(
                nameGetter.GetName<GCGenericData.OnOffBoolData>(() => this.EnableAutoPowerOff),
                ConfigResource.EnableAutoPowerOff,
                false, true, this.IsReadonly(),
                ConfigResource.BoolExecution_DisplayTrue,
                ConfigResource.BoolExecution_DisplayFalse,
                flowOffCondition);

            this.EnableSleepTime = new GCGenericData.OnOffBoolDataShortName(
                nameGetter.GetName<GCGenericData.OnOffBoolDataShortName>(() => this.EnableSleepTime),
                ConfigResource.SleepTimeOn, false, true, this.IsReadonly(),
                ConfigResource.SleepTime,
                ConfigResource.BoolExecution_DisplayTrue,
                ConfigResource.BoolExecution_DisplayFalse,
                flowOffCondition);

            // SleepTime is on only when both switches are true. For example, flow-off on with
            // sleep off leaves it off.
            var sleepTimeCondition = new GCGenericData.TwoBoolOnOffCondition(
                this.EnableFlowOffTime.GetID(), this.EnableSleepTime.GetID(),
                (flowOnOff, sleepTimeOnOff) =>
                    {
                        return flowOnOff && sleepTimeOnOff;
                    });
            // SleepTime starts at 0.1 minutes.
            this.SleepTime = new GCGenericData.OnOffDoubleData(
                nameGetter.GetName<GCGenericData.OnOffDoubleData>(() => this.SleepTime),
                ConfigResource.SleepTime,
                0.1,
                unitString.Get(UnitStrings.Eid.Unit_min),
                0.1,
                6000, 0.1, true, this.IsReadonly(), sleepTimeCondition);

            // DetOnAtStart starts true and CleanUpAtStart starts false. Neither has a condition.
            this.DetOnAtStart = new GCGenericData.BoolData(
                nameGetter.GetName<GCGenericData.BoolData>(() => this.DetOnAtStart),
                ConfigResource.DetOnAtStart,
                true, 
                true, this.IsReadonly(), 
                ConfigResource.BoolExecution_DisplayTrue,
                ConfigResource.BoolExecution_DisplayFalse);

            this.CleanUpAtStart = new GCGenericData.BoolData(
                nameGetter.GetName<GCGenericData.BoolData>(() => this.CleanUpAtStart),
                ConfigResource.CleanUpAtStart,
                false, 
                true, this.IsReadonly(), 
                ConfigResource.BoolExecution_DisplayTrue,
                ConfigResource.BoolExecution_DisplayFalse);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Only the read-only flag is passed, because the ID is always DATA_ID.
            return base.CreateChangedWithParams(value, this.IsReadonly());
        }

        public GCZSystemTimeConfig CreateNCBMData()
        {
            var doubleFloatConvert = new DoubleFloatConverter();
            var sysTime = new GCZSystemTimeConfig();
            // Time values are sent whatever their enable switches say, and the on flags go in
            // separate fields. PrepRunWaitTime, power-on mode, auto power-off and the start
            // actions are not written here.
            sysTime.StartTime = doubleFloatConvert.ToFloat(this.StartTime.GetDoubleValue());
            sysTime.StopTime = doubleFloatConvert.ToFloat(this.StopTime.GetDoubleValue());
            sysTime.SleepTime = doubleFloatConvert.ToFloat(this.SleepTime.GetDoubleValue());
            sysTime.FlowOffTime = doubleFloatConvert.ToFloat(this.FlowOffTime.GetDoubleValue());
            sysTime.StartTimeOn = this.EnableStartTime.GetBoolValue();
            sysTime.FlowOffTimeOn = this.EnableFlowOffTime.GetBoolValue();
            // Sleep is reported as on only if flow-off is also on, matching sleepTimeCondition.
            // For example, flow-off false with sleep true sends false.
            bool sleepTimeOn = this.EnableFlowOffTime.GetBoolValue() && this.EnableSleepTime.GetBoolValue();
            sysTime.SleepTimeOn = sleepTimeOn;
            return sysTime;
        }

        /// <summary>
        /// Reads the timing fields from the nested SystemTime record, and the remaining fields from
        /// the general config itself.
        /// </summary>
        internal void UpdateBy(GCZGeneralConfig ncbmGeneralConfig)
        {
            var sysTime = ncbmGeneralConfig.SystemTime;

            var doubleFloatConvert = new DoubleFloatConverter();

            // システム起動時の動作設定
            this.SystemStartMode.UpdateByEnum(ncbmGeneralConfig.WhenPowerOn); // [COM_CON-00306]選択値の更新はNCBMの値を使用する

            // システムスタート時間, ウォーミングアップタイム
            this.EnableStartTime.UpdateByBoolValue(sysTime.StartTimeOn);
            // Times are stored even when their switch is off, so a value kept by the instrument
            // survives being switched off.
            this.StartTime.UpdateByDoubleValue(doubleFloatConvert.ToDouble(sysTime.StartTime));
            this.PrepRunWaitTime.UpdateByDoubleValue(doubleFloatConvert.ToDouble(ncbmGeneralConfig.PrepRunWaitingTime));
            this.StopTime.UpdateByDoubleValue(doubleFloatConvert.ToDouble(sysTime.StopTime));
            this.EnableFlowOffTime.UpdateByBoolValue(sysTime.FlowOffTimeOn);
            this.FlowOffTime.UpdateByDoubleValue(doubleFloatConvert.ToDouble(sysTime.FlowOffTime));
            // The same AND applies on the way in: a sleep flag of true with flow-off false is
            // stored as false.
            bool sleepOn = sysTime.FlowOffTimeOn && sysTime.SleepTimeOn;
            this.EnableSleepTime.UpdateByBoolValue(sleepOn);
            this.SleepTime.UpdateByDoubleValue(doubleFloatConvert.ToDouble(sysTime.SleepTime));

            // システム起動時の検出器制御, クリーンアッププログラム
            this.EnableAutoPowerOff.UpdateByBoolValue(ncbmGeneralConfig.AutoPowerOff);
            bool detonAtStart = false, cleanupAtStart = false;
            // GetSystemOnWay assigns both start-action flags through its out parameters.
            ncbmGeneralConfig.GetSystemOnWay(out detonAtStart, out cleanupAtStart);
            this.DetOnAtStart.UpdateByBoolValue(detonAtStart);
            this.CleanUpAtStart.UpdateByBoolValue(cleanupAtStart);
        }
    }
}
