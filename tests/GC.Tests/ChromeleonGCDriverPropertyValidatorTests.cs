/*
 * These tests cover how a method validator reports faults. The validator reads settings by
 * PropertyValueId through PropertyValueList. It records each fault on a ValidationResultElement,
 * with a "{0}" placeholder for where the setting sits. ValidationResults.OutTo then replaces that
 * placeholder with the displayed device name, parent and key, and passes the finished text to the
 * display. The tests also fix the lookup rules of TryGetPrimitiveValue and when results count as
 * OK.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Xunit;

public class ChromeleonGCDriverPropertyValidatorTests
{
    /// <summary>
    /// Every ID in these tests uses this unique ID, so only the key, parent and device tell
    /// settings apart.
    /// </summary>
    private static readonly UCIFUniqueID GC = new UCIFUniqueID("GC", 0);

    /// <summary>
    /// The defaults let Id("Temperature") in the validator and in the test lists build IDs that
    /// match.
    /// </summary>
    private static PropertyValueId Id(string key, string parent = "Nominal", string device = "Oven")
    {
        return new PropertyValueId(EPropertyValueType.Initial, GC, key, parent, device);
    }

    // The driver's side of the output: device names by logical device, errors collected in order.
    private class Display : IValidationResultDisplay
    {
        /// <summary>
        /// Messages arrive in the order OutTo visits elements and their faults.
        /// </summary>
        public readonly List<string> Errors = new List<string>();
        public string DeviceName = string.Empty;
        /// <summary>
        /// The same name is returned for every ID, so every fault shows one device.
        /// </summary>
        public string GetDisplayDeviceName(PropertyValueId propertyValueID) { return DeviceName; }
        public void OutputOneError(string errorMessage) { Errors.Add(errorMessage); }
    }

    // A method validator as the family's validators are written: read settings through
    // PropertyValueList, report each fault on its setting, hand back ValidationResults.
    private class OvenLimitValidator : IMethodValidator
    {
        public ValidationResults Validate(List<IPropertyValueInternal> propertyValueList, bool isManual)
        {
            var element = new ValidationResultElement("OvenLimit");
            var values = new PropertyValueList(propertyValueList);
            double temperature;
            string error;
            // A failed read still yields a fault. " {0}" is appended so OutTo puts the setting's
            // path after the read error.
            if (!values.TryGetPrimitiveValue(Id("Temperature"), out temperature, out error))
                element.Add(Id("Temperature"), error + " {0}");
            else if (temperature > 450)
                element.Add(Id("Temperature"), string.Format("[{0}] must not exceed 450 (is {1})", "{0}", temperature));
            return new ValidationResults(new List<ValidationResultElement> { element });
        }

        public ValidationResults ValidateXML(string methodXML)
        {
            // An empty list counts as OK, as the empty-results test below shows.
            return new ValidationResults(new List<ValidationResultElement>());
        }
    }

    [Fact]
    public void MethodValidation_ReportsFaultySettingUnderItsDisplayedName()
    {
        IMethodValidator validator = new OvenLimitValidator();
        var display = new Display { DeviceName = "Column Oven" };

        ValidationResults ok = validator.Validate(new List<IPropertyValueInternal> { new PropertyValue<double>(Id("Temperature"), 300.0) }, false);
        ValidationResults bad = validator.Validate(new List<IPropertyValueInternal> { new PropertyValue<double>(Id("Temperature"), 500.0) }, false);
        // The passing result has no faults, so only the failing one writes a message.
        ok.OutTo(display);
        bad.OutTo(display);

        Assert.True(ok.IsOK());
        Assert.False(bad.IsOK());
        // Device, parent and key are joined by dots in place of the placeholder.
        Assert.Equal(new[] { "[Column Oven.Nominal.Temperature] must not exceed 450 (is 500)" }, display.Errors);
    }

    [Fact]
    public void TryGetPrimitiveValue_MissingWrongTypeFirstMatchAndWidening()
    {
        // Temperature appears twice so the test can show that the first match wins.
        var values = new PropertyValueList(new List<IPropertyValueInternal>
        {
            new PropertyValue<double>(Id("Temperature"), 120.0),
            new PropertyValue<double>(Id("Temperature"), 999.0),
            new PropertyValue<string>(Id("Mode"), "Split"),
            new PropertyValue<int>(Id("Count"), 3),
        });
        double number;
        string error;

        // A setting that is not there: false with no message (kept apart from a read failure).
        Assert.False(values.TryGetPrimitiveValue(Id("Pressure"), out number, out error));
        // On a miss the out value falls back to its default of zero.
        Assert.Equal(0.0, number);
        Assert.Equal(string.Empty, error);

        // Same key on another device or parent is another setting.
        Assert.False(values.TryGetPrimitiveValue(Id("Temperature", device: "Inj"), out number, out error));
        Assert.False(values.TryGetPrimitiveValue(Id("Temperature", parent: ""), out number, out error));

        // Only the first entry with the ID counts.
        Assert.True(values.TryGetPrimitiveValue(Id("Temperature"), out number, out error));
        Assert.Equal(120.0, number);
        Assert.Equal(string.Empty, error);

        // A value that is not of the requested type fails with the internal-error message.
        Assert.False(values.TryGetPrimitiveValue(Id("Mode"), out number, out error));
        Assert.NotEmpty(error);

        // Numbers come back as double, so an int setting reads as double but not as int.
        Assert.True(values.TryGetPrimitiveValue(Id("Count"), out number, out error));
        Assert.Equal(3.0, number);
        int count;
        // Asking for int fails even for a value stored as PropertyValue<int>.
        Assert.False(values.TryGetPrimitiveValue(Id("Count"), out count, out error));
        Assert.NotEmpty(error);
    }

    [Fact]
    public void ValidationResults_OkOnlyWithoutErrors_AndKeepTheirOwnCopy()
    {
        var failed = new ValidationResultElement("A");
        failed.Add(Id("Temperature"), "{0} bad");
        var elements = new List<ValidationResultElement> { new ValidationResultElement("B") };

        var results = new ValidationResults(elements);
        // This list is changed after it was handed over. The result built above stays OK because
        // it keeps its own copy.
        elements.Add(failed);

        Assert.True(new ValidationResults(new List<ValidationResultElement>()).IsOK());
        Assert.True(results.IsOK());
        Assert.False(new ValidationResults(elements).IsOK());
        Assert.False(failed.IsOK());
    }

    [Fact]
    public void OutTo_LeavesOutEmptyPrefixes_AndWrapsUnformattedMessages()
    {
        var element = new ValidationResultElement("X");
        // The parent is empty, and so is the display's device name. Both are left out, so the text
        // starts "StopTime" with no leading dot.
        element.Add(Id("StopTime", parent: ""), "{0} is too late");
        element.Add(Id("Temperature"), "Set {0} lower");
        // The message is not used as a format, so OutTo wraps it with the path instead of filling
        // a placeholder.
        element.AddNoFormat(Id("Flow", parent: "Carrier"), "Instrument rejected the value");
        var display = new Display();

        // The element with no faults adds nothing, so three messages are written in total.
        new ValidationResults(new List<ValidationResultElement> { element, new ValidationResultElement("OK") }).OutTo(display);

        Assert.Equal(3, display.Errors.Count);
        Assert.Equal("StopTime is too late", display.Errors[0]);
        Assert.Equal("Set Nominal.Temperature lower", display.Errors[1]);
        Assert.Contains("Carrier.Flow", display.Errors[2]);
        Assert.Contains("Instrument rejected the value", display.Errors[2]);
        Assert.DoesNotContain("{", display.Errors[2]);
    }
}
