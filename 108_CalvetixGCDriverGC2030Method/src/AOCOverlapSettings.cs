/*
 * Defines the overlap block of AOC method settings as three linked entries: an on/off activation
 * switch, an overlap type and an overlap time in minutes. Initialize runs from the constructor and
 * builds them in a fixed order, because each later entry's enable condition is keyed by the IDs of
 * entries built before it. CreateChanged rebuilds the structure through the base class with the
 * same ID and availability.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// AOC オーバーラップ設定
    /// </summary>
    public class AOCOverlapSettings : StructDataBase<AOCOverlapSettings>
    {
        /// <summary>
        /// Master switch that the other two entries take their enabled state from; it starts at
        /// Off, so by default both are disabled.
        /// </summary>
        public EnumDataSimple<TalleDex.GC2Def.AOC_ActivateOverlap> Activate { get; private set; }
        public OnOffEnumData<TalleDex.GC2Def.AOCOverlapType> OverlapType { get; private set; }
        /// <summary>
        /// Overlap time in minutes, limited to 0 to 9999 in steps of 0.1, with a default of 0.
        /// </summary>
        public OnOffDoubleData Time { get; private set; }

        public AOCOverlapSettings(string id, bool isAvailable)
            : base(id, MethodResource.AOCOverlapSettings, isAvailable, false)
        {
            Initialize();
        }
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The argument array follows the constructor's parameter order (id, isAvailable), so
            // the changed copy is built with the same settings as this one.
            return CreateChangedWithParams(value, new object[] { GetID(), IsAvailable() });
        }

        /// <summary>
        /// Builds Activate first, then an OverlapType that is enabled only while Activate is On,
        /// then a Time that is enabled only while Activate is On and OverlapType is anything but
        /// Immediate; for example On with Immediate leaves Time disabled. Moving a step ahead of
        /// the entry it refers to would call GetID on a property that is still null.
        /// </summary>
        public void Initialize()
        {
            var idc = new EntryIDCreator(GetID());
            var enumProvider = new GCZEnumResourceProvider();
            var unitString = new UnitStrings();

            // Activate offers exactly two choices, On and Off, in that order.
            var items = new List<TalleDex.GC2Def.AOC_ActivateOverlap>();
            items.Add(TalleDex.GC2Def.AOC_ActivateOverlap.On);
            items.Add(TalleDex.GC2Def.AOC_ActivateOverlap.Off);

            // Activte
            Activate = new EnumDataSimple<TalleDex.GC2Def.AOC_ActivateOverlap>(
                idc.Create(() => Activate),
                MethodResource.ActivateOverlap,
                TalleDex.GC2Def.AOC_ActivateOverlap.Off,
                items,
                enumProvider,
                true,
                false);

            // Activeが有効になる条件
            var activateOnOffCondition = new EnumOnOffCondition<TalleDex.GC2Def.AOC_ActivateOverlap>(Activate.GetID(), onOff => onOff == TalleDex.GC2Def.AOC_ActivateOverlap.On);

            // OverlapTypeの制御
            OverlapType = new OnOffEnumData<TalleDex.GC2Def.AOCOverlapType>(
                idc.Create(() => OverlapType),
                MethodResource.OverlapType,
                enumProvider,
                true,
                false,
                activateOnOffCondition);
            // Timeが有効になる条件
            var timeOnOffCondition = new TwoEnumOnOffCondition<TalleDex.GC2Def.AOC_ActivateOverlap, TalleDex.GC2Def.AOCOverlapType>(
                Activate.GetID(),
                OverlapType.GetID(),
                (onOff, overlapType) => onOff == TalleDex.GC2Def.AOC_ActivateOverlap.On && overlapType != TalleDex.GC2Def.AOCOverlapType.Immediate);

            // Time
            Time = new OnOffDoubleData(idc.Create(() => Time),
                MethodResource.OverlapTime,
                0.0,
                unitString.Get(UnitStrings.Eid.Unit_min),
                0.0,
                9999.0,
                0.1D,
                true,
                false,
                timeOnOffCondition);
        }
    }
}
