/*
 * Drives the GC2030 configuration views on real WinForms controls against a package that names
 * this file's own module classes. The constructor writes the package files, Config builds a
 * GCConfig bound to them through _key, and Launch opens the wizard or dialog via
 * ConfigViewSendReceive and ViewFactory over a shown host form. Because each view runs a modal
 * loop, OnDialog arms timers beforehand that perform the test's steps from inside that loop and
 * keep any failure in _dialogError for rethrowing after the form closes. Dispose stops the timers
 * and deletes the files; the last tests call the page model and ValidationTools directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// The GC configuration dialog pages (part 041) over a GC2030 instrument configuration (049's
// GCConfig), joined as the GC2030 configuration view factory (048) joins them. The tests find
// their modal forms among the open ones, so they run alone, after the parallel classes.
[CollectionDefinition("GC configuration forms", DisableParallelization = true)]
public class GCConfigurationFormsCollection { }

/// <summary>
/// xUnit creates a new instance for every test, so _key, the package files, _timers and
/// _dialogError belong to one test, and Dispose runs after each one.
/// </summary>
[Collection("GC configuration forms")]
public class GCConfigUITests : IDisposable
{
    // The dialog timers of this test: stopped when it ends, so that none acts on a later test's forms.
    private readonly List<Timer> _timers = new List<Timer>();
    // ---- the module the package definition names: config interface, config UI, auto-configuration UI ----

    public class GcConfigIF : IUCConfigIFBase, IUCConfigIFAutoCFGBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Starts as an empty Config element, so before any settings arrive GetConnectionInfo
        /// reports a null Address and GetConfigOptions a null ModuleID, because the explicit string
        /// conversion of a missing element yields null.
        /// </summary>
        private XElement _settings = new XElement("Config");

        /// <summary>
        /// The default settings carry a model and the column None but no Address.
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Model>GC-2030</Model><Column>None</Column></Config>"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        /// <summary>
        /// Auto-configuration settings replace the whole element just as SetConfigSettings does, so
        /// whatever the detection returns becomes the full module settings.
        /// </summary>
        public void SetAutoConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        /// <summary>
        /// DisableFormatting keeps the XML on one line with no added whitespace.
        /// </summary>
        public void GetConfigSettings(out string xml) { xml = _settings.ToString(SaveOptions.DisableFormatting); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Type = "TCPIP", Address = (string)_settings.Element("Address") }; }
        /// <summary>
        /// An empty array, not null: this module claims no key slots.
        /// </summary>
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("GC") { ModuleID = (string)_settings.Element("Model") }; }
    }

    // The module's settings page: one text box for the column; an empty column is invalid.
    public class GcConfigUI : UserControl, IUCUIConfigModifyState
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event DirtyEventHandler DirtyEvent;
        public readonly TextBox Column = new TextBox { Name = "Column" };
        private XElement _settings = new XElement("Config");

        public GcConfigUI() { Size = new Size(300, 120); Controls.Add(Column); }
        /// <summary>
        /// A missing Column element gives null, which the text box shows as an empty string.
        /// </summary>
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); Column.Text = (string)_settings.Element("Column"); }
        /// <summary>
        /// The text box is written back into the element before serializing, so an edit made in the
        /// box reaches the XML the caller stores; SetElementValue adds the Column element when it
        /// is absent.
        /// </summary>
        public void GetConfigSettings(out string xml) { _settings.SetElementValue("Column", Column.Text); xml = _settings.ToString(SaveOptions.DisableFormatting); }
        /// <summary>
        /// An empty column fails validation; the dialog tests rely on this to keep the Modules tab
        /// selected and to refuse OK.
        /// </summary>
        public bool ValidateConfigSettings() { return Column.Text.Length > 0; }
        public void ShowHelp() { }
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { }
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = null; }
        /// <summary>
        /// Always reports the page as clean.
        /// </summary>
        public bool IsDirty() { return false; }
        public void SetReadOnlyMode(bool readOnly) { Column.ReadOnly = readOnly; }
    }

    // The auto-configuration page: the serial number of the GC to look for; it must be filled.
    public class GcAutoConfigUI : UserControl, IUCUIAutoConfig
    {
        public readonly TextBox Serial = new TextBox { Name = "Serial" };
        public GcAutoConfigUI() { Size = new Size(300, 60); Controls.Add(Serial); }
        /// <summary>
        /// Produces an AutoConfigInfo element holding SerialNo; the wizard test later finds that
        /// SerialNo text inside the command the driver receives.
        /// </summary>
        public void GetAutoConfigInfo(out string xml) { xml = new XElement("AutoConfigInfo", new XElement("SerialNo", Serial.Text)).ToString(); }
        /// <summary>
        /// An empty serial fails validation, which keeps the wizard on the general page without
        /// asking the driver.
        /// </summary>
        public bool ValidateAutoConfigInfo() { return Serial.Text.Length > 0; }
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = null; }
        public void ShowHelp() { }
    }

    // The general page as 048's GCGeneralConfigPage builds it from 041's parts: the view model for
    // name and demo mode, the embedded auto-configuration UI for the instrument to look for.
    private sealed class GeneralPage : UserControl, IConfigPageAutoConfig
    {
        public readonly GeneralConfigPageViewModel Model;
        public readonly EmbeddedAutoConfigUI AutoConfig = new EmbeddedAutoConfigUI();

        public GeneralPage(IConfiguration config, bool isWizard, ISendReceiveService driver)
        {
            // The model is built first because the lines below read its IsSimulationMode.
            Model = new GeneralConfigPageViewModel(config, isWizard);
            Controls.Add(AutoConfig);
            // Initialize runs before SetSimulationMode, so the embedded control is already set up
            // for wizard or dialog mode when demo mode is applied.
            AutoConfig.Initialize(isWizard, driver, config);
            AutoConfig.SetSimulationMode(Model.IsSimulationMode);
            // Any property change pushes the model's demo mode to the embedded control again,
            // since e.PropertyName is not checked. A demo-mode switch made on the page, as the
            // wizard test does, therefore reaches the auto-configuration part at once.
            Model.PropertyChanged += (s, e) => AutoConfig.SetSimulationMode(Model.IsSimulationMode);
        }

        public string Caption { get { return Model.GetCaption(); } }
        public bool Skip { get; set; }
        /// <summary>
        /// The page is valid only when the device name has no error and the embedded
        /// auto-configuration control accepts its input.
        /// </summary>
        public bool ValidatePage() { return string.IsNullOrEmpty(Model.DeviceNameError) && AutoConfig.ValidateControl(); }
        /// <summary>
        /// Commit writes the device name and demo mode into the configuration, as the page-model
        /// test checks.
        /// </summary>
        public void UpdateGeneralSettings() { Model.Commit(); }
        public string GetAutoConfigInfoXML() { return AutoConfig.GetAutoConfigInfoXML(); }
    }

    private sealed class Images : IConfigModuleImages
    {
        /// <summary>
        /// Returns a fresh blank 32 by 28 bitmap for every module id.
        /// </summary>
        public Image GetModuleImage(string moduleID) { return new Bitmap(32, 28); }
    }

    // The view factory as 048's: a default configuration opens as a wizard whose general page
    // auto-configures on leaving; an existing one as a dialog that only applies the general settings.
    private sealed class ViewFactory : IConfigViewFactory<GCConfig>
    {
        public Form Create(GCConfig config, ISendReceiveService driver, Dictionary<int, string> map)
        {
            // IsDefault decides the view: true opens the wizard, false the dialog.
            bool isWizard = config.IsDefault;
            // The cast on the first branch gives the conditional one type, the shared interface,
            // since the two view classes differ.
            IConfigViewPageEditable view = isWizard ? (IConfigViewPageEditable)new ConfigWizardView() : new ConfigDialogView();
            var general = new GeneralPage(config, isWizard, driver);
            // Only the step out of the general page differs: the wizard runs
            // PerformAutoConfigAction with the driver, and the dialog runs
            // GeneralSettingsUpdateAction. Both enter through NothingPageTransitionAction.
            view.AddPage(general, "General", new NothingPageTransitionAction(),
                isWizard ? (IPageTransitionAction)new PerformAutoConfigAction(general, driver, config) : new GeneralSettingsUpdateAction(general));
            var modules = new SingleCombinedModuleConfig(config);
            // Entering the modules page refreshes its UI from the configuration, and leaving it
            // runs UCConfigPageDeviceLeaveAction.
            view.AddPage(modules, "Modules", new UpdateConfigUIAction(modules), new UCConfigPageDeviceLeaveAction(modules));
            var list = new ConfigModuleList(config, new Images());
            view.AddPage(list, "Devices", new UpdateConfigUIAction(list), new NothingPageTransitionAction());
            // Both views open on the page added under the key General.
            view.SetStartPage("General");
            view.SetHelpService(null);
            // Only the dialog gets a fixed caption; the wizard test expects the wizard's title to
            // read General instead.
            if (!isWizard)
                view.SetCaption("GC2030 Configuration");
            // The configuration is handed over only after all pages are added.
            view.SetConfiguration(config);
            // The as cast yields null for a view that is not a Form.
            return view as Form;
        }
    }

    // The driver side of the configuration exchange: records the commands and answers them.
    private sealed class Driver : ISendReceiveService
    {
        /// <summary>
        /// Every command is recorded before it is answered, so tests can count exchanges, including
        /// ones whose reply reports a failure.
        /// </summary>
        public readonly List<string> Sent = new List<string>();
        /// <summary>
        /// Left unset by tests that expect no exchange; a call then throws NullReferenceException
        /// from SendReceive.
        /// </summary>
        public Func<string, string> Reply;
        public string SendReceive(string input) { Sent.Add(input); return Reply(input); }
    }

    // ---- the package and the instrument configuration ----

    private readonly string _key = "C41" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Every written file is recorded here for Dispose to delete.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Holds the first failure from a dialog step or a timeout; the ?? operators keep the earliest
    /// one.
    /// </summary>
    private Exception _dialogError;

    private static string Component(string element, Type type)
    {
        // The absolute location of the type's assembly goes into RelativeAssemblyPath, with the
        // type's full name as ClassName.
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    public GCConfigUITests()
    {
        // The package definition is written to the temp directory under this test's key.
        string definition = Path.Combine(Path.GetTempPath(), _key + "_Definition.xml");
        // Declares one module category with ID GC and AutoConfigID GC-AC, backed by GcConfigUI and
        // GcConfigIF. It also declares an auto-configuration entry AC backed by GcAutoConfigUI;
        // DetectedReply answers with the same GC-AC id.
        File.WriteAllText(definition, "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><AutoConfigID>GC-AC</AutoConfigID><NameResource>GC2030</NameResource><RoleID>GCRole</RoleID>" +
            Component("ConfigUI", typeof(GcConfigUI)) + Component("ConfigIF", typeof(GcConfigIF)) + "</ModuleCategory>" +
            "<AutoConfig><ID>AC</ID>" + Component("AutoConfigUI", typeof(GcAutoConfigUI)) + "</AutoConfig></PackageDefinition>");
        _files.Add(definition);
        // The package info is written beside the UCCreator assembly. It names the definition by
        // file name only and gives the temp directory as its Path.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>" + Path.GetFileName(definition) + "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
        _files.Add(info);
    }

    public void Dispose()
    {
        // The timers are disposed first, which stops them, so no tick runs after the test.
        foreach (Timer one in _timers)
            one.Dispose();
        // File.Delete does not throw for a file that is already gone.
        foreach (string path in _files)
            File.Delete(path);
    }

    /// <summary>
    /// The GC's full module settings; Rtx-5 is the column that the cancel and demo-mode tests
    /// expect to find unchanged afterwards.
    /// </summary>
    private const string Settings = "<Config><Model>GC-2030</Model><Address>10.0.0.5</Address><Column>Rtx-5</Column></Config>";

    // The instrument configuration the GC2030 configuration service reads from the data system.
    private GCConfig Config(bool isDefault, bool simulation, bool withGc)
    {
        var config = new GCConfig();
        // The driver part of the configuration: PackageKey ties it to the package written in the
        // constructor, and IsDefault picks wizard or dialog in ViewFactory. Assert.True fails the
        // test if parsing is refused.
        Assert.True(config.UpdateByXML(new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", _key),
            new XElement("IsSimulationMode", simulation), new XElement("DeviceName", "GC_1"), new XElement("IsDefault", isDefault),
            new XElement("ConnectionType", "TCPIP"), new XElement("ConnectionInfo", "10.0.0.5"))).ToString()));
        // Without the GC the configuration has no device settings, which the new-configuration
        // wizard test needs.
        if (!withGc)
            return config;
        // A configuration with the GC in it, as the data system hands it back.
        config.UpdateDeviceSettings(new List<IDeviceSettings> { new AutoConfigDeviceSettings(_key, "GC", Settings, 0) });
        // The configuration is written out with the GC added and read into a new GCConfig.
        // IsDefault is set in the Driver element before reading back, so the returned copy carries
        // the requested value whatever CrateXML wrote.
        XElement xml = XElement.Parse(config.CrateXML());
        xml.Element("Driver").SetElementValue("IsDefault", isDefault);
        var read = new GCConfig();
        Assert.True(read.UpdateByXML(xml.ToString()));
        return read;
    }

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Searches all descendants by Name. Single throws when the name is missing or used more
        // than once, so each name must be unique under the root.
        return (T)root.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Searches depth-first in Controls order and returns the first control of type T below the
    /// root, or null when there is none.
    /// </summary>
    private static T FindType<T>(Control root) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T) return (T)c;
            T inner = FindType<T>(c);
            if (inner != null) return inner;
        }
        return null;
    }

    // Runs the action on the next visible form of type F once a modal loop shows it; a failure inside
    // is kept and the form aborted; a form still open after 60 s is aborted.
    private void OnDialog<F>(Action<F> action, Func<F, bool> which = null) where F : Form
    {
        // These are System.Windows.Forms timers, whose ticks run on the UI thread's message loop.
        // They therefore fire inside the modal loop of a dialog that the test thread is blocked
        // on.
        var timer = new Timer { Interval = 50 };
        var guard = new Timer { Interval = 60000 };
        _timers.Add(timer);
        _timers.Add(guard);
        timer.Tick += delegate
        {
            // Takes the first visible form of type F that passes the optional filter; hidden or
            // closed forms are ignored.
            F dialog = Application.OpenForms.OfType<F>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
            // While the form is not shown yet, the timer keeps polling every 50 ms.
            if (dialog == null) return;
            // Stopped before the action so it runs once, even though the action's own clicks pump
            // messages and let further ticks through.
            timer.Stop();
            // On failure, setting DialogResult on the modal form closes it, so the blocked call
            // returns and the kept failure can be reported.
            try { action(dialog); }
            catch (Exception ex) { _dialogError = _dialogError ?? ex; dialog.DialogResult = DialogResult.Abort; }
        };
        guard.Tick += delegate
        {
            // Fires after 60000 ms, that is 60 s. It is not stopped on success, only by Dispose,
            // so it can act only on forms of the test that armed it.
            guard.Stop();
            foreach (F open in Application.OpenForms.OfType<F>().ToList())
                open.DialogResult = DialogResult.Abort;
            // A timeout is recorded only when no earlier failure was kept.
            _dialogError = _dialogError ?? new TimeoutException(typeof(F).Name + " stayed open");
        };
        timer.Start();
        guard.Start();
    }

    // The configuration service launches the view over the data system's window.
    private bool Launch<F>(GCConfig config, ISendReceiveService driver, Action<F> action) where F : Form
    {
        var launcher = new ConfigViewSendReceive<GCConfig>(new ViewFactory());
        // The driver is set before launching because the wizard's auto-configuration step talks to
        // it.
        launcher.UpdateSendReceive(driver);
        using (var host = new Form())
        {
            // The host is shown so its window handle can serve as the view's parent.
            host.Show();
            // Armed before Launch, since Launch blocks until the view closes.
            OnDialog(action);
            // Blocks until the view closes; true means accepted, as the OK and Finish tests
            // expect.
            bool accepted = launcher.Launch(config, (int)host.Handle);
            // The dialog's failure becomes the inner exception, so its own message and stack stay
            // visible.
            if (_dialogError != null)
                throw new Exception("in the dialog", _dialogError);
            return accepted;
        }
    }

    private static string Column(GCConfig config)
    {
        // Single requires exactly one device settings entry; returns the Column element of its
        // CBMConfiguration, or null when that element is missing.
        return (string)XElement.Parse(config.DeviceSettingsList.Single().CBMConfiguration).Element("Column");
    }

    private static string DetectedReply(string key, string column)
    {
        // Builds a successful detection: the key, the module category GC-AC from the package
        // definition, and one settings XML with another address and the given column. Tests then
        // expect that column in the configuration and on the pages.
        return new AutoConfigResult(key, new[] { "GC-AC" },
            new[] { "<Config><Model>GC-2030</Model><Address>10.0.0.7</Address><Column>" + column + "</Column></Config>" }).ToXML();
    }

    // ---- jobs ----

    // An existing configuration opens as the dialog: the pages show its values, an edit on the
    // modules page is written back into the configuration on OK.
    [Fact]
    public void ConfigurationDialog_ShowsTheConfiguration_AndOKWritesTheModuleEditBack()
    {
        // IsDefault is false and the GC is included, so ViewFactory opens the dialog.
        GCConfig config = Config(false, false, true);
        // Values are captured while the dialog is open and asserted after it has closed.
        string caption = null, column = null, tabs = null, connection = null, deviceRow = null;

        bool accepted = Launch<ConfigDialogView>(config, new Driver(), dialog =>
        {
            caption = dialog.Text;
            var pages = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            // Each tab is written as key=text, joined with commas.
            tabs = string.Join(",", pages.Tabs.Select(t => t.Key + "=" + t.Text));
            // The connection text box and its label, joined with a bar.
            connection = Find<TextBox>(dialog, "_txConnectionSettings").Text + "|" + Find<Label>(dialog, "_lbConnectionSettings").Text;
            deviceRow = (string)Find<UltraGrid>(dialog, "_ultraModuleGrid").Rows[0].Cells[0].Value;

            // The Modules tab is selected before its GcConfigUI is looked up and edited, as a user
            // would open it.
            pages.Tabs["Modules"].Selected = true;
            GcConfigUI ui = FindType<GcConfigUI>(pages.Tabs["Modules"].TabPage);
            column = ui.Column.Text;
            ui.Column.Text = "Rtx-1";
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
            // The OK click sets DialogResult at once, before the modal loop ends.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        });

        Assert.True(accepted);
        Assert.Equal("GC2030 Configuration", caption);
        Assert.Equal("General=General,Modules=Modules,Devices=Modules", tabs);
        Assert.Equal("10.0.0.5|TCP/IP (GC2030:10001)", connection);
        Assert.Equal("GC-2030", deviceRow);
        Assert.Equal("Rtx-5", column);
        // OK changed the very GCConfig instance that was passed in.
        Assert.Equal("Rtx-1", Column(config));
        var read = new GCConfig();
        // The edit also survives writing the configuration out and reading it into a new GCConfig.
        Assert.True(read.UpdateByXML(config.CrateXML()));
        Assert.Equal("Rtx-1", Column(read));
    }

    // A new configuration opens as the wizard: Next on the general page sends the auto-configuration
    // to the driver, the detected GC fills the configuration and the modules page, Finish accepts.
    [Fact]
    public void NewConfigurationWizard_AutoConfiguresThroughTheDriver_AndShowsTheDetectedModule()
    {
        // IsDefault is true and there is no device yet, so ViewFactory opens the wizard with
        // nothing configured.
        GCConfig config = Config(true, false, false);
        var driver = new Driver { Reply = command => DetectedReply(_key, "SH-1") };
        string shown = null, nextLabel = null, name = null;

        bool accepted = Launch<ConfigWizardView>(config, driver, wizard =>
        {
            var pages = Find<UltraTabControl>(wizard, "ultraTabControl_Pages");
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            var general = FindType<GeneralPage>(wizard);
            name = wizard.Text;
            general.Model.DeviceName = "GC_Lab2";
            FindType<GcAutoConfigUI>(wizard).Serial.Text = "C123";
            // Leaving the general page runs the auto-configuration: one command goes to the
            // driver, its reply fills the configuration, and the wizard moves on to Modules.
            next.PerformClick();
            Assert.Equal("Modules", pages.SelectedTab.Key);
            shown = FindType<GcConfigUI>(pages.Tabs["Modules"].TabPage).Column.Text;
            // Devices is the last page, so after this Next the button reads &Finish, where the
            // ampersand marks the access key. The third click then closes the wizard.
            next.PerformClick();
            nextLabel = next.Text;
            next.PerformClick();
        });

        Assert.True(accepted);
        Assert.Equal("General", name);
        // The auto-configuration info reaches the driver as escaped text inside the command, so
        // &lt; and &gt; are turned back before searching. Single requires exactly one exchange.
        Assert.Contains("<SerialNo>C123</SerialNo>", Assert.Single(driver.Sent).Replace("&lt;", "<").Replace("&gt;", ">"));
        Assert.Equal("SH-1", shown);
        Assert.Equal("&Finish", nextLabel);
        Assert.Equal("GC_Lab2", config.DeviceName);
        Assert.False(config.IsSimulationMode);
        Assert.Equal("SH-1", Column(config));
    }

    // ---- the rules and error paths the pages rest on ----

    // The wizard stays on the general page while the instrument to look for is missing or the
    // driver's auto-configuration fails (with a warning); in demo mode no instrument is asked.
    [Fact]
    public void Wizard_StaysOnGeneralPage_WhenAutoConfigurationCannotRun_AndDemoModeSkipsTheDriver()
    {
        // A new configuration that already holds the GC, with a driver that always answers with a
        // failed auto-configuration.
        GCConfig config = Config(true, false, true);
        var driver = new Driver { Reply = command => new AutoConfigResult(_key, "No instrument answered").ToXML() };
        string warning = null;

        bool accepted = Launch<ConfigWizardView>(config, driver, wizard =>
        {
            var pages = Find<UltraTabControl>(wizard, "ultraTabControl_Pages");
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            // Back is disabled on the first page.
            Assert.False(Find<UltraButton>(wizard, "ultraButton_Back").Enabled);

            // With no serial entered the page fails validation, so the driver is not asked and the
            // page does not change.
            next.PerformClick();
            Assert.Empty(driver.Sent);
            Assert.Equal("General", pages.SelectedTab.Key);

            FindType<GcAutoConfigUI>(wizard).Serial.Text = "C999";
            // The failure warning is a modal box that blocks the next click. This timer is armed
            // beforehand: it takes any visible modal form other than the wizard, records its title
            // and closes it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != wizard && f.Visible && f.Modal);
                if (box == null) return;
                timer.Stop();
                warning = box.Text;
                box.Close();
            };
            timer.Start();
            next.PerformClick();
            // This time the driver was asked exactly once, and its failure kept the wizard on the
            // general page.
            Assert.Single(driver.Sent);
            Assert.Equal("Auto Configuration", warning);
            Assert.Equal("General", pages.SelectedTab.Key);

            // Demo mode is set through the page model, which the wizard permits.
            FindType<GeneralPage>(wizard).Model.IsSimulationMode = true;
            // In demo mode the page is left without another driver call.
            next.PerformClick();
            Assert.Single(driver.Sent);
            Assert.Equal("Modules", pages.SelectedTab.Key);
            Assert.True(Find<UltraButton>(wizard, "ultraButton_Back").Enabled);
            // Moves from Modules to Devices, then clicks Finish.
            next.PerformClick();
            next.PerformClick();
        });

        Assert.True(accepted);
        Assert.True(config.IsSimulationMode);
        // The failed detection changed nothing, so the GC keeps its original column.
        Assert.Equal("Rtx-5", Column(config));
    }

    // In the dialog an invalid module page keeps its tab and OK, and Cancel leaves the configuration.
    [Fact]
    public void ConfigurationDialog_InvalidModuleSettings_BlockTabChangeAndOK_AndCancelKeepsTheConfiguration()
    {
        // An existing configuration with the GC, opened as the dialog.
        GCConfig config = Config(false, false, true);

        bool accepted = Launch<ConfigDialogView>(config, new Driver(), dialog =>
        {
            var pages = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            pages.Tabs["Modules"].Selected = true;
            // An empty column makes the modules page invalid.
            FindType<GcConfigUI>(pages.Tabs["Modules"].TabPage).Column.Text = "";

            // The tab change is refused, so the Modules tab stays selected.
            pages.Tabs["General"].Selected = true;
            Assert.Equal("Modules", pages.SelectedTab.Key);
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
            // OK is refused too: DialogResult stays None and the dialog remains open.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            // Cancel closes the dialog, so Launch returns false and the configuration keeps Rtx-5.
            Find<UltraButton>(dialog, "ultraButton_Cancel").PerformClick();
        });

        Assert.False(accepted);
        Assert.Equal("Rtx-5", Column(config));
    }

    // The device list opens the selected device's settings in a frame; OK there writes them back,
    // invalid settings keep the frame open, Cancel writes nothing.
    [Fact]
    public void DeviceList_PropertiesOpensTheModuleSettings_AndOnlyValidOKWritesThemBack()
    {
        GCConfig config = Config(false, false, true);
        // The device list is tested on its own, hosted in a plain form without a view around it.
        var list = new ConfigModuleList(config, new Images());
        var grid = Find<UltraGrid>(list, "_ultraModuleGrid");
        var properties = Find<UltraButton>(list, "_ultraPropertyButton");
        using (var host = new Form())
        {
            host.Controls.Add(list);
            host.Show();
            // A row must be active for Properties to know which device to open.
            grid.ActiveRow = grid.Rows[0];

            string title = null;
            // Armed before the click, since Properties opens the frame modally and blocks until it
            // closes.
            OnDialog<ConfigUIFrame>(frame =>
            {
                title = frame.Text;
                var ui = FindType<GcConfigUI>(frame);
                ui.Column.Text = "";
                Find<UltraButton>(frame, "_ultraOKButton").PerformClick();
                // The invalid OK leaves the frame shown, so the second OK, with a valid column, is
                // the one that closes it.
                Assert.True(frame.Visible);
                ui.Column.Text = "DB-1";
                Find<UltraButton>(frame, "_ultraOKButton").PerformClick();
            });
            properties.PerformClick();
            // Without Launch nothing rethrows the kept failure, so the test checks it here.
            Assert.Null(_dialogError);
            // The frame is titled with the module id from the settings.
            Assert.Equal("GC-2030", title);
            Assert.Equal("DB-1", Column(config));

            OnDialog<ConfigUIFrame>(frame =>
            {
                FindType<GcConfigUI>(frame).Column.Text = "Other";
                // Cancel discards the edit, so the column stays as the first frame wrote it.
                Find<UltraButton>(frame, "_ultraCancelButton").PerformClick();
            });
            properties.PerformClick();
            Assert.Null(_dialogError);
            Assert.Equal("DB-1", Column(config));
        }
    }

    // Outside the wizard the connection is shown read-only; Change opens the auto-configuration form,
    // whose OK asks the driver and writes the new instrument into the configuration.
    [Fact]
    public void GeneralPageOfTheDialog_ChangeConnection_AutoConfiguresThroughTheForm()
    {
        GCConfig config = Config(false, false, true);
        var driver = new Driver { Reply = command => DetectedReply(_key, "Wax") };
        // The embedded auto-configuration control is used on its own, initialized in dialog mode.
        var embedded = new EmbeddedAutoConfigUI();
        embedded.Initialize(false, driver, config);

        // Outside the wizard the auto-configuration panel is hidden and only the current
        // connection is shown.
        Assert.False(Find<Panel>(embedded, "_pnlAutoConfigUI").Visible);
        Assert.Equal("10.0.0.5", Find<TextBox>(embedded, "_txConnectionSettings").Text);
        // There is nothing to auto-configure until Change is used, so the info XML is empty.
        Assert.Equal(string.Empty, embedded.GetAutoConfigInfoXML());
        embedded.SetSimulationMode(true);
        // Demo mode disables Change; it is switched off again before clicking.
        Assert.False(Find<Button>(embedded, "_btChange").Enabled);
        embedded.SetSimulationMode(false);

        // Armed before Change opens the modal form.
        OnDialog<AutoConfigForm>(form =>
        {
            FindType<GcAutoConfigUI>(form).Serial.Text = "C7";
            Find<Button>(form, "_btOK").PerformClick();
        });
        Find<Button>(embedded, "_btChange").PerformClick();

        Assert.Null(_dialogError);
        Assert.Contains("C7", Assert.Single(driver.Sent));
        Assert.Equal("Wax", Column(config));
        // The connection box now shows the address from the detection reply.
        Assert.Equal("10.0.0.7", Find<TextBox>(embedded, "_txConnectionSettings").Text);
    }

    // The general page's model: the device name is checked as it is typed, demo mode can change
    // only in the wizard, and Commit writes both into the configuration.
    [Fact]
    public void GeneralPageModel_ChecksTheName_KeepsDemoModeOutsideTheWizard_AndCommitWritesBack()
    {
        GCConfig config = Config(false, false, true);
        var dialogModel = new GeneralConfigPageViewModel(config, false);
        var changed = new List<string>();
        // Records the order of the change notifications.
        dialogModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        // A leading digit breaks the first-character rule.
        dialogModel.DeviceName = "9GC";
        Assert.Equal("The first char must be alphabetical.", dialogModel.DeviceNameError);
        Assert.True(dialogModel.HasError);
        // The model raises DeviceNameError and HasError before DeviceName itself.
        Assert.Equal(new[] { "DeviceNameError", "HasError", "DeviceName" }, changed);
        dialogModel.DeviceName = "GC_2";
        Assert.Equal(string.Empty, dialogModel.DeviceNameError);
        Assert.False(dialogModel.HasError);

        // In the dialog demo mode cannot change: the setter is ignored and the option is reported
        // as disabled.
        dialogModel.IsSimulationMode = true;
        Assert.False(dialogModel.IsSimulationMode);
        Assert.False(dialogModel.EnableIsSimulationMode());
        dialogModel.Commit();
        // Commit writes the checked name and the unchanged demo mode into the configuration.
        Assert.Equal(new object[] { "GC_2", false }, new object[] { config.DeviceName, config.IsSimulationMode });

        // A wizard model over the same configuration may switch demo mode on.
        var wizardModel = new GeneralConfigPageViewModel(config, true);
        wizardModel.IsSimulationMode = true;
        wizardModel.Commit();
        Assert.True(config.IsSimulationMode);
    }

    [Fact]
    public void DeviceNameRules_CollectEveryBrokenRule_AndDuplicatesIgnoreCase()
    {
        string error;
        // Letters, a digit, underscore and percent are all allowed.
        Assert.True(ValidationTools.ValidateDeviceName("Gc_1%", out error));
        Assert.Equal(string.Empty, error);
        Assert.False(ValidationTools.ValidateDeviceName("", out error));
        Assert.Equal("Enter device name.", error);
        // 25 characters fail while the next line's 24 pass, so the limit is 24.
        Assert.False(ValidationTools.ValidateDeviceName(new string('A', 24) + "1", out error));
        Assert.Equal("Input device name using 1 byte characters, not more than 24 characters.", error);
        Assert.True(ValidationTools.ValidateDeviceName(new string('A', 24), out error));
        // These 27 characters start with an underscore and end with a hyphen. They break three
        // rules at once (first character, length and allowed characters), and each rule is
        // reported on its own line, separated by '\n'.
        Assert.False(ValidationTools.ValidateDeviceName("_1234567890123456789012345-", out error));
        Assert.Equal(3, error.Split('\n').Length);
        Assert.False(ValidationTools.ValidateDeviceName("GC 1", out error));
        Assert.Equal("Only the following characters can be used: A-Z, a-z, 0-9, _ and %.", error);

        // The duplicate check ignores case: gc1 matches GC1 in the list, while gc2 matches
        // nothing.
        Assert.False(ValidationTools.ValidateDeviceName("gc1", new List<string> { "Oven", "GC1" }, out error));
        Assert.Contains("duplicated", error);
        Assert.True(ValidationTools.ValidateDeviceName("gc2", new List<string> { "Oven", "GC1" }, out error));
    }

    [Fact]
    public void SignalRules_SpectrumNameIsExempt_UnitLengthAndBlank_FactorRangeAndRounding()
    {
        string error;
        object value;
        // The exact name 3DFIELD passes, but its lower-case form fails, so the exemption is
        // case-sensitive. The duplicate check still catches 3dField.
        Assert.True(ValidationTools.ValidateSignalsName("3DFIELD", new List<string> { "FID" }, out error));
        Assert.False(ValidationTools.ValidateSignalsName("3dfield", new List<string>(), out error));
        Assert.False(ValidationTools.ValidateSignalsName("3DFIELD", new List<string> { "3dField" }, out error));
        Assert.Contains("duplicated", error);

        // A blank unit is accepted and normalized to an empty string.
        Assert.True(ValidationTools.ValidateSignalsUnit("   ", out error, out value));
        Assert.Equal(string.Empty, value);
        // 24 characters fail; the unit limit is 23.
        Assert.False(ValidationTools.ValidateSignalsUnit(new string('u', 24), out error, out value));
        Assert.Equal("The unit must be not more than 23 characters.", error);

        // The expected values keep fewer decimals as the value grows: 12.345 gives 12.3, 1.2345
        // gives 1.23, and 0.0025 gives 0.003.
        Assert.True(ValidationTools.ValidateSignalsFactor("12.345", out error, out value));
        Assert.Equal("12.3", value);
        Assert.True(ValidationTools.ValidateSignalsFactor("1.2345", out error, out value));
        Assert.Equal("1.23", value);
        Assert.True(ValidationTools.ValidateSignalsFactor("0.0025", out error, out value));
        Assert.Equal("0.003", value);
        // 0.0005 lies below the range 0.001 to 1000 and is refused.
        Assert.False(ValidationTools.ValidateSignalsFactor("0.0005", out error, out value));
        // 999.5 is inside the range and rounds to 1000, which is still allowed. 1000.1 is refused
        // and handed back unchanged with the range message.
        Assert.True(ValidationTools.ValidateSignalsFactor("999.5", out error, out value));
        Assert.Equal("1000", value);
        Assert.False(ValidationTools.ValidateSignalsFactor("1000.1", out error, out value));
        Assert.Equal("Unsuitable value. Please set a value in this range:\n0.001 - 1000", error);
        Assert.Equal("1000.1", value);
        // Non-numeric text is refused with an error message.
        Assert.False(ValidationTools.ValidateSignalsFactor("abc", out error, out value));
        Assert.NotEmpty(error);
    }
}
