/*
 * Checks how GC pressure values move between the internal unit, kPa, and the unit the user picked,
 * which a sibling "PressUnit" string value names. A command's argument is entered and checked in
 * the chosen unit but reaches the device in kPa, and status or method data is stored in kPa but
 * shown to the host converted. PressureUnitConverter supplies the decimal places, step and label
 * of each unit. The nested classes stand in for a module: PressureMeta derives limits and labels
 * through the converter, UseAndRunLock reads bool values, and Device records what it is handed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

public class GCDriverUnitTests
{
    // ---- what a GC module hands the unit classes ----

    // Pressure metadata as the GC modules write theirs: the selected unit is the string value
    // "PressUnit", limits are the internal ones converted, labels come from the converter.
    private class PressureMeta : IPressureMetaData
    {
        public PressureUnitConverter CreateConverter(EPressureUnit srcUnit, EPressureUnit destUnit) { return new PressureUnitConverter(srcUnit, destUnit); }
        public string GetPressureDataID() { return "PressUnit"; }
        /// <summary>
        /// Turns an internal limit into the wanted unit; for example 970 kPa to psi is 970 /
        /// 6.89476 ≈ 140.68, the upper bound the range text shows below.
        /// </summary>
        public double GetMax(EPressureUnit unit, double internalMax, EPressureUnit internalUnit) { return CreateConverter(internalUnit, unit).Convert(internalMax); }
        public double GetMin(EPressureUnit unit, double internalMin, EPressureUnit internalUnit) { return CreateConverter(internalUnit, unit).Convert(internalMin); }
        /// <summary>
        /// Converting a unit to itself is done here only to get that unit's label.
        /// </summary>
        public string GetDiplayUnit(EPressureUnit unit) { return CreateConverter(unit, unit).GetUnitDisplayString(); }
    }

    // A module's condition: the item is enabled while "Use" is on and read-only while "Running".
    private class UseAndRunLock : IOnOffCondition, IOnOffConditionReadonly
    {
        /// <summary>
        /// A missing ID counts as off, so an empty value list leaves the item disabled and
        /// writable.
        /// </summary>
        private static bool Flag(List<IValueAbstruct> values, string id) { return values.OfType<IValueBool>().Any(v => v.GetID() == id && v.GetValue()); }
        /// <summary>
        /// "PressUnit" is listed here as well as the item's own unit ID, and the method test
        /// expects it to appear only once in the item's related IDs.
        /// </summary>
        public List<string> GetRelatedDataIDs() { return new List<string> { "PressUnit", "Use", "Running" }; }
        public bool IsEnabled(List<IValueAbstruct> values) { return Flag(values, "Use"); }
        public bool IsReadonly(List<IValueAbstruct> values) { return Flag(values, "Running"); }
    }

    /// <summary>
    /// Discards every message; the unit classes need a logger, but no test checks what is logged.
    /// </summary>
    private class Log : ILogger
    {
        public void LogMessage(ELogLevel logLevel, string message) { }
        public void LogException(ELogLevel logLevel, string message, Exception exception) { }
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    // The device side of a command: keeps the argument and the logged text, answers OK.
    private class Device : IGenericCommandPerformer<DoubleValue>
    {
        /// <summary>
        /// Both fields stay null until Perform is first called.
        /// </summary>
        public DoubleValue LastArgument;
        public string Logged;
        public ICommandResult Perform(CommandInfo commandInfo, DoubleValue argument)
        {
            LastArgument = argument;
            // A test below expects this text to give the value in the display unit with its
            // places, e.g. 250 kPa as "36.3 psi".
            Logged = commandInfo.CreateInvaliantLogMessage();
            return new DefaultCommandResult("Done", commandInfo, true);
        }
    }

    private static readonly PressureMeta Meta = new PressureMeta();

    // Injector pressure set point: 100 kPa default, 0..970 kPa, shown in psi.
    private static PressureCommand InjectorPressure(Device device)
    {
        // Default, min and max (100, 0, 970) are in kPa; the display unit is psi, so the host sees
        // 0 to 140.68.
        return new PressureCommand("InjPress", "GC", "Injector pressure", "Injector pressure", 100, 0, 970,
            EPressureUnit.Kpa, EPressureUnit.Psi, Meta, device, new DefaultCommandXMLFormat());
    }

    /// <summary>
    /// Puts the unit string first under the ID PressureMeta reports, followed by any condition
    /// values.
    /// </summary>
    private static List<IValueAbstruct> Unit(string unit, params IValueAbstruct[] more)
    {
        var values = new List<IValueAbstruct> { new StringValue("PressUnit", unit) };
        values.AddRange(more);
        return values;
    }

    // ---- jobs ----

    [Fact]
    public void TheHostEntersAPressureCommandsArgumentInPsiAndTheDeviceIsSentKpa()
    {
        // The host reaches the command through its "args" resource, and Execute hands out the
        // command XML through RequestResponse.
        var item = new ResourceArgGenericItemCommand(new Log(), InjectorPressure(new Device()));
        string sent = null;
        ((IUCGenericIFCommonControlEvents)item).RequestResponse += xml => sent = xml;
        IUCResources args;
        item.GetResourceInterface("args", out args);

        // 29 psi lies within 0..140.68, but 141 is refused and does not replace it, so Execute
        // sends 29 × 6.89476 ≈ 199.95 kPa.
        Assert.Equal(EResourceResult.OK, args.SetResourceProperty(new UCKeyValueDouble("InjPress", 29.0)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, args.SetResourceProperty(new UCKeyValueDouble("InjPress", 141.0)).ResourceResult);
        item.Execute();

        Assert.Equal(29.0 * 6.89476, double.Parse(XElement.Parse(sent).Value, System.Globalization.CultureInfo.InvariantCulture), 6);
    }

    [Fact]
    public void APressureCommandReadFromXmlKeepsKpaAndIsPerformedAndLoggedInPsi()
    {
        var device = new Device();
        ICommand created;

        // An XML value is read as kPa, so the device receives 250 unchanged, while the log
        // converts it: 250 / 6.89476 ≈ 36.26, shown as 36.3.
        Assert.True(InjectorPressure(device).TryCreateChanged("<InjPress>250</InjPress>", out created));
        Assert.True(created.Execute().IsOK());

        Assert.Equal(250.0, device.LastArgument.GetValue());
        Assert.Equal("Injector pressure 36.3 psi performed.", device.Logged);
        // The default argument comes back in psi: 100 / 6.89476 ≈ 14.50, compared unrounded to
        // nine places.
        Assert.Equal(100 / 6.89476, ((IValueDouble)InjectorPressure(device).GetDefaultArg()).GetValue(), 9);
    }

    [Fact]
    public void AStatusPressureIsShownInTheSelectedUnitAndReadOnlyToTheHost()
    {
        // Stored at 250 kPa; the enclosing struct's "PressUnit" is "Psi", so the host reads the
        // value in psi.
        var pressure = new PressureDoubleData("InjPressure", "Injector pressure", 0, "kPa", 0, 970, 0.1, true, true, 250.0, Meta);
        var status = new StructData("InjStatus", "Injector", true, false,
            new StringData("PressUnit", "Pressure unit", "Psi", true, false), pressure);
        var resources = new UCResources(new DefaultValueConverter(), status);
        IUCKeyValue shown;

        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("InjPressure", out shown).ResourceResult);
        // The host gets the unrounded conversion, whereas GetDisplayValue below rounds it to psi's
        // one place.
        Assert.Equal(250 / 6.89476, ((IUCKeyValueDouble)shown).Value, 9);
        Assert.Equal(36.3, pressure.GetDisplayValue(Unit("Psi"), (IValueDouble)pressure.GetValue()).GetValue());
        Assert.Equal("psi", pressure.GetUnit(Unit("Psi")));
        // The host cannot write this status value and gets AccessDenied.
        Assert.Equal(EResourceResult.AccessDenied, resources.SetResourceProperty(new UCKeyValueDouble("InjPressure", 30.0)).ResourceResult);
    }

    [Fact]
    public void AMethodPressureEnteredInBarIsStoredInKpaAndDescribedInBar()
    {
        // Same limits as the status item, but here the host may write it, and the struct selects
        // bar.
        var carrier = new PressureDoubleDataInput("CarrierPress", "Carrier pressure", 100, "kPa", 0, 970, 0.1, true, false, Meta);
        var method = new StructData("InjMethod", "Injector", true, false,
            new StringData("PressUnit", "Pressure unit", "Bar", true, false), carrier);
        var resources = new UCResources(new DefaultValueConverter(), method);
        IUCKeyValue shown;

        // 2.5 bar is stored as 250 kPa and read back as 2.5; the description gives bar's label,
        // two places and 970 kPa as 9.7 bar.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueDouble("CarrierPress", 2.5)).ResourceResult);
        resources.GetResourceProperty("CarrierPress", out shown);
        var description = (UCIdentificationDependentDouble)resources.GetResourceDescription("CarrierPress");

        Assert.Equal(250.0, carrier.GetDoubleValue(), 9);
        Assert.Equal(2.5, ((IUCKeyValueDouble)shown).Value, 9);
        Assert.Equal("bar", description.Unit);
        Assert.Equal(2, description.DecimalPlaces);
        Assert.Equal(9.7, description.MaxValue, 9);
    }

    [Fact]
    public void TheConverterGoesThroughKpaAndGivesThePlacesStepAndLabelOfTheTargetUnit()
    {
        // Every conversion passes through kPa: 2 bar = 200 kPa = 200 / 6.89476 ≈ 29.0075 psi,
        // which shows as "29.0" at psi's one place.
        var barToPsi = new PressureUnitConverter(EPressureUnit.Bar, EPressureUnit.Psi);

        Assert.Equal(200 / 6.89476, barToPsi.Convert(2), 9);
        Assert.Equal(2.0, new PressureUnitConverter(EPressureUnit.Psi, EPressureUnit.Bar).Convert(29.0075), 4);
        Assert.Equal("29.0", barToPsi.ConvertToDisplayString(2));
        Assert.Equal(0.1, barToPsi.GetIncrement());
        // Bar steps by 0.01, matching its two places; psi steps by 0.1.
        Assert.Equal(0.01, new PressureUnitConverter(EPressureUnit.Bar).GetIncrement());
        Assert.Equal("psi", barToPsi.GetUnitDisplayString());
        Assert.Equal("psi", barToPsi.GetUnitInvariantDisplayString());
    }

    [Fact]
    public void EveryUnitIdHasALabelBothLocalizedAndInvariant()
    {
        var strings = new UnitStrings();
        // Every value of the enum has to have a non-empty label in both the localized and the
        // invariant table.
        var ids = (UnitStrings.Eid[])Enum.GetValues(typeof(UnitStrings.Eid));

        Assert.Empty(ids.Where(id => string.IsNullOrEmpty(strings.Get(id)) || string.IsNullOrEmpty(strings.GetInvariant(id))));
        Assert.Equal("kPa", strings.Get(UnitStrings.Eid.Unit_KPa));
        Assert.Equal("°C/min", strings.GetInvariant(UnitStrings.Eid.Unit_C_min));
    }

    // ---- rules, branches and error paths ----

    [Fact]
    public void APressureCommandValidatesInThePsiRangePlacesAndTypeAndKeepsItsValueOnAWrongArgument()
    {
        var command = InjectorPressure(new Device());

        // Psi allows one place, so 29.05 fails and its message is the range text; 140.7 lies just
        // above 140.68.
        Assert.True(command.Validate(new DoubleValue("InjPress", 29.0)).GetResult());
        IValidationResult tooMany = command.Validate(new DoubleValue("InjPress", 29.05));
        Assert.False(tooMany.GetResult());
        Assert.Equal(command.GetRangeInformation(), tooMany.GetMessage());
        Assert.StartsWith("0 to 140.68", command.GetRangeInformation());
        Assert.False(command.Validate(new DoubleValue("InjPress", 140.7)).GetResult());
        IValidationResult wrongType = command.Validate(new StringValue("InjPress", "29"));
        Assert.Equal("The type of the value is not correct.", wrongType.GetMessage());

        // A string argument does not change the command, so its XML still holds the 100 kPa
        // default.
        ICommandWithArg unchanged = command.CreateChangedByArg(new StringValue("InjPress", "29"));
        Assert.Equal("100", XElement.Parse(unchanged.CreateXML()).Value);
        Assert.Equal(1, command.GetDecimalPlaces());
    }

    [Fact]
    public void AStatusPressureConvertsBackRoundedOrRawFallsBackToKpaAndRejectsAnUnknownUnitName()
    {
        var pressure = new PressureDoubleData("InjPressure", "Injector pressure", 0, "kPa", 0, 970, 0.1, true, true, 250.0, Meta);

        // Back to kPa, 36.3 psi is 250.27…; the rounded form keeps kPa's one place (250.3) and the
        // raw form keeps all digits.
        Assert.Equal(250.3, pressure.GetInternalValue(Unit("Psi"), new DoubleValue("InjPressure", 36.3)).GetValue(), 9);
        Assert.Equal(36.3 * 6.89476, pressure.GetRawInternalValue(Unit("Psi"), new DoubleValue("InjPressure", 36.3)).GetValue(), 9);
        // With no unit value the item falls back to kPa and still rounds, so 12.25 becomes 12.3.
        Assert.Equal(12.3, pressure.GetInternalValue(new List<IValueAbstruct>(), new DoubleValue("InjPressure", 12.25)).GetValue(), 9);
        Assert.Equal("kPa", pressure.GetUnit(new List<IValueAbstruct>()));
        Assert.Equal("0.00 to 9.70 in steps of 0.01", pressure.GetRangeInformation(Unit("Bar")));
        // The lower-case "psi" does not match a unit name and throws ArgumentException.
        Assert.Throws<ArgumentException>(() => pressure.GetUnit(Unit("psi")));
    }

    [Fact]
    public void AConvertedPressureMustFitTheUnitsPlacesRangeAndStepUnlessItsConditionIsOff()
    {
        // The condition makes the item subject to validation only while "Use" is true.
        var pressure = new PressureDoubleData("InjPressure", "Injector pressure", 0, "kPa", 0, 970, 0.1, true, false, 250.0, Meta,
            new BoolOnOffCondition("Use", true));
        var on = Unit("Bar", new BoolValue("Use", true));

        // In bar, 2.505 has too many places and 9.71 exceeds 9.70; with "Use" false the same 9.71
        // passes.
        Assert.True(pressure.ValidateByConvertedValue(on, new DoubleValue("InjPressure", 2.5)).GetResult());
        Assert.False(pressure.ValidateByConvertedValue(on, new DoubleValue("InjPressure", 2.505)).GetResult());
        IValidationResult over = pressure.ValidateByConvertedValue(on, new DoubleValue("InjPressure", 9.71));
        Assert.Equal("0.00 to 9.70 in steps of 0.01", over.GetMessage());
        Assert.True(pressure.ValidateByConvertedValue(Unit("Bar", new BoolValue("Use", false)), new DoubleValue("InjPressure", 9.71)).GetResult());
        // Without a unit value the range is checked in kPa, so 970.5 exceeds 970.
        Assert.False(pressure.ValidateByConvertedValue(new List<IValueAbstruct> { new BoolValue("Use", true) }, new DoubleValue("InjPressure", 970.5)).GetResult());
        Assert.Equal(new[] { "PressUnit", "Use" }, pressure.GetRelatedIDs());
    }

    [Fact]
    public void AMethodPressureFollowsItsConditionForEditingAndValidationAndNamesTheUnitOnlyOnce()
    {
        // UseAndRunLock enables the item while "Use" is on and makes it read-only while "Running"
        // is on.
        var carrier = new PressureDoubleDataInput("CarrierPress", "Carrier pressure", 100, "kPa", 0, 970, 0.1, true, false, Meta, new UseAndRunLock());
        var running = Unit("Bar", new BoolValue("Use", true), new BoolValue("Running", true));
        var off = Unit("Bar", new BoolValue("Use", false));

        Assert.Equal(new[] { "PressUnit", "Use", "Running" }, carrier.GetRelatedIDs());
        Assert.True(((IMetaDataDependentReadOnly)carrier).IsReadonly(running));
        Assert.False(carrier.IsReadonly(Unit("Bar", new BoolValue("Use", true))));
        // With the item disabled, even 2000 passes both validations.
        Assert.True(((IMetaDataDependentValidate)carrier).Validate(off, new DoubleValue("CarrierPress", 2000)).GetResult());
        Assert.True(((IMetaDataDependentInputValidate)carrier).ValidateDisplayValue(off, new DoubleValue("CarrierPress", 2.505)).GetResult());
        Assert.False(carrier.ValidateDisplayValue(running, new DoubleValue("CarrierPress", 2.505)).GetResult());
        // Validation by converted value puts a fixed sentence in front of the range text.
        Assert.Equal("The value is not correct. 0.00 to 9.70 in steps of 0.01",
            carrier.ValidateByConvertedValue(running, new DoubleValue("CarrierPress", 2.505)).GetMessage());
        Assert.Equal(0.0, ((IMetaDataDependentMinMaxDouble)carrier).GetMin(running));
    }

    [Fact]
    public void AMethodPressureInKpaIsTakenAsEnteredWithoutRounding()
    {
        // Unlike the status item, a method item in kPa keeps 12.25 exactly; only GetDisplayValue
        // rounds it, to 12.3.
        var carrier = new PressureDoubleDataInput("CarrierPress", "Carrier pressure", 100, "kPa", 0, 970, 0.1, true, false, Meta);

        Assert.Equal(12.25, carrier.GetInternalValue(Unit("Kpa"), new DoubleValue("CarrierPress", 12.25)).GetValue());
        Assert.Equal(12.25, carrier.GetDisplayValueNoRounded(Unit("Kpa"), new DoubleValue("CarrierPress", 12.25)).GetValue());
        Assert.Equal(12.3, carrier.GetDisplayValue(Unit("Kpa"), new DoubleValue("CarrierPress", 12.25)).GetValue(), 9);
    }

    [Fact]
    public void AConverterWithoutPlacesOrALabelForTheTargetUnitStepsByOneAndShowsNoLabel()
    {
        // The three tables give places, labels and invariant labels per unit; none of them has an
        // entry for bar.
        var converter = new PressureUnitConverter(EPressureUnit.Kpa, EPressureUnit.Bar,
            new Dictionary<EPressureUnit, int> { { EPressureUnit.Kpa, 1 } },
            new Dictionary<EPressureUnit, string> { { EPressureUnit.Kpa, "kPa" } },
            new Dictionary<EPressureUnit, string>());

        // With no entry for bar the places default to 0 and the step to 1, so 260 kPa = 2.6 bar
        // shows as "3" with an empty label.
        Assert.Equal(0, converter.GetDecimalPlaces());
        Assert.Equal(1.0, converter.GetIncrement());
        Assert.Equal("3", converter.ConvertToDisplayString(260));
        Assert.Equal(string.Empty, converter.GetUnitDisplayString());
        // Converting psi to psi gives back the value unchanged.
        Assert.Equal(7.0, new PressureUnitConverter(EPressureUnit.Psi, EPressureUnit.Psi).Convert(7.0));
    }
}
