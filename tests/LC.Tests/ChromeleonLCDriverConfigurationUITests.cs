/*
 * Tests that drive the LC configuration plug-in through its real dialogs, the wizard, the module
 * list and the report. The constructor writes a package-info file and registers a package
 * definition under a per-instance key, built from the module, options-page and connection-panel
 * classes nested here. Each test then builds configuration XML and wraps it in a DDKConfiguration
 * or a ConfigurationPlugIn. Modal forms are driven by a timer armed with WhenShown before the
 * blocking call that shows them. Static fields on PostAutoConfig and PostAutoConfigUI carry state
 * between a test and the pages the package creates, so the constructor resets them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Xunit;
using Domain = ChromeleonLCDriverInstrumentDomainTests;

// The LC configuration UI (part 078) as the CBM20A and LCi configuration plug-ins join it: ConfigurationPlugIn over
// DefaultConfigViewFactory and DefaultReportCreator, on a DDKConfiguration whose package is this test assembly.
public class ChromeleonLCDriverConfigurationUITests : IDisposable
{
    // ---- the family's side: module config UI, post auto configuration, report option, images, host ----

    // A module's config UI: one text box holding the <Model> of its settings; a blank model is refused.
    public class ModuleConfigUI : UserControl, IUCUIConfigModifyState
    {
        /// <summary>
        /// Holds the module's whole settings: SetConfigSettings fills it and GetConfigSettings
        /// reads it back.
        /// </summary>
        public readonly TextBox Model = new TextBox();
        public event DirtyEventHandler DirtyEvent;
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public ModuleConfigUI() { Size = new Size(200, 80); Controls.Add(Model); }
        /// <summary>
        /// A settings document without a Model element casts to null, which leaves the box empty.
        /// </summary>
        public void SetConfigSettings(string xml) { Model.Text = (string)XElement.Parse(xml).Element("Model"); }
        /// <summary>
        /// Written unformatted, so the result matches the one-line
        /// "&lt;Config&gt;&lt;Model&gt;…&lt;/Model&gt;&lt;/Config&gt;" strings the tests compare
        /// against.
        /// </summary>
        public void GetConfigSettings(out string xml) { xml = new XElement("Config", new XElement("Model", Model.Text)).ToString(SaveOptions.DisableFormatting); }
        /// <summary>
        /// An empty model fails validation; the module dialog test clears the box to get a refused
        /// OK.
        /// </summary>
        public bool ValidateConfigSettings() { return Model.Text.Length > 0; }
        public void ShowHelp() { }
        public void SetConnectionInfo(IUCConnectionInfo info) { }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = null; }
        public bool IsDirty() { return false; }
        public void SetReadOnlyMode(bool readOnly) { Model.ReadOnly = readOnly; }
    }

    /// <summary>
    /// The package creates this class from its class name, so the test steers it through the static
    /// Needed flag rather than through an instance.
    /// </summary>
    public class PostAutoConfig : IUCPostAutoConfigIF
    {
        /// <summary>
        /// Reset to true by the constructor; only the options-row test sets it to false, which
        /// leaves the module list without an options row.
        /// </summary>
        public static bool Needed = true;
        public bool IsAutoConfigResolutionNeeded(string[] ids, string[] settings) { return Needed; }
    }

    // The options page: hands back the list it is set to, or the one the test puts in Next.
    public class PostAutoConfigUI : UserControl, IUCUIPostAutoConfig
    {
        /// <summary>
        /// When Next is set, Next[0] is returned as the ids and Next[1] as the settings, instead of
        /// what the page was given. ShownIDs records the ids the page was last handed.
        /// </summary>
        public static string[][] Next;
        public static string[] ShownIDs;
        private string[] _ids, _xmls;
        public PostAutoConfigUI() { Size = new Size(200, 80); }
        public void SetDeviceInformation(string[] ids, string[] xmls) { ShownIDs = _ids = ids; _xmls = xmls; }
        /// <summary>
        /// For example, with Next holding the ids AC_UV and AC_SYS, the page reports those two
        /// modules whatever list it was shown.
        /// </summary>
        public void GetDeviceInformation(out string[] ids, out string[] xmls) { ids = Next != null ? Next[0] : _ids; xmls = Next != null ? Next[1] : _xmls; }
        public void ShowHelp() { }
    }

    // The wizard's connection panel: what the user entered goes to the host with the auto configuration command.
    public class AutoConfigUI : UserControl, IUCUIAutoConfig
    {
        /// <summary>
        /// Fixed connection info; the wizard test expects its address in the single command sent to
        /// the host and later in ConnectionInfo.
        /// </summary>
        public void GetAutoConfigInfo(out string xml) { xml = "<AutoConfigInfo><Address>10.0.0.9</Address></AutoConfigInfo>"; }
        public bool ValidateAutoConfigInfo() { return true; }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = null; }
        public void ShowHelp() { }
    }

    sealed class ReportOption : IReportOption
    {
        public void SetConfiguration(IConfiguration config) { }
        public List<string> GetFilterIDList() { return new List<string>(); }
        public List<ParameterType> GetSystemSettings() { return new List<ParameterType>(); }
        public List<string> GetDeviceLabelList() { return new List<string>(); }
        public void AddAdditionalInfomation(List<SectionType> reportXML) { }
    }

    /// <summary>
    /// Every module gets the same blank 16×16 image.
    /// </summary>
    sealed class Images : IConfigModuleImage
    {
        public Image GetModuleImage(string moduleID) { return new Bitmap(16, 16); }
    }

    sealed class NoControls : IConfigControlFactory
    {
        /// <summary>
        /// No rack or demo control is offered, so both factory methods return null.
        /// </summary>
        public IRackControlUI CreateRackControl() { return null; }
        public IInstrumentsControlUI CreateDemoControl() { return null; }
    }

    // The data system: answers the auto configuration command with what the instrument reported.
    sealed class Host : ISendReceiveService
    {
        /// <summary>
        /// Returned for every command and null unless a test sets it. Sent keeps each command in
        /// the order it arrived.
        /// </summary>
        public string Reply;
        public readonly List<string> Sent = new List<string>();
        public string SendReceive(string input) { Sent.Add(input); return Reply; }
    }

    /// <summary>
    /// Unique per test instance, so the package-info file, default file and package registration of
    /// one test never collide with another's.
    /// </summary>
    private readonly string _key = "T078_" + Guid.NewGuid().ToString("N");
    private readonly List<string> _files = new List<string>();
    private readonly List<Form> _forms = new List<Form>();
    private readonly string _defaultFile;
    /// <summary>
    /// The default configuration file is written here and passed to DDKConfiguration by file name
    /// only.
    /// </summary>
    private static readonly string PartFolder = Path.GetDirectoryName(typeof(DDKConfiguration).Assembly.Location);

    /// <summary>
    /// Builds a component reference from the assembly's local path and the type's full name. For a
    /// nested type, the full name joins the outer and nested class with '+'.
    /// </summary>
    private static string Component(string element, Type type)
    {
        return "<" + element + "><RelativeAssemblyPath>" + new Uri(type.Assembly.CodeBase).LocalPath + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    /// <summary>
    /// The auto-config ID is "AC_" plus the ID, so "UV" gives AC_UV, which matches the
    /// AutoConfigIDList in SystemXml. Every module uses ModuleConfigUI as its config UI; extra is
    /// placed just before the closing tag.
    /// </summary>
    private static string Module(string tag, string id, string name, Type configIF, string extra = "")
    {
        return "<" + tag + "><ID>" + id + "</ID><AutoConfigID>AC_" + id + "</AutoConfigID><NameResource>" + name + "</NameResource><RoleID>" + id +
               "</RoleID>" + Component("ConfigUI", typeof(ModuleConfigUI)) + Component("ConfigIF", configIF) + extra + "</" + tag + ">";
    }

    public ChromeleonLCDriverConfigurationUITests()
    {
        // The package-info file is named after the key and placed beside the assembly of
        // UCCreator. It points at this test assembly's folder.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _files.Add(info);
        // The package XML is swapped only while GetPackage runs and is restored in finally, even
        // if the assert fails. The later steps rely on the package found here staying available
        // under _key.
        string previous = LCInfrastructureTestPackage.Xml;
        // Defines UV and PUMP modules and a combined SYS category with an OVEN sub-module. It also
        // defines an auto-configuration entry with a connection panel, an options page, a
        // resolution check and the TCPIP connection type.
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order>" +
            Module("ModuleCategory", "UV", "UV Detector", typeof(Domain.Detector)) + Module("ModuleCategory", "PUMP", "Pump", typeof(Domain.Module)) +
            "<CombinedModuleCategory><ID>SYS</ID><AutoConfigID>AC_SYS</AutoConfigID><NameResource>System</NameResource>" +
            Component("CombinedConfigUI", typeof(ModuleConfigUI)) + Component("CombinedConfigIF", typeof(Domain.Combined)) +
            Module("SubModuleCategory", "OVEN", "Oven", typeof(Domain.Oven)) + "</CombinedModuleCategory>" +
            "<AutoConfig><ID>Auto</ID><NameResource>Auto</NameResource>" + Component("AutoConfigUI", typeof(AutoConfigUI)) + "<AutoConfigIF/>" +
            Component("PostAutoConfigUI", typeof(PostAutoConfigUI)) + Component("PostAutoConfigIF", typeof(PostAutoConfig)) +
            "<Connection><ID>TCPIP</ID><NameResource>Tcp</NameResource></Connection></AutoConfig>" +
            "</PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(_key));
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
        }
        _defaultFile = _key + "_Default.xml";
        // The default configuration is marked IsDefault and not simulated.
        File.WriteAllText(Path.Combine(PartFolder, _defaultFile), SystemXml(true, false));
        _files.Add(Path.Combine(PartFolder, _defaultFile));
        // The statics outlive a test instance, so they are reset here before every test.
        PostAutoConfig.Needed = true;
        PostAutoConfigUI.Next = null;
        PostAutoConfigUI.ShownIDs = null;
    }

    public void Dispose()
    {
        // Removes both written files and disposes the forms that ShownList opened.
        foreach (string path in _files)
            File.Delete(path);
        foreach (Form form in _forms)
            form.Dispose();
    }

    // ---- configurations ----

    private static XElement Signal(string moduleID, string id, string name, string type, bool enabled, string factor)
    {
        // Every signal uses trace 1, unit mAU and x-unit nm; only ID, module, type, enabled flag,
        // name and factor vary.
        return new XElement("Signal", new XElement("SignalID", id), new XElement("ModuleID", moduleID), new XElement("TraceNum", 1),
            new XElement("Type", type), new XElement("Enabled", enabled), new XElement("Name", name), new XElement("Factor", factor),
            new XElement("Unit", "mAU"), new XElement("XUnit", "nm"));
    }

    private static XElement Device(string name, string moduleID, int order, string model, params XElement[] extra)
    {
        // CBMConfiguration carries the module settings as text in the same Config/Model form that
        // ModuleConfigUI reads and writes. UnitID is the module ID with "Unit" appended.
        return new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), name),
            new XElement("Enabled", "true"), new XElement("ModuleID", moduleID), new XElement("UnitID", moduleID + "Unit"),
            new XElement("DeviceOrder", order), new XElement("ModelName", model),
            new XElement("CBMConfiguration", "<Config><Model>" + model + "</Model></Config>"), extra);
    }

    // A UV detector (two chromatogram signals and a disabled monitor) and a pump, auto-configured as AC_UV, AC_PUMP.
    private string SystemXml(bool isDefault, bool simulation)
    {
        // Tests pass isDefault true where they expect the wizard and false where they expect the
        // ordinary dialog. The UV signals are an enabled chromatogram with factor 0.5, an enabled
        // Aux with factor 25, a disabled chromatogram and an enabled monitor, which the report
        // test sorts apart. The two AutoConfigSettings run parallel to the two AutoConfigIDs.
        return new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", _key), new XElement("IsSimulationMode", simulation ? "True" : "False"),
            new XElement("DeviceName", "LC_1"), new XElement("IsDefault", isDefault ? "True" : "False"), new XElement("ConnectionInfo", "10.0.0.5"),
            new XElement("ConnectionType", "TCPIP"), new XElement("DeviceList",
                Device("UV_1", "UV", 1, "SPD-20A", new XElement("Signals", Signal("UV", "Signal1", "UV_A", "Chromatogram", true, "0.5"),
                    Signal("UV", "Signal2", "UV_B", "Aux", true, "25"), Signal("UV", "Signal3", "UV_C", "Chromatogram", false, "1"),
                    Signal("UV", "Signal4", "UV_M", "Monitor", true, "1"))),
                Device("Pump_1", "PUMP", 2, "LC-20AD")),
            new XElement("AutoConfigIDList", new XElement("AutoConfigID", "AC_UV"), new XElement("AutoConfigID", "AC_PUMP")),
            new XElement("AutoConfigSettingsList", new XElement("AutoConfigSettings", "<Config><Model>SPD-20A</Model></Config>"),
                new XElement("AutoConfigSettings", "<Config><Model>LC-20AD</Model></Config>")))).ToString();
    }

    private DDKConfiguration NewConfig()
    {
        // A fresh configuration over the default file each time, so no test shares configuration
        // state with another.
        return new DDKConfiguration(_key, "LC-Test",
            new DefaultDeviceSettingsFactory(_key, new DefaultConverterSignalSettings(), new NullRackSettingsFactory()), _defaultFile);
    }

    private IConfiguration Parse(string xml)
    {
        IConfiguration created;
        // Parsing must succeed; an unreadable configuration fails the test here instead of later.
        Assert.True(NewConfig().TryCreateChanged(xml, out created));
        return created;
    }

    private ConfigurationPlugIn PlugIn(string xml, List<string> ignoreModels = null)
    {
        var defaultConfig = NewConfig();
        // The same default configuration backs both the view factory and the plug-in. The ignore
        // list lets the wizard refuse the models it names.
        var plugIn = new ConfigurationPlugIn(
            new DefaultConfigViewFactory(null, defaultConfig, "LC Test", new NoControls(), new Images(), ignoreModels ?? new List<string>()),
            new DefaultReportCreator(new ReportOption()), defaultConfig);
        // Set last, after both factories exist.
        plugIn.Configuration = xml;
        return plugIn;
    }

    // ---- driving the modal forms ----

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Single throws unless exactly one control, searched at any depth, has the name.
        return (T)root.Controls.Find(name, true).Single();
    }

    private static T Of<T>(Control root) where T : Control
    {
        // Depth first in control order; returns the first control of type T, or null when there is
        // none.
        foreach (Control child in root.Controls)
        {
            T found = child as T ?? Of<T>(child);
            if (found != null) return found;
        }
        return null;
    }

    // The module list as a shown page, so that its grid can take an active row.
    private ConfigModuleList ShownList(IConfiguration config)
    {
        var form = new Form();
        var list = new ConfigModuleList(config, new Images());
        form.Controls.Add(list);
        form.Show();
        // Kept so that Dispose closes the form after the test.
        _forms.Add(form);
        return list;
    }

    private static void Click(Control button)
    {
        // Calling OnClick through reflection raises Click on any control, without mouse input and
        // without the control needing focus.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
    }

    // Acts on the next shown form of type T; a form still open after the action is cancelled so no test hangs.
    private static void WhenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
    {
        // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing while a
        // modal dialog runs its own loop. It must therefore be armed before the call that shows
        // the dialog and blocks.
        var timer = new Timer { Interval = 50 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            // The filter lets a nested wait pick a warning box and skip the wizard that is already
            // visible.
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
            if (form == null)
            {
                // 200 ticks of 50 ms, about ten seconds, before the timer gives up.
                if (++ticks > 200) timer.Stop();
                return;
            }
            timer.Stop();
            try
            {
                act(form);
            }
            finally
            {
                // Setting DialogResult on a modal form closes it, so the blocking ShowDialog
                // returns even when act left the form open.
                if (form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
    }

    private static XElement Driver(string configurationXml)
    {
        return XElement.Parse(configurationXml).Element("Driver");
    }

    // ---- jobs ----

    [Fact]
    public void DialogOpensOnTheConfigurationAndAnEditedNameReachesItOnOK()
    {
        var plugIn = PlugIn(SystemXml(false, false));
        string[] tabs = null;
        WhenShown<ConfigDialogView>(dialog =>
        {
            // "_txDevcieName" below is the control's name as spelled in the dialog.
            tabs = Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(dialog, "ultraTabControl_Pages").Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Select(t => t.Key).ToArray();
            Assert.Equal("LC Test", dialog.Text);
            Find<TextBox>(dialog, "_txDevcieName").Text = "LC_2";
            Click(Find<Control>(dialog, "ultraButton_OK"));
        });

        // Blocks until the timer's action clicks OK. It returns true because the dialog closed
        // with OK.
        Assert.True(plugIn.ShowConfigurationDialog(0, new Host()));

        Assert.Equal(new[] { "General", "Modules", "Signal" }, tabs);
        Assert.Equal("LC_2", (string)Driver(plugIn.Configuration).Element("DeviceName"));
        // ConnectInfo still reports the address from the configuration, since only the name was
        // edited.
        Assert.Equal("10.0.0.5", plugIn.ConnectInfo);
    }

    [Fact]
    public void WizardRunsAutoConfigurationThroughTheHostAndListsTheFoundModules()
    {
        // The reply reports the detector and a combined SYS entry. The SYS settings nest a Module
        // element for AC_OVEN.
        var plugIn = PlugIn(SystemXml(true, false));
        var host = new Host
        {
            Reply = new AutoConfiguration(new[] { "AC_UV", "AC_SYS" }, new[] { "<Config><Model>SPD-40</Model></Config>",
                "<Sys><Model>CBM-20A</Model><Type>TCPIP</Type><Address>10.0.0.9</Address><Module id=\"AC_OVEN\"><Config><Model>CTO-20A</Model></Config></Module></Sys>" }).ToXmlString()
        };
        List<string> modules = null;
        WhenShown<ConfigWizardView>(wizard =>
        {
            Control next = Find<Control>(wizard, "ultraButton_Next");
            // A single click of Next sends the auto-configuration command and lands on the Modules
            // page.
            Click(next); // General -> auto configuration -> Modules
            var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(Of<ConfigModuleList>(wizard), "_ultraModuleGrid");
            // The first cell of each row holds the module's model name.
            modules = Enumerable.Range(0, grid.Rows.Count).Select(i => Convert.ToString(grid.Rows[i].Cells[0].Value)).ToList();
            Click(next); // Signal
            Click(next); // Finish
        });

        Assert.True(plugIn.ShowConfigurationDialog(0, host));

        // Exactly one command reaches the host, and it carries the address from the connection
        // panel.
        Assert.Contains("10.0.0.9", Assert.Single(host.Sent));
        // One row per found module, with the oven inside the system rather than in its own row. A
        // final options row appears because PostAutoConfig.Needed is true.
        Assert.Equal(new[] { "SPD-40", "CBM-20A", "Report Option" }, modules);
        var driver = Driver(plugIn.Configuration);
        // IsDefault is compared in lower case, so either casing of the written flag passes.
        Assert.Equal(new[] { "TCPIP", "10.0.0.9", "false" },
            new[] { (string)driver.Element("ConnectionType"), (string)driver.Element("ConnectionInfo"), ((string)driver.Element("IsDefault")).ToLower() });
        // The found modules replace the device list, so the pump from the old configuration is
        // gone.
        Assert.Equal(new[] { "UV", "SYS" }, driver.Element("DeviceList").Elements("Device").Select(d => (string)d.Element("ModuleID")));
    }

    [Fact]
    public void ModulePropertiesEditTheModuleSettingsAndNameInTheConfiguration()
    {
        var config = Parse(SystemXml(false, false));
        var list = ShownList(config);
        var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "_ultraModuleGrid");
        // Row 1 is the pump, whose DeviceOrder is 2.
        grid.Rows[1].Activate();
        WhenShown<ConfigUIFrame>(frame =>
        {
            // The frame's title is the module's model name.
            Assert.Equal("LC-20AD", frame.Text);
            Of<ModuleConfigUI>(frame).Model.Text = "LC-40D";
            Find<Control>(frame, "_textDeviceName").Text = "Pump_9";
            Click(Find<Control>(frame, "_ultraOKButton"));
        });

        // Opens the module frame modally; the timer armed above edits the model and name and
        // clicks OK.
        Click(Find<Control>(list, "_ultraPropertyButton"));

        IDeviceSettings pump = config.DeviceSettingsList[1];
        // Both the display name and the settings text returned by ModuleConfigUI are stored on the
        // pump.
        Assert.Equal(new[] { "Pump_9", "<Config><Model>LC-40D</Model></Config>" }, new[] { pump.DeviceName, pump.CBMConfiguration });
        Assert.Contains("Pump_9", config.ToXMLString());
    }

    [Fact]
    public void SystemOptionsReplaceTheModuleListWithTheChosenModules()
    {
        var config = Parse(SystemXml(false, false));
        var list = ShownList(config);
        var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "_ultraModuleGrid");
        Assert.Equal(3, grid.Rows.Count); // UV, pump, options
        // The pump is removed and a system controller with an oven is added.
        PostAutoConfigUI.Next = new[]
        {
            new[] { "AC_UV", "AC_SYS" },
            new[] { "<Config><Model>SPD-20A</Model></Config>", "<Sys><Model>CBM-20A</Model><Module id=\"AC_OVEN\"><Config><Model>CTO-20A</Model></Config></Module></Sys>" }
        };
        // Row 2 is the options row, which follows the two modules.
        grid.Rows[2].Activate();
        WhenShown<PostAutoConfigUIFrame>(frame => Click(Find<Control>(frame, "_ultraOKButton")));

        Click(Find<Control>(list, "_ultraPropertyButton"));

        // The page was shown the configuration's own IDs before Next replaced them.
        Assert.Equal(new[] { "AC_UV", "AC_PUMP" }, PostAutoConfigUI.ShownIDs);
        Assert.Equal(new[] { "AC_UV", "AC_SYS" }, config.AutoConfigIDList);
        // The replacement modules are numbered again from 1 in the order chosen.
        Assert.Equal(new[] { "UV|1", "SYS|2" }, config.DeviceSettingsList.Select(d => d.ModuleID + "|" + d.DeviceOrder));
        Assert.Equal(3, grid.Rows.Count);
        // The grid is rebuilt, so row 1 now shows the system controller's model.
        Assert.Equal("CBM-20A", Convert.ToString(grid.Rows[1].Cells[0].Value));
    }

    [Fact]
    public void ReportListsTheSystemAndItsEnabledChromatogramAndAuxSignals()
    {
        var plugIn = PlugIn(SystemXml(false, true));

        string report = plugIn.ConfigurationReport;

        Assert.Contains("LC_1", report);
        Assert.Contains("Simulation Mode: On", report);
        Assert.Contains("UV_A", report);
        // Factors appear with three significant digits: 0.5 as "0.500" and 25 as "25.0", as in the
        // factor test below.
        Assert.Contains("0.500", report);
        Assert.Contains("UV_B", report);
        Assert.Contains("25.0", report);
        Assert.DoesNotContain("UV_C", report); // disabled
        Assert.DoesNotContain("UV_M", report); // monitor
        // In simulation, ConnectInfo gives this warning instead of the connection address.
        Assert.Equal("\"Simulation mode\" has been turned on. Turn it off, reset the software, and re-configure it.", plugIn.ConnectInfo);
    }

    // ---- rules ----

    [Theory]
    [InlineData("LC_1", true, "")]
    [InlineData("", false, "Device Name(Display Name) is empty.")]
    [InlineData("A234567890123456789012345", false, "Display Name is invalid. MaxLength is 24.")]
    [InlineData("1LC", false, "The first letter of DEVICE NAME must be an alphabetical character.")]
    [InlineData("LC-1", false, "Some characters cannot be used for DEVICE NAME.")]
    [InlineData("Pump_1", false, "DEVICE NAME is duplicated.")]
    public void DeviceNamesAreCheckedForLengthCharactersAndDuplicates(string name, bool ok, string message)
    {
        string error;
        // Checked against a list of existing names that holds "Pump_1". Names of up to 24
        // characters are accepted, and the error is empty on success.
        Assert.Equal(ok, ValidationTools.ValidateDeviceName(name, new List<string> { "Pump_1" }, out error));
        Assert.Equal(message, error);
    }

    [Theory]
    [InlineData("12.345", true, "12.3")]
    [InlineData("1.2345", true, "1.23")]
    [InlineData("0.12345", true, "0.123")]
    [InlineData("1000", true, "1000")]
    [InlineData("1001", false, "1001")]
    [InlineData("0.0009", false, "0.0009")]
    [InlineData("abc", false, "abc")]
    public void SignalFactorsAreRoundedToTheirBandAndKeptInRange(string text, bool ok, string stored)
    {
        string error;
        object value;
        // Accepted text comes back rounded to three significant digits, for example 1.2345 →
        // "1.23". Rejected text comes back as given. 1000 passes while 1001 and 0.0009 do not.
        Assert.Equal(ok, ValidationTools.ValidateSignalsFactor(text, out error, out value));
        Assert.Equal(stored, value);
        // The error text is empty exactly when the factor is accepted.
        Assert.Equal(ok, error.Length == 0);
    }

    [Fact]
    public void SignalNamesMustDifferAndUnitsStayShort()
    {
        string error;
        object unit;
        Assert.False(ValidationTools.ValidateSignalsName("UV_A", new List<string> { "UV_A" }, out error));
        Assert.Equal("SIGNAL NAME(Display Name) is duplicated.", error);
        Assert.True(ValidationTools.ValidateSignalsName("UV_A", new List<string> { "UV_B" }, out error));
        // A unit of 24 characters is refused and one of 23 is accepted.
        Assert.False(ValidationTools.ValidateSignalsUnit(new string('u', 24), out error, out unit));
        Assert.True(ValidationTools.ValidateSignalsUnit(new string('u', 23), out error, out unit));
    }

    [Fact]
    public void AnInvalidDeviceNameKeepsTheDialogOpenAndTheConfigurationUnchanged()
    {
        var plugIn = PlugIn(SystemXml(false, false));
        // Starts as Abort, so a recorded None proves the value was read after the OK click.
        DialogResult afterBadOK = DialogResult.Abort;
        WhenShown<ConfigDialogView>(dialog =>
        {
            Find<TextBox>(dialog, "_txDevcieName").Text = "9LC";
            Click(Find<Control>(dialog, "ultraButton_OK"));
            // After a refused OK the result stays None, so the dialog stays open. The test then
            // cancels it itself.
            afterBadOK = dialog.DialogResult;
            dialog.DialogResult = DialogResult.Cancel;
        });

        // Cancelling makes the call return false and leaves the configuration as it was.
        Assert.False(plugIn.ShowConfigurationDialog(0, new Host()));

        Assert.Equal(DialogResult.None, afterBadOK);
        Assert.Equal("LC_1", (string)Driver(plugIn.Configuration).Element("DeviceName"));
    }

    [Fact]
    public void ModuleDialogRefusesADuplicateNameOrInvalidSettingsAndCancelChangesNothing()
    {
        var config = Parse(SystemXml(false, false));
        var list = ShownList(config);
        Find<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "_ultraModuleGrid").Rows[1].Activate();
        var results = new List<DialogResult>();
        WhenShown<ConfigUIFrame>(frame =>
        {
            // The name clashes with the UV detector's, so OK is refused.
            Find<Control>(frame, "_textDeviceName").Text = "UV_1"; // another module's name
            Click(Find<Control>(frame, "_ultraOKButton"));
            results.Add(frame.DialogResult);
            Find<Control>(frame, "_textDeviceName").Text = "Pump_2";
            // With a unique name but an empty model, ModuleConfigUI fails validation and OK is
            // refused again.
            Of<ModuleConfigUI>(frame).Model.Text = ""; // the module refuses its settings
            Click(Find<Control>(frame, "_ultraOKButton"));
            results.Add(frame.DialogResult);
            Click(Find<Control>(frame, "_ultraCancelButton"));
        });

        Click(Find<Control>(list, "_ultraPropertyButton"));

        Assert.Equal(new[] { DialogResult.None, DialogResult.None }, results.ToArray());
        // Neither refused OK nor the cancel wrote anything to the pump.
        Assert.Equal(new[] { "Pump_1", "<Config><Model>LC-20AD</Model></Config>" }, new[] { config.DeviceSettingsList[1].DeviceName, config.DeviceSettingsList[1].CBMConfiguration });
    }

    [Fact]
    public void OptionsRowAppearsOnlyWhenThePackageAsksForResolution()
    {
        PostAutoConfig.Needed = false;
        var list = new ConfigModuleList(Parse(SystemXml(false, false)), new Images());
        // Without resolution only the two module rows exist. The list need not be shown, since
        // only rows are counted.
        Assert.Equal(2, Find<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "_ultraModuleGrid").Rows.Count);
    }

    [Fact]
    public void WizardRefusesAnIgnoredModelAndAnInstrumentErrorAndStaysOnGeneral()
    {
        // One reply names a model on the ignore list; the other is an instrument error.
        foreach (string reply in new[]
        {
            new AutoConfiguration(new[] { "AC_UV" }, new[] { "<Config><Model>SPD-M</Model></Config>" }).ToXmlString(),
            new AutoConfiguration("no instrument").ToXmlString()
        })
        {
            var plugIn = PlugIn(SystemXml(true, false), new List<string> { "SPD-M" });
            string page = null;
            WhenShown<ConfigWizardView>(wizard =>
            {
                // Armed inside the wizard's action, before Next is clicked. The click shows a
                // modal warning and blocks, and this timer closes the warning from within that
                // modal loop.
                WhenShown<Form>(box => box.Close(), f => f != wizard); // the warning
                Click(Find<Control>(wizard, "ultraButton_Next"));
                // Read only after the warning has closed.
                page = Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(wizard, "ultraTabControl_Pages").SelectedTab.Key;
            });

            // The wizard is cancelled by WhenShown, so the call returns false.
            Assert.False(plugIn.ShowConfigurationDialog(0, new Host { Reply = reply }));

            Assert.Equal("General", page);
            // The refused reply leaves the device list untouched.
            Assert.Equal(new[] { "UV", "PUMP" }, Driver(plugIn.Configuration).Element("DeviceList").Elements("Device").Select(d => (string)d.Element("ModuleID")));
        }
    }

    [Fact]
    public void SimulationWizardSkipsTheInstrumentAndUnreadableXmlIsIgnored()
    {
        var plugIn = PlugIn(SystemXml(true, true));
        var host = new Host();
        WhenShown<ConfigWizardView>(wizard =>
        {
            Control next = Find<Control>(wizard, "ultraButton_Next");
            // Three clicks of Next go from General to Finish with no instrument contact.
            Click(next);
            Click(next);
            Click(next);
        });

        Assert.True(plugIn.ShowConfigurationDialog(0, host));

        // In simulation, no command is sent to the host.
        Assert.Empty(host.Sent);
        // Unparsable XML is ignored, and the configuration from the wizard stays in place.
        plugIn.Configuration = "<not-a-configuration/>";
        Assert.Equal("LC_1", (string)Driver(plugIn.Configuration).Element("DeviceName"));
    }
}
