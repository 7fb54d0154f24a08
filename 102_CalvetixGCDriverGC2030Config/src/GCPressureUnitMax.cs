/*
 * Holds the gas pressure unit, its display digits and a maximum pressure in kPa, and copies them
 * to and from a GCZGeneralConfig. The constructor runs Initialize once to create the three
 * entries, using their property names as IDs. UpdateNCBMData and UpdateBy are the two directions
 * of the same field mapping, so a field added to one needs a matching conversion in the other.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using Calvetix.GCInfrastructureServices;
    using Calvetix.GCDriver.Unit;
    using Calvetix.TalleDex.DALTENIX.DataClass;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCGenericData;

    public class GCPressureUnitMax : StructDataBase<GCPressureUnitMax>
    {
        public GCPressureUnitMax(bool isReadOnly)
            : base(DATA_ID,ConfigResource.PressureUnitSettings, true, isReadOnly)
        {
            Initialize();
        }

        public static readonly string DATA_ID = "GCUnitMax";
        public EnumDataSimple<EPressureUnit> PressUnit { get; private set; }
        public EnumDataSimple<EPressureUnitDidits> PressDigits { get; private set; }
        public DoubleData MaxkPa { get; private set; }

        private void Initialize()
        {
            PropertyNameGetter getter = new PropertyNameGetter();
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();
            UnitStrings us = new UnitStrings();
            PressUnit = new EnumDataSimple<EPressureUnit>(getter.GetName(() => PressUnit),
                ConfigResource.GasPressureUnit, provider, true, this.IsReadonly());
            PressDigits = new EnumDataSimple<EPressureUnitDidits>(getter.GetName(() => PressDigits),
                ConfigResource.PressureDigits, provider, true, this.IsReadonly());
            // Given 970, the kPa unit string, 0, 9999.9 and 0.1, in the same argument order that
            // DetMethodCurrentFactory uses for its start value, unit, 0.0, upper value and step.
            MaxkPa = new DoubleData(getter.GetName(() => MaxkPa),
                ConfigResource.MaxkPa, 970, us.Get(UnitStrings.Eid.Unit_KPa),
                0, 9999.9, 0.1, true, true);
        }

        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(Calvetix.GCKeyValueMetaData.IValueAbstruct value)
        {
            return CreateChangedWithParams(value, this.IsReadonly());
        }

        internal void UpdateNCBMData(GCZGeneralConfig generalConfig)
        {
            EnumPressureUnitConverter unitConverter = new EnumPressureUnitConverter();
            DoubleFloatConverter dfConv = new DoubleFloatConverter();
            generalConfig.GasPressUnit = unitConverter.ToGCZUnit(PressUnit.GetEnumValue());
            // Digits travel as the enum's underlying integer narrowed to short; UpdateBy casts
            // that integer back to the enum.
            generalConfig.PressUnitView = (short)PressDigits.GetEnumValue();
            // The double is narrowed to float for the GCZ structure, so precision finer than a
            // float can hold does not survive the round trip through UpdateBy.
            generalConfig.PressureMaxKPa = dfConv.ToFloat(MaxkPa.GetDoubleValue());
        }

        internal void UpdateBy(GCZGeneralConfig gcConfig)
        {
            EnumPressureUnitConverter unitConventer = new EnumPressureUnitConverter();
            this.PressUnit.UpdateByEnum(unitConventer.ToEUnit(gcConfig.GasPressUnit));
            this.PressDigits.UpdateByEnum((EPressureUnitDidits)((int)gcConfig.PressUnitView));
            DoubleFloatConverter dfConv = new DoubleFloatConverter();
            this.MaxkPa.UpdateByDoubleValue(dfConv.ToDouble(gcConfig.PressureMaxKPa));
        }
    }
}
