/*
 * Holds the back-flush settings of an AFT device as one structured method data group: an enable
 * flag plus start time, two pressures, column flow, linear velocity, restrictor flow and dead
 * time. The constructor stores the AFT type and the pressure-unit limits, then Initialize builds
 * every entry with an ID derived from the group ID by EntryIDCreator. All seven value entries
 * share one on/off condition keyed on EnableBF's ID. CreateChanged rebuilds the group from the
 * same construction arguments, and UpdateByOtherIDMethod copies plain values across from another
 * instance entry by entry.
 */
using System;
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
namespace Calvetix.GCDriver.GC2030Method
{
    public class AFTBackFlush : StructDataBase<AFTBackFlush>
    {
        /// <summary>
        /// Fixed at construction. It decides EnableBF's starting flag, APCPressBF's label and
        /// RestrictorFlowBF's availability, and it is passed on by CreateChanged so copies behave
        /// the same.
        /// </summary>
        AFTType _aftType;
        /// <summary>
        /// Its MaxkPa sets the upper bound of both back-flush pressures, and it feeds the pressure
        /// metadata those entries use.
        /// </summary>
        GCPressureUnitMax _gcUnit;
        public BoolData EnableBF { get; private set; }
        public OnOffDoubleData StartTimeBF { get; private set; }
        public PressureDoubleDataInput APCPressBF { get; set; }
        public PressureDoubleDataInput InjPressBF { get; set; }
        public OnOffDoubleDataInput ColumnFlowBF { get; private set; }
        public OnOffDoubleDataInput LVelocityBF { get; private set; }
        public OnOffDoubleDataInput RestrictorFlowBF { get; private set; }
        public OnOffDoubleDataInput DeadTimeBF { get; private set; }

        /// <summary>
        /// Copies only values, read through GetBoolValue or GetDoubleValue. Each entry of this
        /// instance keeps its own ID, range and condition, so the source may have a different group
        /// ID.
        /// </summary>
        internal void UpdateByOtherIDMethod(AFTBackFlush aftBackFlush)
        {
            this.EnableBF.UpdateByBoolValue(aftBackFlush.EnableBF.GetBoolValue());
            this.StartTimeBF.UpdateByDoubleValue(aftBackFlush.StartTimeBF.GetDoubleValue());
            this.APCPressBF.UpdateByDoubleValue(aftBackFlush.APCPressBF.GetDoubleValue());
            this.InjPressBF.UpdateByDoubleValue(aftBackFlush.InjPressBF.GetDoubleValue());
            this.ColumnFlowBF.UpdateByDoubleValue(aftBackFlush.ColumnFlowBF.GetDoubleValue());
            this.LVelocityBF.UpdateByDoubleValue(aftBackFlush.LVelocityBF.GetDoubleValue());
            this.RestrictorFlowBF.UpdateByDoubleValue(aftBackFlush.RestrictorFlowBF.GetDoubleValue());
            this.DeadTimeBF.UpdateByDoubleValue(aftBackFlush.DeadTimeBF.GetDoubleValue());
        }


        /// <summary>
        /// _aftType and _gcUnit must be assigned before Initialize runs, because Initialize reads
        /// both of them.
        /// </summary>
        public AFTBackFlush(string id, string displayName, bool available, AFTType aftType, GCPressureUnitMax gcUnit)
            : base(id, displayName, available, false)
        {
            _aftType = aftType;
            _gcUnit = gcUnit;
            this.Initialize();
        }

        /// <summary>
        /// Forwards this group's ID, display name, availability, AFT type and unit along with the
        /// new value, so the result is built with the same labels and limits.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(
                value, GetID(), GetDisplayName(), this.IsAvailable(), _aftType, _gcUnit);
        }

        /// <summary>
        /// BackFlash maps to the APC label, Divider to the splitting label, and HeartCut or Switch
        /// to the switching label. Any other type falls back to the APC label.
        /// </summary>
        string GetColumOutPressureDisplayName(AFTType aftType)
        {
            if (aftType == AFTType.BackFlash)
            {
                return MethodResource.AFTAPCBFPressure;
            }
            else if (aftType == AFTType.Divider)
            {
                return MethodResource.AFTSplittingBFPressure;
            }
            else if (aftType == AFTType.HeartCut || aftType == AFTType.Switch)
            {
                return MethodResource.AFTSwitchingBFPressure;
            }
            return MethodResource.AFTAPCBFPressure;
        }

        void Initialize()
        {
            var unitString = new UnitStrings();
            var entryCreator = new EntryIDCreator(GetID());
            var gcPressMetaData = new GCPressureMetaData(_gcUnit);

            // True only for BackFlash. It goes in the argument position that holds the starting
            // value for the numeric entries below (0, 150, 20).
            var aftEnableBF = _aftType == AFTType.BackFlash;
            this.EnableBF = new BoolData(
                entryCreator.Create((Expression<Func<BoolData>>)(() => EnableBF)),
                MethodResource.AFTEnableBF,
                aftEnableBF,
                true,
                false,
                MethodResource.BoolExecution_DisplayTrue,
                MethodResource.BoolExecution_DisplayFalse);

            // Must be built after EnableBF because it reads EnableBF's ID. Each later entry
            // receives this same condition paired with true.
            var onOffCondition = new BoolOnOffCondition(this.EnableBF.GetID(), true);
            // Start time runs from 0 to 9999.99 min in steps of 0.01 and starts at 0.
            this.StartTimeBF = new OnOffDoubleData(
                entryCreator.Create((Expression<Func<OnOffDoubleData>>)(() => StartTimeBF)),
                MethodResource.BackFlushTime,
                0,
                unitString.Get(UnitStrings.Eid.Unit_min),
                0,
                9999.99,
                0.01,
                this.IsAvailable(),
                false,
                onOffCondition);

            // Both pressures are bounded from 0 to this unit maximum in steps of 0.1 kPa.
            // APCPressBF starts at 150 and InjPressBF at 20.
            var cTubeMax = _gcUnit.MaxkPa.GetDoubleValue();
            this.APCPressBF = new PressureDoubleDataInput(
                entryCreator.Create((Expression<Func<PressureDoubleDataInput>>)(() => APCPressBF)),
                GetColumOutPressureDisplayName(_aftType),
                150,
                unitString.Get(UnitStrings.Eid.Unit_KPa),
                0,
                cTubeMax,
                0.1,
                this.IsAvailable(),
                false,
                gcPressMetaData,
                onOffCondition);
            this.InjPressBF = new PressureDoubleDataInput(
                entryCreator.Create((Expression<Func<PressureDoubleDataInput>>)(() => InjPressBF)),
                MethodResource.AFTInjBFPressure,
                20,
                unitString.Get(UnitStrings.Eid.Unit_KPa),
                0,
                cTubeMax,
                0.1,
                this.IsAvailable(),
                false,
                gcPressMetaData,
                onOffCondition);

            // Unlike the time and pressure entries, the flow, velocity and dead-time entries
            // accept negative values, here from -9999.99 to 9999.99 mL/min.
            this.ColumnFlowBF = new OnOffDoubleDataInput(
                entryCreator.Create((Expression<Func<OnOffDoubleDataInput>>)(() => ColumnFlowBF)),
                MethodResource.ColumnFlowBF,
                0,
                unitString.Get(UnitStrings.Eid.Unit_mL_min),
                -9999.99,
                9999.99,
                0.01,
                this.IsAvailable(),
                true,
                onOffCondition
            );

            // Linear velocity uses one decimal place, with a range of -9999.9 to 9999.9 cm/s.
            this.LVelocityBF = new OnOffDoubleDataInput(
               entryCreator.Create((Expression<Func<OnOffDoubleDataInput>>)(() => LVelocityBF)),
               MethodResource.LVelocityBF,
               0,
               unitString.Get(UnitStrings.Eid.Unit_cm_s),
               -9999.9,
               9999.9,
               0.1,
               this.IsAvailable(),
               true,
               onOffCondition
           );

            // Restrictor flow is available only for BackFlash, while the other entries follow the
            // group's own availability.
            var restrictorFlowBF_enable = _aftType == AFTType.BackFlash;
            this.RestrictorFlowBF = new OnOffDoubleDataInput(
               entryCreator.Create((Expression<Func<OnOffDoubleDataInput>>)(() => RestrictorFlowBF)),
               MethodResource.RestrictorFlowBF,
               0,
               unitString.Get(UnitStrings.Eid.Unit_mL_min),
               -9999.9,
               9999.9,
               0.1,
               restrictorFlowBF_enable,
               true,
               onOffCondition);

            // Dead time ranges from -9999.99 to 9999.99 min in steps of 0.01.
            this.DeadTimeBF = new OnOffDoubleDataInput(
               entryCreator.Create((Expression<Func<OnOffDoubleDataInput>>)(() => DeadTimeBF)),
               MethodResource.BackFlushDeadTime,
               0,
               unitString.Get(UnitStrings.Eid.Unit_min),
               -9999.99,
               9999.99,
               0.01,
               this.IsAvailable(),
               true,
               onOffCondition);
        }
    }
}
