/*
 * Tests for the sampler configuration object, which should hold its values through an XML round
 * trip, validate candidate XML against its rules, exchange values with a demo-mode controller, and
 * report injector, module and resource data to the GC. Two helpers do the shared work. One
 * rewrites a single element of serialized XML to make a bad candidate. The other lists the IDs of
 * the rule groups that failed. Tests that open a controller connect first, then send or read, and
 * always dispose it in a finally block.
 */
using System.Linq;
using System.Xml;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCKeyValueMetaData;
using Xunit;

// The HS-10 configuration (part 118): its XML, its rules, and its exchange with the sampler through
// the HS-10 controller (119) in demo mode.
[Collection("GC NLog configuration")]
public class GCDriverHS10ConfigTests
{
    /// <summary>
    /// Parses the XML, overwrites the text of the one descendant with this name and reserializes
    /// it. Single throws if the element is missing or appears more than once, so a renamed element
    /// fails the test loudly.
    /// </summary>
    private static string WithElement(string xml, string element, string value)
    {
        var root = System.Xml.Linq.XElement.Parse(xml);
        root.Descendants(element).Single().Value = value;
        return root.ToString();
    }

    /// <summary>
    /// The cast assumes the top result is a collection of per-group results. It yields the IDs of
    /// failing members in their order, so tests can assert exactly which group broke.
    /// </summary>
    private static string[] FailedIDs(IValidationResult result)
    {
        return ((IValidationResultCollection)result).GetMemberResults().Where(one => !one.GetResult()).Select(one => one.ID).ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsWrittenAsXmlAndReadBack()
    {
        // Every value set here differs from its default, so a field lost in serialization shows up
        // as a failed assert below.
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(3.0);
        config.LineNo.UpdateByIntValue(2);
        config.VialPressurizeAPC.Update(HS10APCPort.Apc5);
        config.BatchConfig.GCReady.UpdateByBoolValue(false);
        config.SystemCheck.NeedleTimes.UpdateByIntValue(1234);

        string xml = config.GetXmlValue();
        var read = new HS10ConfigData();
        read.UpdateByXML(xml);

        Assert.True(read.IsAcceptable(xml));
        Assert.Equal(3.0, read.SampleLoop.GetDoubleValue());
        Assert.Equal(2, read.LineNo.GetIntValue());
        Assert.Equal(HS10APCPort.Apc5, read.VialPressurizeAPC.GetEnumValue<HS10APCPort>());
        Assert.False(read.BatchConfig.GCReady.GetBoolValue());
        Assert.Equal(1234, read.SystemCheck.NeedleTimes.GetIntValue());
        // Comparing the reserialized text shows that writing the same values always produces
        // identical XML.
        Assert.Equal(xml, read.GetXmlValue());
    }

    [Fact]
    public void ConfigurationRulesAreValidated()
    {
        var config = new HS10ConfigData();
        // A loop volume of 25.5 is expected to break the SampleLoop rule. Every other element
        // keeps its default value.
        string xml = WithElement(config.GetXmlValue(), "SampleLoop", "25.5");

        // The candidate is resolved from XML and validated apart from the object. The next assert
        // therefore still sees the object's own default values, which pass.
        IValidationResult result = config.Validate(config.GetXMLResolved(xml));

        Assert.True(config.Validate().GetResult());
        Assert.False(result.GetResult());
        Assert.Equal(new[] { "SampleLoop" }, FailedIDs(result));
    }

    [Fact]
    public void ConfigurationTalksToTheHS10InDemoMode()
    {
        var autoConfig = new HS10AutoConfigInfo();
        autoConfig.SerialNo.UpdateByStringValue("HS10-DEMO");
        autoConfig.DemomodeConfig.IsDemoMode.UpdateByBoolValue(true);
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(3.0);
        config.SystemCheck.SwitchingValveTimes.UpdateByIntValue(100);
        config.SystemCheck.NeedleTimes.UpdateByIntValue(200);
        config.SystemCheck.LoopUnitTimes.UpdateByIntValue(300);
        var ctrl = new HS10Ctrl();
        try
        {
            // The serial number and the demo settings are passed at connect time, and the serial
            // number is later read back from the controller.
            Assert.True(ctrl.Connect(autoConfig.SerialNo.GetStringValue(), autoConfig.DemomodeConfig.CreateDataToSend()));
            // This value is set on the controller side, so reading ROMVer below shows it comes
            // from the sampler and not from the configuration.
            ctrl.SetInstProperty(InstPropertyID.RomVersion, "1.10");     // the sampler's own value

            config.SendByHS10Ctrl(ctrl);
            var read = new HS10ConfigData();
            read.UpdateByHS10Ctrl(ctrl);
            ctrl.StartSystemCheck(new Calvetix.GCDriver.HS10Definitions.HS10SystemCheckSettings());
            HS10SystemCheckResult counters;
            ctrl.GetSystemCheckResult(out counters);

            Assert.Equal("HS10-DEMO", read.SerialNo.GetStringValue());
            Assert.Equal("1.10", read.ROMVer.GetStringValue());
            Assert.Equal(3.0, read.SampleLoop.GetDoubleValue());
            Assert.True(read.IsDemoMode.GetBoolValue());
            Assert.True(read.CreateDemoConfigData().IsDemoMode);
            Assert.Equal(new uint[] { 100, 200, 300 }, new[] { counters.V1CountThreshold, counters.NeedleCountThreshold, counters.LoopCountThreshold });
        }
        finally
        {
            // The demo connection is released even when an assert above throws.
            ctrl.Dispose();
        }
    }

    [Fact]
    public void ConfigurationTellsTheGCItsInjectorAndPorts()
    {
        var config = new HS10ConfigData();
        config.LineNo.UpdateByIntValue(2);
        config.SampleLoop.UpdateByDoubleValue(3.0);
        config.VialPressurizeAPC.Update(HS10APCPort.Apc5);

        GCInjectorInfo injector = config.GetInjectorInfo().Single();
        GCModuleInfo module = config.GetModulesInfo().Single();
        string error;

        Assert.Equal(2, config.GetLineNo());
        Assert.Equal(EExtAPCPort.APC5, config.GetVialAPC());
        Assert.Equal(EGCModuleLine.Line2, injector.Line);
        Assert.Equal("CalvetixHS10_Line2", injector.InjectorTypeID);
        // Vial positions run from 1 to 20 and default to 1. That is why "20" passes and "21" fails
        // the volume check below.
        Assert.Equal(new[] { 1, 20, 1 }, new[] { injector.Position.MinPosition, injector.Position.MaxPosition, injector.Position.DefaultPosition });
        Assert.Equal(3.0, injector.Volume.MaxVolume);
        Assert.Equal(EGCModuleLine.Line2, module.Line);
        Assert.True(config.CreateVolumeInfo("CalvetixHS10_Line2").Validate(3.0, "20", out error));
        Assert.False(config.CreateVolumeInfo("CalvetixHS10_Line2").Validate(3.0, "21", out error));
    }

    // ---- rules, branches and error paths ----

    [Fact]
    public void UnreadableXmlResolvesToTheDefaultAndOnlyTheOwnRootIsAccepted()
    {
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(3.0);

        // The XML is truncated, so resolving falls back to the default. The update then resets
        // SampleLoop from 3.0 to 1.0 instead of throwing.
        config.Update(config.GetXMLResolved("<HS10Config><SampleLoop>"));

        Assert.Equal(1.0, config.SampleLoop.GetDoubleValue());
        // Well-formed XML with a different root is refused with false.
        Assert.False(config.IsAcceptable("<HS20Config/>"));
        // Malformed XML is not answered with false; the parse error escapes to the caller.
        Assert.Throws<XmlException>(() => config.IsAcceptable("<HS10Config>"));
    }

    [Fact]
    public void GCReadyExtendTimeIsCheckedOnlyWhileGCReadyIsChecked()
    {
        var config = new HS10ConfigData();
        // An extend time of 61 breaks the rule while GCReady is at its default (checked). The
        // failure is reported under the batch group ID, not under the element's own name.
        string xml = WithElement(config.GetXmlValue(), "HS10BatchConfig_GCReadyExtendTime", "61");

        IValidationResult whileChecked = config.Validate(config.GetXMLResolved(xml));
        // With GCReady unchecked, the same candidate XML passes, because the extend-time rule is
        // skipped.
        config.BatchConfig.GCReady.UpdateByBoolValue(false);
        IValidationResult whileUnchecked = config.Validate(config.GetXMLResolved(xml));

        Assert.Equal(new[] { "HS10BatchConfig" }, FailedIDs(whileChecked));
        Assert.True(whileUnchecked.GetResult());
    }

    [Fact]
    public void AWrongTypedAnswerFromTheSamplerLeavesTheValue()
    {
        var ctrl = new HS10Ctrl();
        try
        {
            Assert.True(ctrl.Connect("HS10-DEMO", new HS10DemoConfigData(true)));
            ctrl.SetInstProperty(InstPropertyID.RomVersion, "1.10");
            // LoopVolume is answered as the string "3". Reading leaves SampleLoop at its default
            // of 1.0 but still picks up the serial number, so one bad answer does not stop the
            // rest of the read.
            ctrl.SetInstProperty(InstPropertyID.LoopVolume, "3");
            var read = new HS10ConfigData();

            read.UpdateByHS10Ctrl(ctrl);

            Assert.Equal(1.0, read.SampleLoop.GetDoubleValue());
            Assert.Equal("HS10-DEMO", read.SerialNo.GetStringValue());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void ASamplerNotInUseReportsNoLineInjectorOrModule()
    {
        var config = new HS10ConfigData();
        // When the sampler is marked unused, the line number is 0 and no injector, module or
        // injection location is reported.
        config.UsingHS.UpdateByBoolValue(false);

        Assert.Equal(0, config.GetLineNo());
        Assert.Empty(config.GetInjectorInfo());
        Assert.Empty(config.GetModulesInfo());
        Assert.Empty(config.CreateInjInfo().InjectLocation);
    }

    [Fact]
    public void OnlyAnInjectorOnALineAboveTheConfiguredOneIsFreeOfTheTray()
    {
        var config = new HS10ConfigData();
        string error;

        // The Line2 injector accepts any volume and vial here. The Line1 injector is bound by the
        // tray and loop limits and rejects both vial 21 and a 7.0 volume.
        Assert.True(config.CreateVolumeInfo("CalvetixHS10_Line2").Validate(7.0, "99", out error));
        Assert.True(config.CreateVialInfo("CalvetixHS10_Line2").Validate("21", out error));
        Assert.False(config.CreateVialInfo("CalvetixHS10_Line1").Validate("21", out error));
        Assert.False(config.CreateVolumeInfo("CalvetixHS10_Line1").Validate(7.0, "1", out error));
    }

    [Fact]
    public void AConfigurationWhoseDefaultIsCurrentResetsToItsOwnValues()
    {
        // With these constructor arguments GetDefault returns the current values, so the reset
        // below keeps 3.0. The plain instance falls back to 1.0.
        var current = new HS10ConfigData(true, false, true);
        current.SampleLoop.UpdateByDoubleValue(3.0);
        var plain = new HS10ConfigData();
        plain.SampleLoop.UpdateByDoubleValue(3.0);

        current.Update(current.GetDefault());
        plain.Update(plain.GetDefault());

        Assert.Equal(3.0, current.SampleLoop.GetDoubleValue());
        Assert.Equal(1.0, plain.SampleLoop.GetDoubleValue());
    }

    [Fact]
    public void ChoicesShowPortsAndPressureUnitsByTheirNames()
    {
        var config = new HS10ConfigData();

        // Each choice is listed by its display name. Ports start with None and run from APC1 to
        // APC18.
        string[] ports = config.VialPressurizeAPC.GetNamedValues().Select(one => one.GetDisplayValue()).ToArray();
        string[] units = config.PressureUnit.GetNamedValues().Select(one => one.GetDisplayValue()).ToArray();
        string[] modes = config.BatchConfig.AnalysisMode.GetNamedValues().Select(one => one.GetDisplayValue()).ToArray();

        Assert.Equal(new[] { "None", "APC1", "APC2" }, ports.Take(3));
        Assert.Equal("APC18", ports.Last());
        Assert.Equal(new[] { "kPa", "bar", "psi" }, units);
        Assert.Equal(new[] { "Constant", "MHE" }, modes);
    }

    [Fact]
    public void InjectorResourcesCarryTheConfiguredLoopVolume()
    {
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(25.4);
        Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue loop;

        // The injector resource carries the configured loop volume as a double property. The
        // lookup's return value is ignored, so a missing property fails on the cast below.
        config.GetResources(HS10ConfigData.IDENTIFER_INJ).GetResourceProperty("LoopVolume", out loop);

        Assert.Equal(25.4, ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)loop).Value);
        // An identifier the configuration does not serve returns null rather than an empty
        // resource set.
        Assert.Null(config.GetResources("method"));
    }
}
