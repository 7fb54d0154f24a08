/*
 * Holds the arguments for a system check as a structure of boolean settings. Two area switches
 * cover consumables and the GC itself, and per-item on/off flags each belong to one of those
 * areas. Initialize creates every member with an id from an entry id creator keyed by the
 * structure id. It wires each item flag to its area switch through a BoolOnOffCondition on that
 * switch being true. The CreateChanged methods never modify this instance; they build a fresh
 * structure and apply the incoming value to it.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class SystemCheckArgData : StructDataBase<SystemCheckArgData>
    {
        /// <summary>
        /// Area switch for the consumables items; the condition built from its id gates the six
        /// consumable flags.
        /// </summary>
        public BoolData CheckConsumables { get; private set; }
        /// <summary>
        /// Area switch for the device-state, detector and flow-control items.
        /// </summary>
        public BoolData CheckGC { get; private set; }
        public OnOffBoolData CheckConsumablesLCD { get; private set; }
        public OnOffBoolData CheckConsumablesFan { get; private set; }
        public OnOffBoolData CheckConsumablesSeptum { get; private set; }
        public OnOffBoolData CheckConsumablesInsert { get; private set; }
        public OnOffBoolData CheckConsumablesCRG { get; private set; }
        public OnOffBoolData CheckConsumablesAOCSyringe { get; private set; }
        public OnOffBoolData CheckHeatSensor { get; private set; }
        public OnOffBoolData CheckDC { get; private set; }
        public OnOffBoolData CheckEnvironment { get; private set; }
        public OnOffBoolData CheckPrimePressure { get; private set; }
        public OnOffBoolData CheckCPU { get; private set; }

        public OnOffBoolData CheckDetROM { get; private set; }
        public OnOffBoolData CheckDetAD { get; private set; }
        public OnOffBoolData CheckDetHighVoltage { get; private set; }
        public OnOffBoolData CheckDetIgnite { get; private set; }
        public OnOffBoolData CheckECDCell { get; private set; }

        public OnOffBoolData CheckFlowROM { get; private set; }
        public OnOffBoolData CheckFlowAD { get; private set; }
        public OnOffBoolData CheckFlowControl { get; private set; }

        /// <summary>
        /// Every member is created inside the constructor, so each new instance starts from the
        /// default values passed in Initialize.
        /// </summary>
        public SystemCheckArgData(string id) :
            base(id, DirectControlResource.SystemCheckPerformArg, true, false)
        {
            Initialize();
        }

        private void Initialize()
        {
            var idCreator = new GC2030Config.EntryIDCreator(GetID());

            // check area を指定
            CheckConsumables = new BoolData(idCreator.Create(() => CheckConsumables), DirectControlResource.SystemCheckPerformArg_Consumables, true, true, false);
            CheckGC = new BoolData(idCreator.Create(() => CheckGC), DirectControlResource.SystemCheckPerformArg_GC, true, true, false);

            // 各要素での Check area に属するかの判別をする IOnOffCondition の設定
            var condCheckConsumable = new BoolOnOffCondition(CheckConsumables.GetID(), true);
            // Both conditions read ids from the switches created just above, so the switches must
            // be built first; otherwise GetID would be called on a null property.
            var condCheckGC = new BoolOnOffCondition(CheckGC.GetID(), true);

            // 消耗品
            CheckConsumablesLCD = new OnOffBoolData(
                idCreator.Create(() => CheckConsumablesLCD), DirectControlResource.SystemCheckPerformArg_ConsumablesLCD, true, true, false, condCheckConsumable);
            // Every consumable flag shares condCheckConsumable, so all of them follow the single
            // CheckConsumables switch.
            CheckConsumablesFan = new OnOffBoolData(
                idCreator.Create(() => CheckConsumablesFan), DirectControlResource.SystemCheckPerformArg_ConsumablesFan, true, true, false, condCheckConsumable);
            CheckConsumablesSeptum = new OnOffBoolData(
                idCreator.Create(() => CheckConsumablesSeptum), DirectControlResource.SystemCheckPerformArg_ConsumablesSeptum, true, true, false, condCheckConsumable);
            CheckConsumablesInsert = new OnOffBoolData(
                idCreator.Create(() => CheckConsumablesInsert), DirectControlResource.SystemCheckPerformArg_ConsumablesInsert, true, true, false, condCheckConsumable);
						// The CRG and AOC syringe flags also belong to the consumables area.
						CheckConsumablesCRG = new OnOffBoolData(
									idCreator.Create(() => CheckConsumablesCRG), DirectControlResource.SystemCheckPerformArg_ConsumablesCRG, true, true, false, condCheckConsumable);
						CheckConsumablesAOCSyringe = new OnOffBoolData(
									idCreator.Create(() => CheckConsumablesAOCSyringe), DirectControlResource.SystemCheckPerformArg_ConsumablesSyringe, true, true, false, condCheckConsumable);

            // 装置状態
            CheckHeatSensor = new OnOffBoolData(
                idCreator.Create(() => CheckHeatSensor), DirectControlResource.SystemCheckPerformArg_HeatSensor, true, true, false, condCheckGC);
            // Every flag from the heat sensor to the end uses condCheckGC, so the device-state,
            // detector and flow groups all follow the single CheckGC switch.
            CheckDC = new OnOffBoolData(
                idCreator.Create(() => CheckDC), DirectControlResource.SystemCheckPerformArg_DC, true, true, false, condCheckGC);
            CheckEnvironment = new OnOffBoolData(
                idCreator.Create(() => CheckEnvironment), DirectControlResource.SystemCheckPerformArg_Environment, true, true, false, condCheckGC);
            CheckPrimePressure = new OnOffBoolData(
                idCreator.Create(() => CheckPrimePressure), DirectControlResource.SystemCheckPerformArg_PrimePressure, true, true, false, condCheckGC);
            CheckCPU = new OnOffBoolData(
                idCreator.Create(() => CheckCPU), DirectControlResource.SystemCheckPerformArg_CPU, true, true, false, condCheckGC);

            // 検出器
            CheckDetROM = new OnOffBoolData(
                idCreator.Create(() => CheckDetROM), DirectControlResource.SystemCheckPerformArg_DetROM, true, true, false, condCheckGC);
            CheckDetAD = new OnOffBoolData(
                idCreator.Create(() => CheckDetAD), DirectControlResource.SystemCheckPerformArg_DetAD, true, true, false, condCheckGC);
            CheckDetHighVoltage = new OnOffBoolData(
                idCreator.Create(() => CheckDetHighVoltage), DirectControlResource.SystemCheckPerformArg_DetHighVoltage, true, true, false, condCheckGC);
            CheckDetIgnite = new OnOffBoolData(
                idCreator.Create(() => CheckDetIgnite), DirectControlResource.SystemCheckPerformArg_DetIgnite, true, true, false, condCheckGC);
            CheckECDCell = new OnOffBoolData(
                idCreator.Create(() => CheckECDCell), DirectControlResource.SystemCheckPerformArg_ECDCell, true, true, false, condCheckGC);

            // フローコントロール
            CheckFlowROM = new OnOffBoolData(
                idCreator.Create(() => CheckFlowROM), DirectControlResource.SystemCheckPerformArg_FlowROM, true, true, false, condCheckGC);
            CheckFlowAD = new OnOffBoolData(
                idCreator.Create(() => CheckFlowAD), DirectControlResource.SystemCheckPerformArg_FlowAD, true, true, false, condCheckGC);
            CheckFlowControl = new OnOffBoolData(
                idCreator.Create(() => CheckFlowControl), DirectControlResource.SystemCheckPerformArg_FlowControl, true, true, false, condCheckGC);
						
        }

        /// <summary>
        /// Any update result other than the enum's default value returns this instance instead of
        /// the new one. Only an update yielding the default value produces a changed copy.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // A null value does not keep the current settings; it returns a fresh default instance
            // with the same id.
            if (value == null)
                return new SystemCheckArgData(GetID());
            
            var data = new SystemCheckArgData(GetID());
            var result = data.Update(value);
            if (result != default(EUpdateResult))
                return this;
            return data;
        }

        /// <summary>
        /// Same flow as CreateChanged, but it takes a struct value and returns SystemCheckArgData,
        /// so callers need no cast.
        /// </summary>
        public SystemCheckArgData CreateValueChanged(IValueStruct valueStruct)
        {
            if (valueStruct == null)
                return new SystemCheckArgData(GetID());

            var data = new SystemCheckArgData(GetID());
            var result = data.Update(valueStruct);
            if (result != default(EUpdateResult))
                return this;
            return data;
        }
    }
}
