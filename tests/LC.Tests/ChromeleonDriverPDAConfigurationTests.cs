/*
 * Tests a PDA configuration plug-in through the calls a host makes: creating a new configuration,
 * taking and giving back configuration XML, running its dialog or wizard, and building its report.
 * The constructor writes a package definition next to the test assembly and registers it as
 * package "PDA", so the plug-in loads the nested PdaConfigModule as the component's ConfigIF and
 * PdaConfigPanel as its ConfigUI. Dialog tests go through RunDialog, which shows the dialog
 * modally, acts on it from a WinForms timer tick and reads the panel through the static
 * PdaConfigPanel.Last. Every setup step records an undo action, and Dispose replays them in
 * reverse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA;
using Calvetix.ChromeleonDriver.PDA.Configuration;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The PDA family's configuration plug-in (025, DriverID Calvetix.PDA) as the host calls it: a new
/// configuration from the installed package, a configuration XML taken and given back, the dialog
/// (wizard the first time) with the General page and the module's own config panel, and the report.
/// The PDA module (197) is absent: a test module in this assembly stands in, registered as package "PDA".
/// </summary>
[Collection("LC NLog configuration")]
public class ChromeleonDriverPDAConfigurationTests : IDisposable
{
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    /// <summary>
    /// The definition file is written into this folder, and the folder is registered as the
    /// package's Path value.
    /// </summary>
    private static readonly string Folder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);
    /// <summary>
    /// Cleanup actions are appended as each setup step succeeds, so a failure partway through
    /// undoes only what was already done.
    /// </summary>
    private readonly List<Action> _undo = new List<Action>();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a freshly written definition
    /// and registration.
    /// </summary>
    public ChromeleonDriverPDAConfigurationTests()
    {
        string definition = Path.Combine(Folder, "T025_PDA_PackageDefinition.xml");
        // An absolute assembly path resolves whatever the package folder is, as the rooted case in
        // the infrastructure tests shows.
        string asm = "<AssemblyName>" + typeof(PdaConfigModule).Assembly.Location + "</AssemblyName>";
        // The definition has one component, ID PDA with unit DET, and only ConfigIF and ConfigUI
        // entries.
        File.WriteAllText(definition, "<PackageDefinition><Name>PDA</Name><Component><ID>PDA</ID><Name>PDA detector</Name><UnitID>DET</UnitID>" +
            "<ConfigIF>" + asm + "<ClassName>" + typeof(PdaConfigModule).FullName + "</ClassName></ConfigIF>" +
            "<ConfigUI>" + asm + "<ClassName>" + typeof(PdaConfigPanel).FullName + "</ClassName></ConfigUI></Component></PackageDefinition>");
        // This undo is added before Register's undo, so after the reversal in Dispose the registry
        // is restored first and the file is deleted last.
        _undo.Add(() => File.Delete(definition));
        Register("PDA", Folder, Path.GetFileName(definition));
        // Cleared so a panel left over from an earlier test can't be read; the dialog sets it
        // again when it constructs its panel.
        PdaConfigPanel.Last = null;
    }

    public void Dispose()
    {
        // List.Reverse works in place; Dispose runs once per test instance, so the list is
        // reversed only once.
        _undo.Reverse();
        _undo.ForEach(undo => undo());
    }

    /// <summary>
    /// Replaces any existing entry for the key with Path and PackageDefinition values, and records
    /// an undo that restores the entry's previous values.
    /// </summary>
    private void Register(string key, string path, string definition)
    {
        // Stays null when the key doesn't exist yet, and then the undo only deletes the key.
        Dictionary<string, object> old = null;
        using (RegistryKey existing = Registry.LocalMachine.OpenSubKey(Packages + key))
            if (existing != null)
                old = existing.GetValueNames().ToDictionary(n => n, n => existing.GetValue(n));
        // With false as the second argument, DeleteSubKeyTree doesn't throw when the key is
        // absent, so the first install on a machine also works.
        Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
        {
            reg.SetValue("Path", path);
            reg.SetValue("PackageDefinition", definition);
        }
        // The entry is deleted first, so values added by the test don't survive. Only the earlier
        // top-level values are written back.
        _undo.Add(() =>
        {
            Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
            if (old != null)
                using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
                    foreach (var value in old) reg.SetValue(value.Key, value.Value);
        });
    }

    // ---- the PDA module as the plug-in meets it ----

    public class Trace : IUCChromTraceInfo, IUCUVSpectrumTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// One class implements all three trace info interfaces, so both the chromatogram and the
        /// spectrum queries can return it. Each property is a plain auto-property.
        /// </summary>
        public bool WantMultiChannnel { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public int Type { get; set; }
        public string XAxisTitle { get; set; }
        public double XAxisMult { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
        public int SignalIndex { get; set; }
        public string SignalID { get; set; }
        public string DeviceShortName { get; set; }
        public string DetectorPositionID { get; set; }
    }

    /// <summary>
    /// Default module settings the plug-in asks the module for. Config builds test configurations
    /// by replacing the address literal in this string.
    /// </summary>
    private const string DefaultModuleConfig = "<Config><ConnectionInfo><Address>192.168.200.99</Address></ConnectionInfo>" +
        "<DetectorName></DetectorName><ModelName>SPD-M40</ModelName><IsStandAlone>false</IsStandAlone></Config>";

    // Config side: address and model from the config XML; two chromatograms, the reference and the 3D spectrum; a report.
    public class PdaConfigModule : IUCConfigIFFormatConfigSettingsXML, IUCConfigIFChromTrace, IUCConfigIFUVSpectrumTrace
    {
        /// <summary>
        /// Trace numbers start at 1, so GetChromTraceInfo(3) reads index 2 and gives SignalID
        /// "Reference".
        /// </summary>
        private static readonly string[] Chromatograms = { "Signal1", "Signal2", "Reference" };
        /// <summary>
        /// Set only by SetConfigSettings. The connection, options and report members all
        /// dereference it, so they need a prior SetConfigSettings call.
        /// </summary>
        private XElement _settings;
        /// <summary>
        /// The event accessors are empty, so subscriptions are dropped and the module never raises
        /// these events.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public void GetDefaultConfigSettings(out string xml) { xml = DefaultModuleConfig; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = (string)_settings.Element("ConnectionInfo").Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// ModelName is given as ModuleID, with the tab label "Detector".
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions { ModuleID = (string)_settings.Element("ModelName"), TabLabel = "Detector" }; }
        /// <summary>
        /// Three chromatograms and one spectrum trace add up to the four signals the
        /// new-configuration test expects.
        /// </summary>
        public int GetTotalNumberOfChromTraces() { return Chromatograms.Length; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info) { info = new Trace { TraceName = "Ch" + n, YAxisTitle = "mAU", SignalID = Chromatograms[n - 1] }; }
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        public void GetUVSpectrumTraceInfo(int n, out IUCUVSpectrumTraceInfo info) { info = new Trace { TraceName = "3D", YAxisTitle = "mAU", XAxisTitle = "nm", SignalID = "Spectrum" }; }
        public string FormatConfigSettingsXML()
        {
            var report = ReportHelper.CreateReportType("PDA", "PDA");
            var general = ReportHelper.CreateSectionType("General", "General");
            general.Parameter = new[] { ReportHelper.CreateParmeterType("Address", "Address", (string)_settings.Element("ConnectionInfo").Element("Address")) };
            var lamp = ReportHelper.CreateSectionType("Lamp", "Lamp");
            lamp.Parameter = new[] { ReportHelper.CreateParmeterType("Model", "Model", (string)_settings.Element("ModelName")) };
            report.Section = new[] { general, lamp };
            var writer = new StringWriter();
            new XmlSerializer(typeof(ReportType)).Serialize(writer, report);
            return writer.ToString();
        }
    }

    // Config UI side: the panel shows the address in a text box; the test raises its direct control and request events.
    public class PdaConfigPanel : UserControl, IUCUIConfigControl, IUCUIConfigModifyState
    {
        /// <summary>
        /// The most recently constructed panel. Tests reach the panel inside the running dialog
        /// only through this field.
        /// </summary>
        public static PdaConfigPanel Last;
        public readonly TextBox Address = new TextBox { Name = "PdaAddress" };
        /// <summary>
        /// Records the last value passed to SetReadOnlyMode. The wizard test reads it after turning
        /// simulation on.
        /// </summary>
        public bool ReadOnly;
        /// <summary>
        /// Holds whatever ReturnedRequestResponse last received, so a test can compare it with the
        /// driver's reply.
        /// </summary>
        public string Response;
        private XElement _settings;
        public PdaConfigPanel() { Controls.Add(Address); Last = this; }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        /// <summary>
        /// These two events are real. Direct and Request invoke them without a null check, so they
        /// throw unless the plug-in has subscribed.
        /// </summary>
        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;
        public event DirtyEventHandler DirtyEvent { add { } remove { } }
        /// <summary>
        /// Keeps the whole XML and shows only the address in the text box.
        /// </summary>
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); Address.Text = (string)_settings.Element("ConnectionInfo").Element("Address"); }
        public void GetConfigSettings(out string xml) { _settings.Element("ConnectionInfo").SetElementValue("Address", Address.Text); xml = _settings.ToString(); }
        /// <summary>
        /// An empty address fails validation, and no other field is checked.
        /// </summary>
        public bool ValidateConfigSettings() { return Address.Text.Length > 0; }
        public void ShowHelp() { }
        public void SetConnectionInfo(IUCConnectionInfo info) { }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = Address.Text }; }
        public void ReturnedRequestResponse(string xml) { Response = xml; }
        public bool IsDirty() { return false; }
        public void SetReadOnlyMode(bool readOnly) { ReadOnly = readOnly; }
        /// <summary>
        /// Round-trips through GetConfigSettings, so the result reflects both what the plug-in set
        /// and any later edit in the text box.
        /// </summary>
        public XElement Settings { get { string xml; GetConfigSettings(out xml); return XElement.Parse(xml); } }
        public void Direct(string xml) { DirectControl(xml); }
        public void Request(string xml) { RequestResponse(xml); }
    }

    // The driver's side of the exchange: records what the config dialog sends and answers it.
    public class Driver : IDriverSendReceive
    {
        /// <summary>
        /// Inputs are kept in arrival order. Each reply carries the running count, so the second
        /// message is answered with "&lt;Reply&gt;2&lt;/Reply&gt;".
        /// </summary>
        public readonly List<string> Received = new List<string>();
        public void OnSendReceive(IDDK cmDDK, string input, out string output) { Received.Add(input); output = "<Reply>" + Received.Count + "</Reply>"; }
    }

    private static string Config(string deviceName, bool simulation, string address, string extra = "")
    {
        var settings = new DDKConfig().DeviceSettings;
        settings.DeviceName = deviceName;
        // An empty address here gives a module config without an address, which the wizard test
        // relies on.
        settings.CBMConfiguration = DefaultModuleConfig.Replace("192.168.200.99", address);
        return new XElement("Configuration", new XElement("Driver",
            new XElement("PackageKey", "PDA"), new XElement("IsSimulationMode", simulation ? "true" : "false"),
            settings.ToXElement()), extra.Length > 0 ? XElement.Parse(extra) : null).ToString();
    }

    private static string Address(DeviceSettings settings)
    {
        return (string)XElement.Parse(settings.CBMConfiguration).Element("ConnectionInfo").Element("Address");
    }

    /// <summary>
    /// Searches all descendants. Single throws unless exactly one control has the name, so a
    /// renamed or duplicated control fails the test.
    /// </summary>
    private static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Calls the protected Control.OnClick through reflection, which raises Click on any control
    /// type. PerformClick exists only on Button.
    /// </summary>
    private static void Click(Control button)
    {
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(button, new object[] { EventArgs.Empty });
    }

    // Runs the plug-in's dialog as the host does; act runs once the dialog is up; a dialog left open is cancelled.
    private static bool RunDialog(ConfigurationPlugin plugin, Driver driver, Action<Form> act)
    {
        // An exception thrown inside the tick would surface in the message loop. It is kept here
        // and rethrown after ShowConfigurationDialog returns.
        Exception error = null;
        // A WinForms timer ticks on the UI thread's message loop, which keeps running inside the
        // modal dialog's loop, so ticks arrive while ShowConfigurationDialog blocks.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Until the modal form is visible, each tick returns and the timer tries again 50 ms
            // later.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
            if (form == null) return;
            // Stopped before act runs, so act runs only once even if it pumps messages.
            timer.Stop();
            try { act(form); }
            catch (Exception ex) { error = ex; }
            // Closes a dialog that act left open, so the blocking call returns and the test can't
            // hang.
            if (form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
        };
        timer.Start();
        // The exchange routes messages sent from the dialog to the test Driver's OnSendReceive.
        bool result = plugin.ShowConfigurationDialog(new DDKHost("Instrument1").CreateConfigDriverExchange(driver, null));
        timer.Dispose();
        if (error != null) throw new Exception("in the dialog", error);
        return result;
    }

    // ---- jobs ----

    [Fact]
    public void NewConfiguration_HoldsThePackagesPDADevice_ItsDefaultSettingsAndSignals()
    {
        // Reading Configuration from an untouched plug-in gives a new configuration built from the
        // registered package.
        var config = new DDKConfig(new ConfigurationPlugin().Configuration);

        Assert.Equal("PDA", config.PackageKey);
        DeviceSettings device = config.DeviceSettings;
        Assert.Equal("PDA", device.DeviceName);
        Assert.Equal("PDA", device.ModuleID);
        Assert.Equal("SPD-M40", device.ModelName);
        Assert.Equal("192.168.200.99", Address(device));
        Assert.Equal(new[] { "PDA_1", "PDA_2", "PDA_Reference", "PDA_Spectrum" }, device.SignalSettingsList.Select(s => s.Name));
    }

    [Fact]
    public void Configuration_TakenAndGivenBack_KeepsTheDeviceAndElementsItDoesNotModel()
    {
        var plugin = new ConfigurationPlugin();
        // The extra HostData element isn't part of the driver's model and must come back
        // unchanged.
        plugin.Configuration = Config("PDA_7", true, "10.0.0.5", "<HostData>kept</HostData>");

        XElement back = XElement.Parse(plugin.Configuration);
        Assert.Equal("kept", (string)back.Element("HostData"));
        Assert.Equal("true", (string)back.Element("Driver").Element("IsSimulationMode"));
        var device = new DDKConfig(back.ToString()).DeviceSettings;
        Assert.Equal("PDA_7", device.DeviceName);
        Assert.Equal("10.0.0.5", Address(device));
    }

    [Fact]
    public void Configuration_ThatCannotBeRead_IsGivenBackAsANewOne()
    {
        // One string is unterminated XML and the other lacks the Driver element; each must be
        // replaced by a new configuration.
        foreach (string xml in new[] { "<Configuration><Driver>", "<Configuration/>" })
        {
            var plugin = new ConfigurationPlugin();
            plugin.Configuration = xml;

            XElement back = XElement.Parse(plugin.Configuration);
            Assert.Equal("PDA", (string)back.Element("Driver").Element("PackageKey"));
        }
    }

    [Fact]
    public void Dialog_OpensOnTheConfiguration_AndEditsReachItOnOK()
    {
        var plugin = new ConfigurationPlugin();
        plugin.Configuration = Config("PDA_1", false, "10.0.0.5");
        string shownName = null, shownAddress = null;
        bool? wizard = null;

        bool ok = RunDialog(plugin, new Driver(), form =>
        {
            // Only the wizard has a Next button, so finding one tells wizard from dialog.
            wizard = form.Controls.Find("ultraButton_Next", true).Any();
            var name = Find<Control>(form, "editor_DeviceName");
            shownName = name.Text;
            shownAddress = PdaConfigPanel.Last.Address.Text;
            name.Text = "PDA_2";
            PdaConfigPanel.Last.Address.Text = "10.0.0.9";
            Click(Find<Control>(form, "ultraButton_OK"));
        });

        Assert.True(ok);
        Assert.False(wizard);
        Assert.Equal("PDA_1", shownName);
        Assert.Equal("10.0.0.5", shownAddress);
        var device = new DDKConfig(plugin.Configuration).DeviceSettings;
        Assert.Equal("PDA_2", device.DeviceName);
        Assert.Equal("10.0.0.9", Address(device));
        // After OK, ConnectInfo reports the address the panel edited.
        Assert.Equal("10.0.0.9", plugin.ConnectInfo);
    }

    [Fact]
    public void Report_ListsDeviceSimulationModuleSectionsAndSignals()
    {
        var plugin = new ConfigurationPlugin();
        plugin.Configuration = Config("PDA_3", false, "10.0.0.5");

        string report = plugin.ConfigurationReport;

        // Only the first ten non-empty lines are compared. Parameter lines end with a space, and
        // the default factor shows as 1.000.
        Assert.Equal(new[]
        {
            "\tDevice Name: PDA_3 ",
            "\tSimulation Mode: Off ",
            "\tPDA: Detector",
            "\t\tAddress: 10.0.0.5 ",
            "\t\tLamp",
            "\t\t\tModel: SPD-M40 ",
            "\tSignals",
            "\t\tPDA_1",
            "\t\t\tUnit: mAU",
            "\t\t\tFactor: 1.000",
        }, report.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Take(10));
        // The spectrum signal is listed after the chromatogram signals, beyond the ten lines
        // compared above.
        Assert.Contains("\t\tPDA_Spectrum", report);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void Dialog_CancelKeepsTheConfiguration_AndAnInvalidDeviceNameKeepsTheDialogOpen()
    {
        var plugin = new ConfigurationPlugin();
        string before = Config("PDA_1", false, "10.0.0.5");
        plugin.Configuration = before;
        bool stillOpen = false;

        bool ok = RunDialog(plugin, new Driver(), form =>
        {
            // The plug-in must reject this name, and the OK click must then leave the dialog open.
            Find<Control>(form, "editor_DeviceName").Text = "1bad name";
            Click(Find<Control>(form, "ultraButton_OK"));
            // Checked before Cancel is clicked, because Cancel closes the form.
            stillOpen = form.Visible && form.DialogResult == DialogResult.None;
            Click(Find<Control>(form, "ultraButton_Cancel"));
        });

        Assert.False(ok);
        Assert.True(stillOpen);
        // Cancel leaves the configuration as it was before the dialog.
        Assert.Equal("PDA_1", new DDKConfig(plugin.Configuration).DeviceSettings.DeviceName);
    }

    [Fact]
    public void FirstTime_WithoutAnAddress_TheWizardOpens_AndSimulationFillsDemoSettingsUntilUnchecked()
    {
        var plugin = new ConfigurationPlugin();
        // An empty address makes this a first-time setup, so the plug-in opens the wizard.
        plugin.Configuration = Config("PDA_1", false, "");
        XElement simulated = null, restored = null;
        bool readOnly = false;

        bool ok = RunDialog(plugin, new Driver(), form =>
        {
            Assert.True(form.Controls.Find("ultraButton_Next", true).Any());
            var simulation = Find<CheckBox>(form, "check_Simulation");
            Assert.True(simulation.Enabled);
            // Checking simulation gives the panel demo settings and read-only mode, and the state
            // is read before unchecking.
            simulation.Checked = true;
            simulated = PdaConfigPanel.Last.Settings;
            readOnly = PdaConfigPanel.Last.ReadOnly;
            // Unchecking gives settings without DemoMode, with IsStandAlone true and an empty
            // address. Checking again before finishing leaves simulation on.
            simulation.Checked = false;
            restored = PdaConfigPanel.Last.Settings;
            simulation.Checked = true;
            // Two Next clicks finish the wizard, which returns true as the Assert below expects.
            Click(Find<Control>(form, "ultraButton_Next"));
            Click(Find<Control>(form, "ultraButton_Next"));
        });

        Assert.True(ok);
        Assert.True(readOnly);
        Assert.Equal("true", (string)simulated.Element("DemoMode"));
        Assert.Equal("SPD-BELRARO", (string)simulated.Element("ModelName"));
        Assert.Equal("PDA_Simulation", (string)simulated.Element("DetectorName"));
        Assert.Equal("127.0.0.1", (string)simulated.Element("ConnectionInfo").Element("Address"));
        Assert.Null(restored.Element("DemoMode"));
        Assert.Equal("true", (string)restored.Element("IsStandAlone"));
        Assert.Equal("", (string)restored.Element("ConnectionInfo").Element("Address"));
        var config = new DDKConfig(plugin.Configuration);
        Assert.True(config.IsSimulationMode);
        Assert.Equal("SPD-BELRARO", config.DeviceSettings.ModelName);
        // In simulation, ConnectInfo shows "Simulation mode" instead of an address.
        Assert.Equal("Simulation mode", plugin.ConnectInfo);
        Assert.Contains("\tSimulation Mode: On ", plugin.ConfigurationReport);
    }

    [Fact]
    public void Dialog_Later_SimulationCannotBeSwitched()
    {
        var plugin = new ConfigurationPlugin();
        plugin.Configuration = Config("PDA_1", false, "10.0.0.5");
        bool enabled = true;

        // Once a configuration has an address, the dialog opens with the simulation box disabled.
        RunDialog(plugin, new Driver(), form => enabled = Find<CheckBox>(form, "check_Simulation").Enabled);

        Assert.False(enabled);
    }

    [Fact]
    public void PanelCommandsReachTheDriver_DirectControlAsRCCommand_RequestsWithThePanelSettingsAndTheReplyBack()
    {
        var plugin = new ConfigurationPlugin();
        plugin.Configuration = Config("PDA_1", false, "10.0.0.5");
        var driver = new Driver();
        string response = null;

        RunDialog(plugin, driver, form =>
        {
            // Edited before the request, so the request must carry the panel's current settings
            // rather than the loaded ones.
            PdaConfigPanel.Last.Address.Text = "10.0.0.8";
            PdaConfigPanel.Last.Direct("<LampOn/>");
            PdaConfigPanel.Last.Request("<GetSerial/>");
            response = PdaConfigPanel.Last.Response;
        });

        Assert.Equal(2, driver.Received.Count);
        var direct = new SendReceiveCommand();
        direct.SetCommandXml(driver.Received[0]);
        // A direct control message arrives as an RCCommand whose argument is the panel's XML
        // unchanged.
        Assert.Equal(SendReceiveCommandType.RCCommand, direct.Command);
        Assert.Equal("<LampOn/>", direct.Argument);
        var request = new SendReceiveCommand();
        request.SetCommandXml(driver.Received[1]);
        Assert.Equal(SendReceiveCommandType.RCRequest, request.Command);
        // A request's argument wraps the panel's request XML and its current ConfigXml.
        XElement body = XElement.Parse(request.Argument);
        Assert.Equal("<GetSerial/>", (string)body.Element("XmlRequest"));
        Assert.Equal("10.0.0.8", (string)XElement.Parse((string)body.Element("ConfigXml")).Element("ConnectionInfo").Element("Address"));
        // The reply to the second message went back to the panel through ReturnedRequestResponse.
        Assert.Equal("<Reply>2</Reply>", response);
    }

    [Fact]
    public void Dialog_WithoutAHostExchange_GivesFalse()
    {
        var plugin = new ConfigurationPlugin();
        plugin.Configuration = Config("PDA_1", false, "10.0.0.5");

        // Without a host exchange the plug-in returns false and shows no dialog.
        Assert.False(plugin.ShowConfigurationDialog(null));
    }

    /// <summary>
    /// The number of digits depends on the size of the factor. Going by these cases, 0.5 gives
    /// three decimals, 2.5 gives two, 50.25 gives one, and 250.6 is rounded to 251.
    /// </summary>
    [Theory]
    [InlineData(0.0005, "0.0005")]
    [InlineData(0.5, "0.500")]
    [InlineData(2.5, "2.50")]
    [InlineData(50.25, "50.3")]
    [InlineData(250.6, "251")]
    [InlineData(1500, "1500")]
    public void ReportFactor_HasTheDigitsOfItsRange(double factor, string shown)
    {
        var formatter = new PDATableFormatter();
        var signal = new DDKConfig().DeviceSettings.SignalSettingsList[0];
        signal.Factor = factor;

        // Formats the first report signal at level zero, and its Factor line appears three tabs
        // deep.
        string text = formatter.FormatTableType(0, formatter.CreateReportSignalList(new List<SignalSettings> { signal })[0]);

        Assert.Contains("\t\t\tFactor: " + shown + Environment.NewLine, text);
    }
}
