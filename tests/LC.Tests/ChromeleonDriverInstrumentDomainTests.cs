/*
 * Tests how one device's configuration is read from XML and written back. DeviceSettings.Parse
 * turns a Device element, with its Signals and Rack children, into settings, and ToXElement writes
 * them out again. A second parse of that output must produce the same XML. A device can also be
 * built in code from package signal objects through SignalSettings.ConvetToSignalSettings and the
 * constructor. The remaining tests fix the parsing rules: a required device-name parameter, known
 * signal types and numeric factors, a case-sensitive Enabled value, an empty list versus a null
 * one, the copy handed out through IDeviceSettings, and factor text that ignores the culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Xunit;

// PDA family (Calvetix.PDA): 024's DDKConfig reads <Driver><Device> through DeviceSettings.Parse and writes it back
// through ToXElement; 024's PDADeviceSettingsCreator builds the default device from the package's signals.
public class ChromeleonDriverInstrumentDomainTests
{
    // A package signal as the data helper (021) hands it over: the input the default configuration converts.
    class PackageSignal : ISpectrumSignalSettings
    {
        public string SignalID { get; set; }
        public int TraceNum { get; set; }
        public SignalType Type { get; set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
        public string XUnit { get; set; }
    }

    /// <summary>
    /// Builds one Signal element holding every child that Parse reads. Enabled is always "true" and
    /// Name is "PDA_" plus the trace number, so Signal("x", 2, ...) yields Name "PDA_2". The factor
    /// is passed as text so that a test can feed a value that is not a number.
    /// </summary>
    static XElement Signal(string id, int num, string type, string factor)
    {
        return new XElement("Signal", new XElement("SignalID", id), new XElement("TraceNum", num), new XElement("Type", type),
            new XElement("Enabled", "true"), new XElement("Name", "PDA_" + num), new XElement("Factor", factor),
            new XElement("Unit", "mAU"), new XElement("XUnit", "nm"));
    }

    /// <summary>
    /// The device name comes from a Parameter element whose name attribute is "Device Name", not
    /// from the Device element's own name attribute. Enabled is "false", DeviceOrder is "2", and
    /// CBMConfiguration holds XML as plain text. Extra children such as Signals or Rack go after
    /// the fixed ones.
    /// </summary>
    static XElement Device(params XElement[] extra)
    {
        var device = new XElement("Device", new XAttribute("name", "PDA"),
            new XElement("Parameter", new XAttribute("name", "Device Name"), "PDA1"),
            new XElement("PackageKey", "PDA"), new XElement("Enabled", "false"), new XElement("ModuleID", "120"),
            new XElement("UnitID", "U1"), new XElement("DeviceOrder", "2"), new XElement("ModelName", "SPD-M20A"),
            new XElement("CBMConfiguration", "<Config><Lamp>D2</Lamp></Config>"));
        device.Add(extra);
        return device;
    }

    [Fact]
    public void ConfigurationXmlIsParsedIntoDeviceAndSignalSettingsAndWrittenBack()
    {
        var driver = new XElement("Driver", new XElement("PackageKey", "PDA"), new XElement("IsSimulationMode", "true"),
            Device(new XElement("Signals", Signal("Signal1", 1, "Chromatogram", "1"), Signal("Spectrum", 2, "Spectrum", "0.5")),
                new XElement("Rack", new XElement("EnableAutoDetection", "false"), new XElement("HasRackChanger", "true"),
                    new XElement("MTPOrder", "RowMajor"),
                    new XElement("RackTypes", new XElement("RackType", new XAttribute("id", "MP_L"), "Plate_MTP96")))));

        // The expected values below show that TypeName comes from the Device element's name
        // attribute while DeviceName comes from the Parameter. DeviceOrder is parsed to the int 2,
        // and CBMConfiguration keeps its markup as one unparsed string.
        DeviceSettings device = DeviceSettings.Parse(driver.Element("Device"));

        Assert.Equal(new object[] { "PDA", "PDA1", "120", "U1", "PDA", "SPD-M20A", "<Config><Lamp>D2</Lamp></Config>", 2, false },
            new object[] { device.PackageKey, device.DeviceName, device.ModuleID, device.UnitID, device.TypeName, device.ModelName,
                device.CBMConfiguration, device.DeviceOrder, device.Enabled });
        // The factor is printed with the invariant culture, so 0.5 compares as "0.5" whatever the
        // thread culture is.
        Assert.Equal(new[] { "Signal1|1|Chromatogram|1", "Spectrum|2|Spectrum|0.5" },
            device.SignalSettingsList.Select(s => s.SignalID + "|" + s.TraceNum + "|" + s.Type + "|" + s.Factor.ToString(CultureInfo.InvariantCulture)));
        // The RackType id attribute "MP_L" becomes the RackPositionID key that selects the plate
        // name.
        Assert.Equal("Plate_MTP96", device.RackSetting.RackTypeMap[RackPositionID.MP_L]);
        Assert.Equal(MTPOrderType.RowMajor, device.RackSetting.MTPOrder);

        // the driver edits the device (name, CBM configuration) and stores it again: a later parse reads the same
        device.DeviceName = "PDA-Renamed";
        device.CBMConfiguration = "<Config><Lamp>W</Lamp></Config>";
        XElement written = device.ToXElement();
        DeviceSettings reread = DeviceSettings.Parse(written);
        Assert.Equal("PDA-Renamed", reread.DeviceName);
        Assert.Equal("<Config><Lamp>W</Lamp></Config>", reread.CBMConfiguration);
        // Comparing the text of both writes checks that Parse followed by ToXElement loses or
        // reorders nothing.
        Assert.Equal(written.ToString(), reread.ToXElement().ToString());
    }

    [Fact]
    public void DefaultConfigurationIsBuiltFromThePackageSignals()
    {
        var packageSignals = new List<ISignalSettings>
        {
            new PackageSignal { SignalID = "Signal1", TraceNum = 1, Type = SignalType.Chromatogram, Enabled = false, Name = "ch", Unit = "mAU", Factor = 0.001, XUnit = "nm" },
            new PackageSignal { SignalID = "Spectrum", TraceNum = 9, Type = SignalType.Spectrum, Enabled = true, Name = "sp", Unit = "mAU", Factor = 2, XUnit = "nm" },
        };
        // Each package signal is converted into a new SignalSettings. The expected strings below
        // show that the X unit survives only for the spectrum.
        List<SignalSettings> signals = packageSignals.Select(SignalSettings.ConvetToSignalSettings).ToList();

        // A null rack is passed here. Unlike a parsed device, a device built this way defaults to
        // Enabled true and DeviceOrder 1.
        var device = new DeviceSettings("PDA", "PDA", "120", "U1", "PDA", "SPD-M20A", "<Config/>", signals, null);

        Assert.True(device.Enabled);
        Assert.Equal(1, device.DeviceOrder);
        // only a spectrum signal carries its X axis unit over
        Assert.Equal(new[] { "Signal1|False|ch|0.001|", "Spectrum|True|sp|2|nm" },
            signals.Select(s => s.SignalID + "|" + s.Enabled + "|" + s.Name + "|" + s.Factor.ToString(CultureInfo.InvariantCulture) + "|" + s.XUnit));
        XElement written = device.ToXElement();
        // A null rack setting writes no Rack element, so a reparse also gives a null rack.
        Assert.Null(written.Element("Rack"));
        Assert.Equal(new[] { "Signal1", "Spectrum" }, written.Element("Signals").Elements("Signal").Select(s => s.Element("SignalID").Value));
        Assert.Equal(written.ToString(), DeviceSettings.Parse(written).ToXElement().ToString());
    }

    [Fact]
    public void DeviceXmlMustNameTheDeviceAndHoldKnownSignalTypes()
    {
        var unnamed = Device();
        unnamed.Elements("Parameter").Remove();
        // Without the "Device Name" parameter, Parse throws InvalidOperationException instead of
        // leaving the name empty.
        Assert.Throws<InvalidOperationException>(() => DeviceSettings.Parse(unnamed));

        // "Analog" is not a SignalType name, so the type parse throws ArgumentException. A factor
        // of "x" throws FormatException instead of defaulting.
        Assert.Throws<ArgumentException>(() => DeviceSettings.Parse(Device(new XElement("Signals", Signal("Signal1", 1, "Analog", "1")))));
        Assert.Throws<FormatException>(() => DeviceSettings.Parse(Device(new XElement("Signals", Signal("Signal1", 1, "Chromatogram", "x")))));

        // only the lower-case "true" enables
        var capital = Device();
        capital.Element("Enabled").Value = "True";
        Assert.False(DeviceSettings.Parse(capital).Enabled);
        capital.Element("Enabled").Value = "true";
        Assert.True(DeviceSettings.Parse(capital).Enabled);
    }

    [Fact]
    public void MissingSignalsParseAsAnEmptyListButANullListWritesNone()
    {
        // A device with no Signals element parses to an empty list. That list still writes an
        // empty Signals element, and a missing Rack element leaves RackSetting null.
        DeviceSettings parsed = DeviceSettings.Parse(Device());
        Assert.Empty(parsed.SignalSettingsList);
        Assert.NotNull(parsed.ToXElement().Element("Signals"));
        Assert.Null(parsed.RackSetting);

        // A null list given to the constructor stays null through the interface and writes no
        // Signals element at all.
        var noList = new DeviceSettings("PDA", "PDA", "120", "U1", "PDA", "M", "", null, null);
        Assert.Null(noList.ToXElement().Element("Signals"));
        Assert.Null(((IDeviceSettings)noList).SignalSettingsList);
    }

    [Fact]
    public void HostViewOfTheSignalsIsACopy()
    {
        DeviceSettings device = DeviceSettings.Parse(Device(new XElement("Signals", Signal("Signal1", 1, "Chromatogram", "1"))));
        // The interface returns a new list that holds the same signal objects.
        List<ISignalSettings> view = ((IDeviceSettings)device).SignalSettingsList;

        // Adding to the copy leaves the device's list at one entry. Renaming element 0 does show
        // through, because the objects are shared.
        view.Add(new SignalSettings(SignalType.Aux, "Aux", 3));
        view[0].Name = "shown";

        Assert.Single(device.SignalSettingsList);
        Assert.Equal("shown", device.SignalSettingsList[0].Name);
    }

    [Fact]
    public void SignalFactorIsReadAndWrittenInvariantUnderACommaCulture()
    {
        // The culture is saved and restored in finally so that later tests on this thread see the
        // original culture.
        CultureInfo saved = Thread.CurrentThread.CurrentCulture;
        try
        {
            // de-DE uses a comma as its decimal separator, so a parse or format based on the
            // current culture would misread "0.25".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            SignalSettings signal = SignalSettings.Parse(Signal("Signal1", 1, "Chromatogram", "0.25"));
            Assert.Equal(0.25, signal.Factor);
            Assert.Equal("0.25", signal.ToXElement().Element("Factor").Value);
            // Enabled is written as lower-case "true", the only spelling that Parse accepts as
            // enabled.
            Assert.Equal("true", signal.ToXElement().Element("Enabled").Value);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = saved;
        }
    }
}
