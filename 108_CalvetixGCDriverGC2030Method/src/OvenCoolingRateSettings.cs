/*
 * Holds the oven cooling settings as one structured item with three parts: a cooling mode, a
 * custom rate that is switched on only while the mode is Custom, and a switch temperature.
 * Initialize builds the three parts with IDs derived from this item's ID. The report method then
 * shows either the numeric custom rate or the mode's display text.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class OvenCoolingRateSettings : StructDataBase<OvenCoolingRateSettings>
    {
        public EnumDataSimple<OvenCoolingRateMode> Mode { get; private set; }
        public OnOffDoubleData CustomRate { get; private set; }
        public DoubleData SwitchTemperature { get; private set; }

        /// <summary>
        /// Initialize runs after the base constructor, so GetID and IsReadonly already return the
        /// values the children copy.
        /// </summary>
        public OvenCoolingRateSettings(bool available, bool isReadOnly)
            : base("OvenCoolingRateSettings", MethodResource.OvenCoolingRate, available, isReadOnly)
        {
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Forwards the current availability and read-only flags so a changed copy keeps the
            // same state as this instance.
            return CreateChangedWithParams(value, IsAvailable(), IsReadonly());
        }


        public bool IsCustomRateEnabled()
        {
            // The candidate list holds only Mode's current value, so the result follows this
            // instance's own mode.
            var values = new List<IValueAbstruct>() { Mode.GetValue() };
            return CustomRate.IsEnabled(values);
        }

        private void Initialize()
        {
            var idCreator = new EntryIDCreator(GetID());
            var unit = new UnitStrings();
            var enumProvider = new GCZEnumResourceProvider();

            Mode = new EnumDataSimple<OvenCoolingRateMode>(idCreator.Create<EnumDataSimple<OvenCoolingRateMode>>(() => Mode),
                MethodResource.OvenCoolingRateMode, OvenCoolingRateMode.HighSpeed, enumProvider, true, IsReadonly());

            // Keyed to Mode's ID, so Mode must be created first; CustomRate is on only when that
            // ID's value is Custom.
            IOnOffCondition condition = new EnumOnOffCondition<OvenCoolingRateMode>(
                Mode.GetID(), (mode) => { return mode == OvenCoolingRateMode.Custom; });

            CustomRate = new OnOffDoubleData(idCreator.Create<OnOffDoubleData>(() => CustomRate),
                MethodResource.OvenCoolingRateCustomRate, 200.0, unit.Get(UnitStrings.Eid.Unit_C_min), 0.0, 300, 0.01, true, IsReadonly(), condition);

            SwitchTemperature = new DoubleData(idCreator.Create<DoubleData>(() => SwitchTemperature),
                MethodResource.OvenCoolingRateSwitchTemperature, 200, unit.Get(UnitStrings.Eid.Unit_Celsius), 0.0, 470.0, 0.1, true, IsReadonly());
        }

        /// <summary>
        /// Set value and unit to binding report.
        /// </summary>
        /// <param name="valueString">displaying value string</param>
        /// <param name="unitString">displaying value unit string</param>
        public void GetStringForCombinedReport(out string valueString, out string unitString)
        {
            if (IsCustomRateEnabled())
            {
                // Example: a rate of 150 with 2 decimal places gives "150.00" plus the rate's
                // unit.
                valueString = CustomRate.GetDoubleValue().ToString("F" + CustomRate.GetDecimalPlaces());
                unitString = CustomRate.GetUnitString();
            }
            else
            {
                // Any mode other than Custom reports the mode text with an empty unit.
                valueString = Mode.GetDisplayValue();
                unitString = string.Empty;
            }
        }
    }
}
