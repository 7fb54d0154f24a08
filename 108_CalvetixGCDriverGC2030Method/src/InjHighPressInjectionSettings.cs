/*
 * Groups the high-pressure injection settings for one injection port: a mode of On, Off or Auto,
 * an injection pressure and a time. The pressure and the time share one condition built on the
 * mode, so they count as enabled whenever the mode is not Off. The entry ID comes from the port
 * ID, the pressure's upper limit comes from the pressure unit settings, and the availability given
 * to the constructor is passed on to all three child entries.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Method
{
    public class InjHighPressInjectionSettings : StructDataBase<InjHighPressInjectionSettings>
    {
        /// <summary>
        /// The port ID fills the placeholder, giving each port its own entry ID.
        /// </summary>
        public static readonly string DATA_ID_FORMAT = "{0}_HPress";

        private string _injID = string.Empty;

        /// <summary>
        /// Supplies the pressure maximum and the pressure metadata; kept so CreateChanged can pass
        /// it on.
        /// </summary>
        private GCPressureUnitMax _gcUnit;

        public EnumDataSimple<HighPressInjMode> Mode
        {
            get;
            private set;
        }

        public PressureDoubleDataInput Pressure
        {
            get;
            private set;
        }

        public OnOffDoubleData Time
        {
            get;
            private set;
        }

        public InjHighPressInjectionSettings(string injID, GCPressureUnitMax gcUnit, bool available)
            : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.InjHighPressInjectionSettings, available, false)
        {
            _injID = injID;
            _gcUnit = gcUnit;

            Initialize();
        }

        private void Initialize()
        {
            UnitStrings unitStrings = new UnitStrings();
            EntryIDCreator entryIDCreator = new EntryIDCreator(GetID());
            GCZEnumResourceProvider enumResourceProvider = new GCZEnumResourceProvider();

            // Lists the three allowed modes; Off is the default given below.
            List<HighPressInjMode> enumList = new List<HighPressInjMode>();
            enumList.Add(HighPressInjMode.On);
            enumList.Add(HighPressInjMode.Off);
            enumList.Add(HighPressInjMode.Auto);

            Mode = new EnumDataSimple<HighPressInjMode>(
                    entryIDCreator.Create(() => Mode),
                    MethodResource.InjHighPressInjectionMode,
                    HighPressInjMode.Off,
                    enumList,
                    enumResourceProvider,
                    IsAvailable(),
                    false);

            GCPressureMetaData uIPressureMetaData = new GCPressureMetaData(_gcUnit);

            // One condition, keyed on the Mode ID, is shared by Pressure and Time. Off disables
            // both, while On and Auto enable them.
            EnumOnOffCondition<HighPressInjMode> onOffCondition = new EnumOnOffCondition<HighPressInjMode>(Mode.GetID(),
                (mode) => { return (mode != HighPressInjMode.Off); });

            // The maximum is read once here, so the pressure range follows the unit's kPa limit at
            // construction time.
            double MAX_kPa_d = _gcUnit.MaxkPa.GetDoubleValue();

            Pressure = new PressureDoubleDataInput(
                    entryIDCreator.Create(() => Pressure),
                    MethodResource.InjHighPressureInjectionPressure,
                    HighPressInjCondition.SWEET_VALUE,
                    unitStrings.Get(UnitStrings.Eid.Unit_KPa),
                    HighPressInjCondition.MIN,
                    MAX_kPa_d,
                    HighPressInjCondition.INCREMENT,
                    IsAvailable(),
                    false,
                    uIPressureMetaData,
                    onOffCondition);

            Time = new OnOffDoubleData(
                    entryIDCreator.Create(() => Time),
                    MethodResource.InjHighPressureInjectionTime,
                    HighPressInjTime.SWEET_VALUE,
                    unitStrings.Get(UnitStrings.Eid.Unit_min),
                    HighPressInjTime.MIN,
                    HighPressInjTime.MAX,
                    HighPressInjTime.INCREMENT,
                    IsAvailable(),
                    false,
                    onOffCondition);
        }

        /// <summary>
        /// Rebuilds with the same port ID, unit settings and availability, so the copy has the same
        /// ID and ranges.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _injID, _gcUnit, IsAvailable());
        }

        /// <summary>
        /// Copies the mode, pressure and time values from another port's settings into this one's
        /// entries, which keep their own IDs.
        /// </summary>
        internal void UpdateByOtherID(InjHighPressInjectionSettings injHighPressInjectionSettings)
        {
            Mode.UpdateByEnum(injHighPressInjectionSettings.Mode.GetEnumValue());
            Pressure.UpdateByDoubleValue(injHighPressInjectionSettings.Pressure.GetDoubleValue());
            Time.UpdateByDoubleValue(injHighPressInjectionSettings.Time.GetDoubleValue());
        }
    }
}
