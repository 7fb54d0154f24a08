/*
 * Holds the system stop and timer settings under the fixed ID DATA_ID and converts them to and
 * from the device's general configuration. Initialize builds the six children, and several of them
 * are gated on EnableFlowOffTime through on/off conditions. UpdateNCBMData writes the values into
 * a GCZGeneralConfig, and UpdateBy reads them back. In both directions the sleep-time switch is
 * stored as flow-off on AND sleep on, so the sleep setting only counts while flow-off is enabled.
 */
using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
    public class SystemStop : StructDataBase<SystemStop>
    {
        #region プロパティ

        /// <summary> 停止時間 </summary>
        public DoubleData StopTime { get; private set; }
        /// <summary> 流量停止時間オンオフ </summary>
        public BoolDataShortName EnableFlowOffTime { get; private set; }
        /// <summary> 流量停止時間</summary>
        public OnOffDoubleData FlowOffTime { get; private set; }

        /// <summary> 自動電源オフオンオフ(赤外線センサがONのときのみ) </summary>
        public OnOffBoolData EnableAutoPowerOff { get; private set; }

        /// <summary> 省エネ状態移行時間オンオフ </summary>
        public OnOffBoolDataShortName EnableSleepTime { get; private set; }
        /// <summary> 省エネ状態移行時間  </summary>
        public OnOffDoubleData SleepTime { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The ID is always DATA_ID and the item is always available. Only the read-only flag
        /// varies.
        /// </summary>
        public SystemStop(bool isReadonly)
            : base(DATA_ID, ConfigResource.SystemStop, true, isReadonly)
        {
            Initialize();
        }

        #endregion

        #region メソッド

        // デフォルト値はLS3に合わせる(GC2-INFRAにはのってないのでLS3のXMLから読み取る)
        /// <summary> 初期化 </summary>
        private void Initialize()
        {
            // Unlike the heater classes, child IDs here come from the property names alone, with
            // no parent prefix.
            PropertyNameGetter getter = new PropertyNameGetter();
            UnitStrings unitStrs = new UnitStrings();
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();

            // 停止時間
            this.StopTime = new DoubleData(getter.GetName(() => StopTime), ConfigResource.StopTime, 0, unitStrs.Get(UnitStrings.Eid.Unit_min), 0, 6000, 0.1, true, this.IsReadonly());
            // 流量停止時間オンオフ
            this.EnableFlowOffTime = new BoolDataShortName(getter.GetName(() => EnableFlowOffTime), ConfigResource.FlowOffTimeOn, true, true, this.IsReadonly(),ConfigResource.BoolExecution_DisplayTrue,ConfigResource.BoolExecution_DisplayFalse, ConfigResource.FlowOffTime);
            // FlowOffTime is active only while EnableFlowOffTime is true.
            var flowOffTimeOnOff = new BoolOnOffCondition(EnableFlowOffTime.GetID(), true);
            this.FlowOffTime = new OnOffDoubleData(getter.GetName(() => FlowOffTime), ConfigResource.FlowOffTime, 0.1, unitStrs.Get(UnitStrings.Eid.Unit_min), 0, 6000, 0.1, true, this.IsReadonly(), flowOffTimeOnOff);

            // 自動電源オフオンオフ(赤外線センサがONのときのみ)
            var sesorOnOff = new BoolOnOffCondition(EnableFlowOffTime.GetID(), true);
            this.EnableAutoPowerOff = new OnOffBoolData(getter.GetName(() => EnableAutoPowerOff), ConfigResource.EnableAutoPowerOff, false, true, this.IsReadonly(), ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse, sesorOnOff);

            // 省エネ状態移行時間オンオフ
            this.EnableSleepTime = new OnOffBoolDataShortName(getter.GetName(() => EnableSleepTime), ConfigResource.SleepTimeOn, false, true, this.IsReadonly(), ConfigResource.SleepTime, ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse, sesorOnOff);
            // 省エネ状態移行時間
            var con = new TwoBoolOnOffCondition(EnableFlowOffTime.GetID(), EnableSleepTime.GetID(),
                                                 (flowOnOff, sleepTimeOnOff)
                                                 =>
                                                 {
                                                     // Example: flow-off false with sleep true gives
                                                     // false, and true with true gives true.
                                                     if (!flowOnOff)
                                                     {
                                                         return false;
                                                     }
                                                     return sleepTimeOnOff;

                                                 });

            // SleepTime uses the combined condition, so it is active only when both switches are
            // on.
            this.SleepTime = new OnOffDoubleData(getter.GetName(() => SleepTime), ConfigResource.SleepTime, 0.10, unitStrs.Get(UnitStrings.Eid.Unit_min), 0.1, 6000, 0.1, true, this.IsReadonly(), con);

        }


        /// <summary>
        /// Only the read-only flag is needed, because the ID and availability are fixed.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, IsReadonly());
        }

        #endregion

        #region NCBM3Z変換

        /// <summary> NCBMを更新 </summary>
        internal void UpdateNCBMData(GCZGeneralConfig generalConfig)
        {

            // Creates the time section when it is missing, so the assignments below always have a
            // target.
            if ((generalConfig.SystemTime == null))
            {
                generalConfig.SystemTime = new GCZSystemTimeConfig();
            }
            DoubleFloatConverter dfc = new DoubleFloatConverter();
            // Each double is converted to the float the device config stores, so precision beyond
            // float is lost.
            generalConfig.SystemTime.StopTime = dfc.ToFloat(StopTime.GetDoubleValue());
            generalConfig.SystemTime.FlowOffTimeOn = this.EnableFlowOffTime.GetBoolValue();
            generalConfig.SystemTime.FlowOffTime = dfc.ToFloat(this.FlowOffTime.GetDoubleValue());
            // Auto power-off sits on the general config itself, not on SystemTime.
            generalConfig.AutoPowerOff = this.EnableAutoPowerOff.GetBoolValue();
            // Example: flow-off false with sleep true writes SleepTimeOn as false, while SleepTime
            // is still written.
            bool sleepTimeOn = (this.EnableFlowOffTime.GetBoolValue() && this.EnableSleepTime.GetBoolValue());
            generalConfig.SystemTime.SleepTimeOn = sleepTimeOn;
            generalConfig.SystemTime.SleepTime = dfc.ToFloat(this.SleepTime.GetDoubleValue());
        }

        /// <summary> NCBMから更新 </summary>
        internal void UpdateBy(GCZGeneralConfig ncbmGeneralConfig)
        {
            // Values are applied in the same order they are written out, so each reader sees its
            // source before the items that depend on it.
            GCZSystemTimeConfig systemTime = ncbmGeneralConfig.SystemTime;
            DoubleFloatConverter dfc = new DoubleFloatConverter();
            this.StopTime.UpdateByDoubleValue(dfc.ToDouble(systemTime.StopTime));
            this.EnableFlowOffTime.UpdateByBoolValue(systemTime.FlowOffTimeOn);
            this.FlowOffTime.UpdateByDoubleValue(dfc.ToDouble(systemTime.FlowOffTime));
            this.EnableAutoPowerOff.UpdateByBoolValue(ncbmGeneralConfig.AutoPowerOff);
            // This mirrors the write: a stored sleep flag with flow-off off is read back as false.
            var sleeptimeOn = (systemTime.FlowOffTimeOn && systemTime.SleepTimeOn);
            this.EnableSleepTime.UpdateByBoolValue(sleeptimeOn);
            this.SleepTime.UpdateByDoubleValue(dfc.ToDouble(systemTime.SleepTime));
        }
        #endregion

        /// <summary>
        /// Also used as the base ID in the constructor, so every SystemStop shares this one ID.
        /// </summary>
        public static readonly string DATA_ID = "SystemStartStop";
    }

}
