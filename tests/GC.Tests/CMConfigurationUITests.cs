/*
 * Drives the configuration plug-in's dialog, wizard and pages through WinForms. The constructor
 * writes a package definition naming this class's GcConfigIF, GcConfigUI and GcAutoConfigUI by
 * assembly path and class name, plus PackageInfo files beside both UCCreator assemblies, all under
 * a fresh key. Tests build configuration XML with SystemXml, GcDevice and Signal, parse it through
 * DDKConfiguration's non-public constructor, and wrap it in a ConfigurationPlugIn.
 * ShowConfigurationDialog blocks in a modal loop, so OnDialog arms timers that run the test's
 * clicks on the shown dialog and keep any failure in _dialogError for a rethrow afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test and calls Dispose after it, so every test gets its own
/// key and files.
/// </summary>
public class CMConfigurationUITests : IDisposable
{
    // The dialog timers of this test: stopped when it ends, so that none acts on a later test's forms.
    private readonly List<Timer> _timers = new List<Timer>();
    // ---- the module the package definition names: config interface, config UI and auto-configuration UI ----

    // Two chromatogram traces, Signal1 in pA and Signal2 in uV.
    public class GcConfigIF : IUCConfigIFBase, IUCConfigIFChromTrace
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Set by SetConfigSettings and read by GetConfigOptions, so options asked for before any
        /// settings throw a null reference.
        /// </summary>
        private XElement _settings;

        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Model>GC-Default</Model><Column>None</Column></Config>"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo(); }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// For "&lt;Config&gt;&lt;Model&gt;GC2030-M&lt;/Model&gt;…&lt;/Config&gt;" the module ID
        /// becomes "GC2030-M".
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("M") { ModuleID = (string)_settings.Element("Model") }; }
        public int GetTotalNumberOfChromTraces() { return 2; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            // Trace 1 gives FID and every other number gives TCD; the signal ID is "Signal" plus
            // the number, for example "Signal2".
            info = new UCChromTraceInfo { TraceName = n == 1 ? "FID" : "TCD", YAxisTitle = n == 1 ? "pA" : "uV", SignalID = "Signal" + n };
        }
    }

    // The module's configuration page: one text box for the column; an empty column is invalid.
    public class GcConfigUI : UserControl, IUCUIConfigModifyState
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event DirtyEventHandler DirtyEvent;
        public readonly TextBox Column = new TextBox { Name = "Column" };
        private XElement _settings;

        public GcConfigUI() { Controls.Add(Column); }
        /// <summary>
        /// Must run before GetConfigSettings, which writes into the element kept here.
        /// </summary>
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); Column.Text = (string)_settings.Element("Column"); }
        /// <summary>
        /// Only the Column value is replaced, so Model and any other element survive; for example
        /// the result is
        /// "&lt;Config&gt;&lt;Model&gt;GC2030-M&lt;/Model&gt;&lt;Column&gt;DB-WAX&lt;/Column&gt;&lt;/Config&gt;"
        /// on one line.
        /// </summary>
        public void GetConfigSettings(out string xml) { _settings.SetElementValue("Column", Column.Text); xml = _settings.ToString(SaveOptions.DisableFormatting); }
        /// <summary>
        /// The modules-page test empties the box to check that the frame then refuses OK.
        /// </summary>
        public bool ValidateConfigSettings() { return Column.Text.Length > 0; }
        public void ShowHelp() { }
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { }
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = null; }
        public bool IsDirty() { return false; }
        /// <summary>
        /// The read-only state is passed straight to the column box.
        /// </summary>
        public void SetReadOnlyMode(bool readOnly) { Column.ReadOnly = readOnly; }
    }

    // The wizard's auto-configuration input: the instrument's serial number, which must be given.
    public class GcAutoConfigUI : UserControl, IUCUIAutoConfig
    {
        public readonly TextBox Serial = new TextBox { Name = "Serial" };

        public GcAutoConfigUI() { Controls.Add(Serial); }
        /// <summary>
        /// Serial "C123" gives
        /// &lt;AutoConfigInfo&gt;&lt;SerialNo&gt;C123&lt;/SerialNo&gt;&lt;/AutoConfigInfo&gt;, and
        /// the wizard test later looks for "C123" in the command sent to the driver.
        /// </summary>
        public void GetAutoConfigInfo(out string xml) { xml = new XElement("AutoConfigInfo", new XElement("SerialNo", Serial.Text)).ToString(); }
        /// <summary>
        /// The wizard test clicks Next with an empty box to check that it stays on the first page.
        /// </summary>
        public bool ValidateAutoConfigInfo() { return Serial.Text.Length > 0; }
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = null; }
        public void ShowHelp() { }
    }

    // The host's channel to the driver: records each command and answers with Reply.
    private class Driver : ISendReceiveService
    {
        public readonly List<XElement> Sent = new List<XElement>();
        /// <summary>
        /// By default there is no answer (null); tests that expect one replace Reply.
        /// </summary>
        public Func<XElement, string> Reply = command => null;
        public string SendReceive(string input)
        {
            // Each command is parsed, so Sent holds elements the tests can query, and a command
            // that is not XML throws here.
            var command = XElement.Parse(input);
            Sent.Add(command);
            return Reply(command);
        }
    }

    /// <summary>
    /// Every file the constructor writes, removed again in Dispose.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// "T033_" plus the 32 hex digits of a new Guid, so package files of different test instances
    /// never share a name.
    /// </summary>
    private readonly string _key = "T033_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Only the first failure is kept; later ones are dropped by the ?? checks.
    /// </summary>
    private Exception _dialogError;

    private static string Component(string element, Type type)
    {
        // For GcConfigUI this gives a ClassName of "CMConfigurationUITests+GcConfigUI", the
        // nested-type form of FullName, and the absolute path of the test assembly.
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + type.FullName + "</ClassName></" + element + ">";
    }

    // Installs the package (one GC module and the auto-configuration UI) under a fresh key.
    public CMConfigurationUITests()
    {
        string definition = Path.Combine(Path.GetTempPath(), _key + "_Definition.xml");
        // ID GC, AutoConfigID AC_GC and RoleID GCRole are the values that GcDevice's ModuleID and
        // UnitID and the wizard's reply entry refer to.
        File.WriteAllText(definition, "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><AutoConfigID>AC_GC</AutoConfigID><NameResource>GC2030</NameResource><RoleID>GCRole</RoleID>" +
            Component("ConfigUI", typeof(GcConfigUI)) + Component("ConfigIF", typeof(GcConfigIF)) + "</ModuleCategory>" +
            "<AutoConfig><ID>AC</ID>" + Component("AutoConfigUI", typeof(GcAutoConfigUI)) + "</AutoConfig></PackageDefinition>");
        _files.Add(definition);
        // If both UCCreator assemblies share a folder, both passes write the same path and it is
        // listed twice, so Dispose works on distinct paths.
        foreach (Type beside in new[] { typeof(UCCreator), typeof(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator) })
        {
            string info = Path.Combine(Path.GetDirectoryName(beside.Assembly.Location), _key + "_PackageInfo.xml");
            // The PackageInfo names the definition by file name and gives the temporary folder as
            // its Path.
            File.WriteAllText(info, "<PackageInfo><PackageDefinition>" + Path.GetFileName(definition) + "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
            _files.Add(info);
        }
    }

    public void Dispose()
    {
        // Disposing stops any timer still armed, so it cannot act on the next test's forms.
        foreach (Timer one in _timers)
            one.Dispose();
        foreach (string path in _files.Distinct())
            File.Delete(path);
    }

    // ---- the data system's configuration XML ----

    private static XElement Signal(string id, string name, string unit, string factor)
    {
        // One enabled chromatogram signal on trace 1 of module GC, with minutes on the X axis.
        return new XElement("Signal", new XElement("SignalID", id), new XElement("ModuleID", "GC"), new XElement("TraceNum", 1),
            new XElement("Type", "Chromatogram"), new XElement("Enabled", "true"), new XElement("Name", name), new XElement("Factor", factor),
            new XElement("Unit", unit), new XElement("XUnit", "min"));
    }

    private static XElement GcDevice(string cbmConfig, params XElement[] signals)
    {
        // The CBMConfiguration string is stored as element text, so it is escaped; the
        // modules-page test parses it twice to read it back.
        return new XElement("Device", new XAttribute("name", "GC2030"), new XElement("Parameter", new XAttribute("name", "Device Name"), "GC_1"),
            new XElement("Enabled", "true"), new XElement("ModuleID", "GC"), new XElement("UnitID", "GCRole"), new XElement("DeviceOrder", 1),
            new XElement("ModelName", "GC2030-M"), new XElement("CBMConfiguration", cbmConfig), new XElement("Signals", signals));
    }

    private string SystemXml(bool isDefault, bool simulation, params XElement[] devices)
    {
        // bool.ToString gives "True" or "False", the forms that the tests compare the written
        // entries with.
        return new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", _key), new XElement("IsSimulationMode", simulation.ToString()),
            new XElement("DeviceName", "GC_1"), new XElement("IsDefault", isDefault.ToString()), new XElement("ConnectionInfo", "S-100"),
            new XElement("ConnectionType", "TCPIP"), new XElement("DeviceList", devices))).ToString();
    }

    private string ConfiguredXml()
    {
        // The FID factor 1 and the TCD factor 2.5 show in the grid as "1.000" and "2.50".
        return SystemXml(false, false, GcDevice("<Config><Model>GC2030-M</Model><Column>Rtx-5</Column></Config>",
            Signal("FID", "FID", "pA", "1"), Signal("TCD", "TCD", "uV", "2.5")));
    }

    // The configuration as the driver's configuration service holds it. DDKConfiguration's public
    // constructor reads DefaultConfiguration.xml, which another test class writes and deletes, so the
    // configuration is made the way its TryCreateChanged makes one.
    private IConfiguration Parse(string xml)
    {
        // The factory gets the same key that the package files and the PackageKey element use.
        var factory = new DeviceSettingsFactory(_key, new ConverterSignalSettings(), new NullRackSettingsFactory());
        // GetConstructor returns null if no non-public (IDeviceSettingsFactory, string, string)
        // constructor exists, and the Invoke below then fails.
        var ctor = typeof(DDKConfiguration).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
            new[] { typeof(IDeviceSettingsFactory), typeof(string), typeof(string) }, null);
        var config = (DDKConfiguration)ctor.Invoke(new object[] { factory, "GC2030", xml });
        // An XML the configuration rejects fails here, before any dialog opens.
        Assert.True(config.IsValid());
        return config;
    }

    // The plug-in as the GC-2030 configuration service makes it.
    private ConfigurationPlugIn PlugIn(IConfiguration config)
    {
        // This title is what the dialog test expects as the dialog's text.
        var factory = new DefaultConfigViewFactory(config, "GC-2030 Configuration", new ConverterSignalSettings(), new NullRackSettingsFactory(),
            new DefaultConfigControlFactory(), new DefaultConfigModuleImage());
        return new ConfigurationPlugIn(factory, new DefaultReportCreator(), config);
    }

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Searches all nested controls; Single throws unless exactly one control has the name.
        return (T)root.Controls.Find(name, true).Single();
    }

    private static T FindType<T>(Control root) where T : Control
    {
        // Depth-first in child order; returns the first match or null. It finds the package's user
        // controls, which have no fixed name.
        foreach (Control c in root.Controls)
        {
            if (c is T) return (T)c;
            T inner = FindType<T>(c);
            if (inner != null) return inner;
        }
        return null;
    }

    // Runs the action on the dialog of type F once the next modal loop shows it; an assertion that
    // fails inside is kept and the dialog aborted, and dialogs still open after 60 s are aborted.
    private void OnDialog<F>(Action<F> action) where F : Form
    {
        // The 50 ms timer polls for the dialog, and the 60 s guard ends dialogs that stay open.
        var timer = new Timer { Interval = 50 };
        var guard = new Timer { Interval = 60000 };
        _timers.Add(timer);
        _timers.Add(guard);
        timer.Tick += delegate
        {
            // Visible skips forms of type F that are created but not yet shown.
            F dialog = Application.OpenForms.OfType<F>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            // Stopped before the action, because clicks inside it may open nested modal loops that
            // keep pumping ticks and would otherwise run the action again.
            timer.Stop();
            try { action(dialog); }
            catch (Exception ex) { _dialogError = _dialogError ?? ex; dialog.DialogResult = DialogResult.Abort; }
        };
        guard.Tick += delegate
        {
            guard.Stop();
            // Any modal form the dialog opened in turn is closed first.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
                open.DialogResult = DialogResult.Abort;
            // A timeout is recorded only if no assertion failed earlier.
            _dialogError = _dialogError ?? new TimeoutException(typeof(F).Name + " stayed open");
        };
        // Started before the modal call, which does not return until the dialog closes.
        timer.Start();
        guard.Start();
    }

    // The host shows the configuration dialog over its own window.
    private bool ShowDialog<F>(ConfigurationPlugIn plugIn, ISendReceiveService driver, Action<F> action) where F : Form
    {
        using (var host = new Form())
        {
            // The host window must exist and be shown, because its handle is passed to the plug-in
            // as the owner.
            host.Show();
            OnDialog(action);
            bool accepted = plugIn.ShowConfigurationDialog((int)host.Handle, driver);
            if (_dialogError != null)
                throw new Exception("in the dialog", _dialogError);
            return accepted;
        }
    }

    // Types a value into a grid cell as the user does and leaves the cell; false when the cell refused it.
    private static bool Edit(DataGridView grid, int row, int col, string text)
    {
        grid.CurrentCell = grid.Rows[row].Cells[col];
        // Begins the edit with the text selected, then replaces the editor's text.
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        // Marks the cell dirty so the grid commits and validates the value when the cell is left.
        grid.NotifyCurrentCellDirty(true);
        grid.CurrentCell = grid.Rows[row].Cells[0];
        // Moving to column 0 triggers validation; a refused value keeps the cell in edit mode and
        // current, so the result is false. For example, "tcd" in row 0 stays open because TCD
        // already exists.
        return !grid.IsCurrentCellInEditMode && grid.CurrentCell.ColumnIndex == 0;
    }

    private static XElement DriverEntry(string configurationXml)
    {
        // The written values live in the Driver element of the plug-in's configuration.
        return XElement.Parse(configurationXml).Element("Driver");
    }

    // ---- Jobs ----

    [Fact]
    public void ConfigurationDialog_ShowsTheInstrumentConfiguration_AndWritesPageEditsBack()
    {
        var plugIn = PlugIn(Parse(ConfiguredXml()));
        var driver = new Driver();

        bool accepted = ShowDialog<ConfigDialogView>(plugIn, driver, dialog =>
        {
            Assert.Equal("GC-2030 Configuration", dialog.Text);
            var tabs = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            // The third tab's text is "Signals", but its key is "Signal", which is the key used to
            // select it below.
            Assert.Equal(new[] { "General", "Modules", "Signals" }, tabs.Tabs.Where(t => t.Visible).Select(t => t.Text));
            Assert.Equal("General", tabs.SelectedTab.Key);

            // General: the instrument's name and connection; demo mode is fixed outside the wizard.
            var name = Find<TextBox>(dialog, "_txDevcieName");
            Assert.Equal("GC_1", name.Text);
            // ConnectionType TCPIP is shown as this label text.
            Assert.Equal("LAN/WLAN (TCP/IP)", Find<Label>(dialog, "_lbConnectionSettings").Text);
            Assert.Equal("S-100", Find<TextBox>(dialog, "_txConnectionSettings").Text);
            Assert.False(Find<CheckBox>(dialog, "_chkDemoMode").Enabled);
            // The new name must appear in the configuration after OK.
            name.Text = "GC_Front";

            // Modules: one row per device, by model name.
            tabs.Tabs["Modules"].Selected = true;
            var modules = Find<UltraGrid>(dialog, "_ultraModuleGrid");
            Assert.Equal("GC2030-M", Assert.Single(modules.Rows.Cast<UltraGridRow>()).GetCellValue("DeviceName"));

            // Signals: every signal of every device, editable in place.
            tabs.Tabs["Signal"].Selected = true;
            var grid = Find<DataGridView>(dialog, "_grid");
            // Cells are device name, enabled, signal name, unit and factor, with factors 1 and 2.5
            // shown as "1.000" and "2.50".
            Assert.Equal(new[] { "GC_1|True|FID|pA|1.000", "GC_1|True|TCD|uV|2.50" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))));
            Assert.True(Edit(grid, 0, 2, "FID_Front"));

            // OK accepts the dialog and applies the pending page edits.
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
        });

        Assert.True(accepted);
        var written = DriverEntry(plugIn.Configuration);
        Assert.Equal("GC_Front", (string)written.Element("DeviceName"));
        Assert.Equal(new[] { "FID_Front", "TCD" }, written.Descendants("Signal").Select(s => (string)s.Element("Name")));
        // Editing an existing configuration sends no command to the driver.
        Assert.Empty(driver.Sent);
    }

    [Fact]
    public void NewConfigurationWizard_AutoConfiguresTheInstrumentThroughTheDriver_AndFinishesWithItsModules()
    {
        // The default configuration without devices, for which the test expects the wizard.
        var plugIn = PlugIn(Parse(SystemXml(true, false)));
        var driver = new Driver();
        // The driver answers as its auto-configuration does: the connection and each module found.
        driver.Reply = command => new AutoConfigResponse("USB", "1", new List<AutoConfigResponseEntry>
        {
            new AutoConfigResponseEntry("AC_GC", "<Config><Model>GC2030-AF</Model><Column>DB-1</Column><SerialNo>C123</SerialNo></Config>", false),
        }).ToXML();

        bool accepted = ShowDialog<ConfigWizardView>(plugIn, driver, wizard =>
        {
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            Assert.False(Find<UltraButton>(wizard, "ultraButton_Back").Enabled);
            Assert.True(Find<CheckBox>(wizard, "_chkDemoMode").Enabled);
            var auto = FindType<GcAutoConfigUI>(wizard);

            // The package's auto-configuration input must be filled before the wizard moves on.
            next.PerformClick();
            Assert.Empty(driver.Sent);
            Assert.Equal("General", Find<UltraTabControl>(wizard, "ultraTabControl_Pages").SelectedTab.Key);

            auto.Serial.Text = "C123";
            Find<TextBox>(wizard, "_txDevcieName").Text = "GC_New";
            // Now the wizard sends the AutoConfig command, and the modules page lists the model
            // named in the reply's Config.
            next.PerformClick();
            var modules = Find<UltraGrid>(wizard, "_ultraModuleGrid");
            Assert.Equal("GC2030-AF", Assert.Single(modules.Rows.Cast<UltraGridRow>()).GetCellValue("DeviceName"));
            next.PerformClick();
            // Found signals are named after the module and numbered.
            Assert.Equal(new[] { "GC2030_1", "GC2030_2" },
                Find<DataGridView>(wizard, "_grid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            // On the last page Next turns into Finish; the ampersand marks its mnemonic.
            Assert.Equal("&Finish", next.Text);
            next.PerformClick();
        });

        Assert.True(accepted);
        var command = Assert.Single(driver.Sent);
        Assert.Equal("AutoConfig", (string)command.Element("Command").Attribute("id"));
        Assert.Contains("C123", command.ToString());
        var written = DriverEntry(plugIn.Configuration);
        // Name typed, no simulation, USB from the reply, "C123" as the connection info, and no
        // longer the default configuration.
        Assert.Equal(new[] { "GC_New", "False", "USB", "C123", "False" },
            new[] { "DeviceName", "IsSimulationMode", "ConnectionType", "ConnectionInfo", "IsDefault" }.Select(n => (string)written.Element(n)));
        var device = Assert.Single(written.Element("DeviceList").Elements("Device"));
        Assert.Equal("GC2030-AF", (string)device.Element("ModelName"));
        Assert.False(plugIn.IsDefault);
    }

    // ---- what the pages check ----

    [Fact]
    public void ConfigurationDialog_KeepsAnInvalidDeviceName_FromLeavingThePage_AndCancelLeavesTheConfiguration()
    {
        var plugIn = PlugIn(Parse(ConfiguredXml()));
        string before = plugIn.Configuration;

        bool accepted = ShowDialog<ConfigDialogView>(plugIn, new Driver(), dialog =>
        {
            var tabs = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            // "1GC" starts with a digit, so the page refuses to be left.
            Find<TextBox>(dialog, "_txDevcieName").Text = "1GC";
            tabs.Tabs["Signal"].Selected = true;
            Assert.Equal("General", tabs.SelectedTab.Key);
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
            // The invalid name also blocks OK, so the dialog stays open.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Find<UltraButton>(dialog, "ultraButton_Cancel").PerformClick();
        });

        Assert.False(accepted);
        // Cancel leaves the configuration string unchanged.
        Assert.Equal(before, plugIn.Configuration);
    }

    [Fact]
    public void Wizard_FailedAutoConfiguration_WarnsAndStays_WhileDemoModeGoesOnWithoutTheInstrument()
    {
        var plugIn = PlugIn(Parse(SystemXml(true, false)));
        var driver = new Driver();
        // Every command is answered with a failed auto-configuration.
        driver.Reply = command => AutoConfigResponse.CreateFailedresponse("No instrument answered").ToXML();
        string warning = null;

        bool accepted = ShowDialog<ConfigWizardView>(plugIn, driver, wizard =>
        {
            var tabs = Find<UltraTabControl>(wizard, "ultraTabControl_Pages");
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            FindType<GcAutoConfigUI>(wizard).Serial.Text = "C999";

            // The warning box is modal too: read and close it from the next tick.
            var timer = new Timer { Interval = 50 };
            // This tick runs inside the warning box's modal loop; closing the box lets
            // PerformClick return so the assertions after it can run.
            timer.Tick += delegate
            {
                // The box is the visible modal form other than the wizard.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != wizard && f.Visible && f.Modal);
                if (box == null) return;
                timer.Stop();
                warning = box.Text;
                box.Close();
            };
            timer.Start();
            next.PerformClick();
            Assert.Equal("Auto Configuration", warning);
            Assert.Equal("General", tabs.SelectedTab.Key);

            // In demo mode no instrument is asked and the wizard goes on.
            Find<CheckBox>(wizard, "_chkDemoMode").Checked = true;
            next.PerformClick();
            // Still only the one failed command: demo mode asks the instrument nothing.
            Assert.Single(driver.Sent);
            next.PerformClick();
            // The second click moves from the modules page to signals and the third finishes the
            // wizard.
            next.PerformClick();
        });

        Assert.True(accepted);
        var written = DriverEntry(plugIn.Configuration);
        Assert.Equal("True", (string)written.Element("IsSimulationMode"));
        // Demo mode finishes without any device.
        Assert.Empty(written.Element("DeviceList").Elements());
        Assert.Equal("Simulation Mode", plugIn.ConnectInfo);
    }

    [Fact]
    public void SignalsPage_AcceptsOnlyValidCells_AndStoresThemAsTheRulesFormatThem()
    {
        var config = Parse(ConfiguredXml());
        using (var form = new Form())
        {
            // False gives an editable page; the next test shows that true makes the grid
            // read-only.
            var page = new SignalsConfigPage(false) { DDKConfiguration = config };
            form.Controls.Add(page);
            form.Show();
            // Initialized after the configuration is set and the form is shown, so the grid is
            // filled from config.
            page.Initialize();
            var grid = Find<DataGridView>(page, "_grid");

            // A name may not repeat another signal's, in any case; the refused edit stays open with its message.
            Assert.False(Edit(grid, 0, 2, "tcd"));
            Assert.NotEqual(string.Empty, grid.Rows[0].ErrorText);
            // CancelEdit drops the refused text, so the next move leaves the cell, and the stored
            // name stays "FID".
            grid.CancelEdit();
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Assert.Equal("FID", config.DeviceSettingsList[0].SignalSettingsList[0].Name);

            // A factor is rounded to the digits of its range; a blank unit is stored empty.
            Assert.True(Edit(grid, 1, 4, "2.345"));
            Assert.True(Edit(grid, 1, 3, "   "));
            // 10000.1 exceeds the 1000 limit and is refused; the edit is then cancelled.
            Assert.False(Edit(grid, 0, 4, "10000.1"));
            grid.CancelEdit();
            Assert.Equal("2.35", grid.Rows[1].Cells[4].Value);
            var tcd = XElement.Parse(config.ToXMLString()).Descendants("Signal").Last();
            // The grid writes into the configuration at once: the factor is "2.35" and the blank
            // unit is stored as an empty Unit.
            Assert.Equal(new[] { "2.35", "" }, new[] { (string)tcd.Element("Factor"), (string)tcd.Element("Unit") });
            Assert.True(page.ValidatePage());
        }
    }

    [Fact]
    public void SignalsPage_ValidatePage_FlagsSignalsTheConfigurationBroughtIn_AndAReadOnlyPageTakesNoEdits()
    {
        var config = Parse(SystemXml(false, false, GcDevice("<Config><Model>M</Model><Column>C</Column></Config>",
            Signal("FID", "Sig", "pA", "1"), Signal("TCD", "SIG", "uV", "1"))));
        using (var form = new Form())
        {
            var page = new SignalsConfigPage(false) { DDKConfiguration = config };
            var shown = new SignalsConfigPage(true) { DDKConfiguration = config };
            form.Controls.Add(page);
            form.Controls.Add(shown);
            form.Show();
            page.Initialize();
            shown.Initialize();

            // ValidatePage fails, and the asserts below expect every row to carry error text.
            Assert.False(page.ValidatePage());
            Assert.All(Find<DataGridView>(page, "_grid").Rows.Cast<DataGridViewRow>(), r => Assert.NotEqual(string.Empty, r.ErrorText));
            Assert.True(Find<DataGridView>(shown, "_grid").ReadOnly);
        }
    }

    [Fact]
    public void ModulesPage_Properties_OpensTheModulesConfigUI_AndOnlyAValidOKWritesItBack()
    {
        var config = Parse(ConfiguredXml());
        using (var form = new Form())
        {
            var page = new ConfigModuleList(config, new DefaultConfigModuleImage());
            form.Controls.Add(page);
            form.Show();
            var grid = Find<UltraGrid>(page, "_ultraModuleGrid");
            // Activates the one module row, so Properties works on it.
            grid.Rows[0].Activate();

            // Armed before the click, because PerformClick blocks in the frame's modal loop.
            OnDialog<ConfigUIFrame>(frame =>
            {
                Assert.Equal("GC2030-M", frame.Text);
                var ui = FindType<GcConfigUI>(frame);
                // The config UI received the device's CBMConfiguration, with Column "Rtx-5".
                Assert.Equal("Rtx-5", ui.Column.Text);
                var ok = Find<UltraButton>(frame, "_ultraOKButton");
                ui.Column.Text = "";
                ok.PerformClick();
                // An empty column fails ValidateConfigSettings, so the frame stays open and
                // ConfigXml stays empty.
                Assert.Equal(DialogResult.None, frame.DialogResult);
                Assert.Equal(string.Empty, frame.ConfigXml);
                ui.Column.Text = "DB-WAX";
                ok.PerformClick();
            });
            Find<UltraButton>(page, "_ultraPropertyButton").PerformClick();
            // The error kept inside the frame is rethrown here, since no ShowDialog call wraps
            // this one.
            if (_dialogError != null)
                throw new Exception("in the dialog", _dialogError);

            // CBMConfiguration holds its XML as text, so the value is parsed a second time.
            var cbm = XElement.Parse((string)XElement.Parse(config.ToXMLString()).Descendants("CBMConfiguration").Single());
            Assert.Equal("DB-WAX", (string)cbm.Element("Column"));
        }
    }

    [Theory]
    [InlineData("GC_1%", true, 0)]
    [InlineData("", false, 1)]
    [InlineData("ABCDEFGHIJKLMNOPQRSTUVWXY", false, 1)]
    [InlineData("1GC", false, 1)]
    [InlineData("GC-1", false, 1)]
    [InlineData("9G-", false, 2)]
    public void DeviceNames_StartWithALetter_UseOnlyLettersDigitsUnderscorePercent_AndAreAtMost24Long(string name, bool valid, int messages)
    {
        string message;
        Assert.Equal(valid, ValidationTools.ValidateDeviceName(name, out message));
        // Messages are counted by splitting on '\n'. "9G-" gets two messages, one for the leading
        // digit and one for the hyphen, and the 25-letter name breaks the 24-character limit.
        Assert.Equal(messages, message.Length == 0 ? 0 : message.Split('\n').Length);
    }

    [Fact]
    public void SignalNames_FollowTheDeviceNameRules_ExceptTheFixedSpectrumName_AndMayNotRepeatInAnyCase()
    {
        string message;
        var others = new List<string> { "FID", "3DFIELD" };
        Assert.True(ValidationTools.ValidateSignalsName("TCD", others, out message));
        Assert.False(ValidationTools.ValidateSignalsName("fid", others, out message));
        Assert.NotEqual(string.Empty, message);
        // "3DFIELD" starts with a digit, yet it is allowed while no other signal uses it; "3D" is
        // refused.
        Assert.True(ValidationTools.ValidateSignalsName("3DFIELD", new List<string> { "FID" }, out message));
        Assert.False(ValidationTools.ValidateSignalsName("3DFIELD", others, out message));
        Assert.False(ValidationTools.ValidateSignalsName("3D", others, out message));
    }

    [Theory]
    [InlineData("12345678901234567890123", true, "12345678901234567890123")]
    [InlineData("123456789012345678901234", false, "123456789012345678901234")]
    [InlineData("  ", true, "")]
    public void SignalUnits_AreAtMost23Long_AndABlankUnitIsEmpty(string unit, bool valid, string stored)
    {
        string message;
        object newValue;
        Assert.Equal(valid, ValidationTools.ValidateSignalsUnit(unit, out message, out newValue));
        // Refused units come back unchanged; a blank unit becomes "".
        Assert.Equal(stored, newValue);
    }

    [Theory]
    [InlineData("0.001", true, "0.001")]
    [InlineData("0.0005", false, null)]
    [InlineData("1", true, "1.000")]
    [InlineData("5.555", true, "5.56")]
    [InlineData("99.95", true, "100.0")]
    [InlineData("1000", true, "1000")]
    [InlineData("1000.1", false, null)]
    [InlineData("x", false, null)]
    public void SignalFactors_LieIn0001To1000_AndAreRoundedToTheDigitsOfTheirRange(string factor, bool valid, string stored)
    {
        string message;
        object newValue;
        Assert.Equal(valid, ValidationTools.ValidateSignalsFactor(factor, out message, out newValue));
        Assert.Equal(valid, message.Length == 0);
        // A refused factor leaves the input as newValue with a non-empty message. Accepted
        // examples: "5.555" becomes "5.56" and "99.95" becomes "100.0".
        Assert.Equal(valid ? stored : factor, newValue);
    }

    [Fact]
    public void PlugIn_IgnoresAConfigurationItCannotRead_AndReportsTheConnectionOrDemoMode()
    {
        var plugIn = PlugIn(Parse(ConfiguredXml()));
        string before = plugIn.Configuration;

        plugIn.Configuration = "<Configuration />";
        // A configuration without a Driver entry is ignored, and the previous one stays.
        Assert.Equal(before, plugIn.Configuration);
        Assert.Equal("S-100", plugIn.ConnectInfo);
        // The report is expected to equal the configuration string itself.
        Assert.Equal(before, plugIn.ConfigurationReport);

        plugIn.Configuration = SystemXml(false, true);
        // In simulation the connection info reads "Simulation Mode" instead of "S-100".
        Assert.Equal("Simulation Mode", plugIn.ConnectInfo);
    }
}
