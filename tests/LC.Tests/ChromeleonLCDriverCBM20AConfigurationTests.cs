/*
 * Runs the CBM20A configuration service, its dialog, the signals page, the naming rules and the
 * rack report under xUnit. AutoConfigured turns a virtual module list into a filled Config.
 * HostXml adds the timebase attributes the data system sends. Parse builds a Config from a
 * hand-made device list. WhenShown polls the open forms with a Windows Forms timer, so a test can
 * act on, and then close, the modal window shown by the call it is testing. Job tests push XML
 * through SetConfiguration and read it back through GetConfiguration, GetConnectInfo or
 * GetConfigurationReport, while rule tests call the naming, ordering and rack types directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.LCDriver.CBM20A.AutoConfiguration;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.VirtualMode;
using Xunit;

// The CBM20A configuration (part 068) as the family's configuration plug-in (067) joins it: 067 creates
// ConfigurationService by name in its own domain, hands it the instrument XML, opens its dialog with an
// IRemoteSendReceiveService and reads back the XML, the connection info and the report. The instrument is
// a virtual CBM20A system found by the family's auto configuration (147) on the package of 011.
public class ChromeleonLCDriverCBM20AConfigurationTests
{
    /// <summary>
    /// Answers every request with Reply and records it in Sent, so a test sets the host's answer
    /// and afterwards checks what the service asked.
    /// </summary>
    sealed class Host : IRemoteSendReceiveService
    {
        /// <summary>
        /// The new-instrument test sets lower-case "true" here and expects a refusal, so only this
        /// exact string counts as yes.
        /// </summary>
        public string Reply = "True";
        public readonly List<string> Sent = new List<string>();
        public string SendReceive(string input) { Sent.Add(input); return Reply; }
    }

    // Pump, pump, oven and two detectors: 147 finds one binary pump (11), the oven (B0), two UV detectors (20) and the controller (70).
    private static Config AutoConfigured()
    {
        // Each ModuleAdded call appends a default module of the given kind to the virtual model
        // that auto configuration later reads.
        var model = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
            new CalvetixVirtualAutoConfigDataCreator(), new CalvetixVirtualAutoConfigUIDataCreator()));
        // The two Pump entries come back as one binary pump: the naming test expects Pump,
        // ColumnOven, UV, UV_B and CBM20A, five devices including the controller.
        foreach (var id in new[] { EnumModuleID.Pump, EnumModuleID.Pump, EnumModuleID.Oven, EnumModuleID.Detector, EnumModuleID.Detector })
            model.LCModulesModel.ModuleAdded(model.LCModulesModel.CreateDefaultModuleInformation((int)id));
        // The loopback address given here is what GetConnectInfo and the report's IP line return
        // later.
        var info = new AutoConfigUIData { IPAddress = "127.0.0.1", OptionType = AutoConfigUIData.EnumOption.Virtual, VirtualAutoConfigData = model.GetAutoConfigurationData() };
        var autoConfig = new AutoConfigIF();
        // SetAutoConfigInfo takes the UI data as serialized text, and GetDeviceInformation then
        // yields the module IDs and their settings.
        autoConfig.SetAutoConfigInfo(XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, info));
        string[] ids, settings;
        autoConfig.GetDeviceInformation(out ids, out settings);
        var config = new Config();
        // UpdateConfigData fills the new Config in place, and the tests serialize that object with
        // ToXMLString.
        new AutoConfiguration(ids, settings).UpdateConfigData(config);
        return config;
    }

    // The XML the data system hands over: its Driver element carries the timebase attributes.
    private static string HostXml(string configurationXml, bool isDefault = false, string name = null, string timebase = "TB_A")
    {
        // The XML must have a Driver element with IsDefault and DeviceName children, because
        // Element returns null otherwise and the Add or Value calls below would throw.
        var root = XElement.Parse(configurationXml);
        var driver = root.Element("Driver");
        driver.Add(new XAttribute("timebase", "1"));
        // Adds timebaseName0 through timebaseName15: only slot 0 takes the caller's timebase, and
        // the rest get TB_1 to TB_15, so a test can look for its own name (TB_A) in what the
        // service sends.
        for (int i = 0; i < 16; i++) driver.Add(new XAttribute("timebaseName" + i, i == 0 ? timebase : "TB_" + i));
        driver.Element("IsDefault").Value = isDefault ? "True" : "False";
        // A null name leaves the configuration's own DeviceName unchanged.
        if (name != null) driver.Element("DeviceName").Value = name;
        return root.ToString();
    }

    /// <summary>
    /// ModelName is the module ID plus "-M", CBMConfiguration holds an empty Config element as
    /// text, and a null rack adds nothing because LINQ to XML skips null content.
    /// </summary>
    private static XElement Device(string name, string moduleID, string unitID, int order, XElement rack = null)
    {
        return new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), name),
            new XElement("Enabled", "true"), new XElement("ModuleID", moduleID), new XElement("UnitID", unitID),
            new XElement("DeviceOrder", order), new XElement("ModelName", moduleID + "-M"), new XElement("CBMConfiguration", "<Config/>"), rack);
    }

    private static IConfiguration Parse(params XElement[] devices)
    {
        IConfiguration created;
        // The success is asserted here, so a rule test built on Parse fails at this point if the
        // XML shape is refused; the Driver carries PackageKey CBM20A and DeviceName LC_1.
        Assert.True(new Config().TryCreateChanged(new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", "CBM20A"),
            new XElement("DeviceName", "LC_1"), new XElement("DeviceList", devices))).ToString(), out created));
        return created;
    }

    private static XElement Driver(string xml)
    {
        return XElement.Parse(xml).Element("Driver");
    }

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Find searches every descendant, so Single throws if the name is missing or appears more
        // than once anywhere in the tree.
        return (T)root.Controls.Find(name, true).Single();
    }

    private static void Click(Control button)
    {
        // OnClick is protected on Control, so reflection raises the Click event on any control
        // type, including ones without a public click method.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
    }

    // Acts on the next shown form that matches; a form still open after the action is cancelled so no test hangs.
    private static void WhenShown(Func<Form, bool> which, Action<Form> act)
    {
        // Polls every 50 ms; after 200 empty ticks, about ten seconds, it stops looking and act
        // never runs.
        var timer = new Timer { Interval = 50 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            // Only visible forms match, so a form that exists but is not yet shown is picked up on
            // a later tick.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
            if (form == null)
            {
                if (++ticks > 200) timer.Stop();
                return;
            }
            // The timer is stopped before act, so the action runs once even if act pumps messages
            // while it works.
            timer.Stop();
            try
            {
                act(form);
            }
            finally
            {
                // Setting DialogResult on a modal form closes it, so the blocked call returns even
                // if act threw or left the form open; a form act already closed is no longer
                // visible and is left alone.
                if (form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
    }

    // ---- jobs ----

    // As 067 creates it: by name, in a domain of its own whose base is the plug-in folder.
    [Fact]
    public void ServiceGivesANewDefaultCBM20AConfiguration()
    {
        // The new domain's ApplicationBase is the configuration assembly's folder, so that
        // assembly's dependencies resolve from there.
        string folder = System.IO.Path.GetDirectoryName(typeof(Config).Assembly.Location);
        var setup = AppDomain.CurrentDomain.SetupInformation;
        setup.ApplicationBase = folder;
        var domain = AppDomain.CreateDomain("Calvetix.CBM20A.Test", null, setup);
        // The result is a proxy across the domain boundary; "as" gives null if the created type
        // does not implement IRemoteConfigurationService.
        var service = domain.CreateInstanceFromAndUnwrap(System.IO.Path.Combine(folder, "Calvetix.ChromeleonLCDriver.CBM20A.Configuration.dll"),
            "Calvetix.ChromeleonLCDriver.CBM20A.Configuration.ConfigurationService") as IRemoteConfigurationService;

        // No SetConfiguration call comes before this, so what is read back is the service's
        // default: package CBM20A, IsDefault True, connection Demo and no devices.
        var driver = Driver(service.GetConfiguration());

        Assert.Equal(new[] { "CBM20A", "True", "Demo" },
            new[] { (string)driver.Element("PackageKey"), (string)driver.Element("IsDefault"), (string)driver.Element("ConnectionInfo") });
        Assert.Empty(driver.Element("DeviceList").Elements());
        // Unloading releases the assemblies loaded into the domain; this line is skipped if an
        // assertion above fails.
        AppDomain.Unload(domain);
    }

    [Fact]
    public void InstrumentXmlIsTakenAndGivenBack()
    {
        var service = new ConfigurationService();

        // The name argument overwrites DeviceName with LC_7 so the host's name can be seen
        // surviving the round trip; isDefault stays false.
        service.SetConfiguration(HostXml(AutoConfigured().ToXMLString(), name: "LC_7"));

        var driver = Driver(service.GetConfiguration());
        Assert.Equal(new[] { "LC_7", "False" }, new[] { (string)driver.Element("DeviceName"), (string)driver.Element("IsDefault") });
        // These are module IDs, not unit IDs: the pump's module ID is BGE while its unit ID is
        // PUMP.
        Assert.Equal(new[] { "BGE", "OVEN", "UVD", "UVD", "SYSCON" }, driver.Element("DeviceList").Elements("Device").Select(d => (string)d.Element("ModuleID")));
        Assert.Equal("127.0.0.1", service.GetConnectInfo());
    }

    [Fact]
    public void DialogOpensOnTheConfigurationAndAnEditedNameReachesIt()
    {
        var service = new ConfigurationService();
        service.SetConfiguration(HostXml(AutoConfigured().ToXMLString()));
        string[] tabs = null;
        // Armed before ShowConfigurationDialog because that call blocks until the dialog closes;
        // the callback reads the tab keys, renames the instrument and presses OK from inside the
        // modal loop.
        WhenShown(f => f is ConfigDialogView, dialog =>
        {
            tabs = Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(dialog, "ultraTabControl_Pages").Tabs
                .Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Select(t => t.Key).ToArray();
            Find<TextBox>(dialog, "_txDevcieName").Text = "LC_2";
            Click(Find<Control>(dialog, "ultraButton_OK"));
        });
        var host = new Host();

        Assert.True(service.ShowConfigurationDialog(0, host));

        Assert.Equal(new[] { "General", "Instruments", "Modules", "Rack", "Signal" }, tabs);
        Assert.Equal("LC_2", (string)Driver(service.GetConfiguration()).Element("DeviceName"));
        // For an existing, non-default instrument the dialog sends nothing to the host.
        Assert.Empty(host.Sent);
    }

    [Fact]
    public void ReportDescribesEachModuleUnderItsLabelAndTheSignals()
    {
        var service = new ConfigurationService();
        service.SetConfiguration(HostXml(AutoConfigured().ToXMLString()));

        string report = service.GetConfigurationReport();

        // The leading tabs are part of each expected line, so the indent is checked as well: the
        // IP address at one tab, modules at two, a signal under its module at three.
        foreach (string line in new[] { "\tIP Address: 127.0.0.1", "\t\tPump: Pump", "\t\tOven: ColumnOven", "\t\tUV Detector: UV_B",
                                        "\t\tSystem controller: CBM20A", "\t\t\tUV_VIS_4" })
            Assert.Contains(line, report);
    }

    // 078's signals page on the signals 068 names itself ("BGE-1 PumpA Pressure": no name a user may type) lets the wizard
    // finish; a name typed into the grid is still checked.
    [Fact]
    public void SignalsPagePassesTheProductsOwnSignalNamesAndChecksATypedOne()
    {
        // Initialize runs after DDKConfiguration is assigned by the initializer, so the page fills
        // from the auto configured system.
        var page = new SignalsConfigPage(false) { DDKConfiguration = AutoConfigured() };
        page.Initialize();

        Assert.True(page.ValidatePage());

        var row = Find<DataGridView>(page, "_grid").Rows[0];
        // The value differs from the product's own name only by a trailing 2, so it counts as a
        // typed name and must fail validation with an error text on the row.
        row.Cells[2].Value = "BGE-1 PumpA Pressure2";
        Assert.False(page.ValidatePage());
        Assert.NotEmpty(row.ErrorText);
    }

    // ---- rules ----

    [Fact]
    public void AutoConfiguredModulesAreNamedAndNumberedByKind()
    {
        var devices = AutoConfigured().DeviceSettingsList;

        // The second detector of a kind gets a letter suffix (UV_B), matching the DeviceNameFilter
        // rows below where UVD with order 3 gives UV_C.
        Assert.Equal(new[] { "Pump", "ColumnOven", "UV", "UV_B", "CBM20A" }, devices.Select(d => d.DeviceName));
        Assert.Equal(new[] { "PUMP", "OVEN", "UVD", "UVD", "SYSCON" }, devices.Select(d => d.UnitID));
        Assert.Equal(new[] { "BGE-1 PumpA Pressure", "BGE-1 PumpA extra pressure", "BGE-1 PumpB Pressure", "BGE-1 PumpB extra pressure" },
            devices[0].SignalSettingsList.Select(s => s.Name));
        // UV_VIS numbering carries on across detectors, so the first detector takes 1 and 2 and
        // the second 3 and 4, while the cell temperature carries the unit number.
        Assert.Equal(new[] { "UV_VIS_1", "UV_VIS_2", "UVD-1 Cell temperature" }, devices[2].SignalSettingsList.Select(s => s.Name));
        Assert.Equal(new[] { "UV_VIS_3", "UV_VIS_4", "UVD-2 Cell temperature" }, devices[3].SignalSettingsList.Select(s => s.Name));
    }

    [Fact]
    public void AllPumpTypesShareOneUnitCounterAndUnlistedKindsAreOne()
    {
        // Worked through: 10 and 11 are both pumps on one counter (1, 2), B0 gives 1, the two 20s
        // give 1 and 2, both 01 entries give 1 because that kind is not counted, and 70 gives 1.
        Assert.Equal(new[] { 1, 2, 1, 1, 2, 1, 1, 1 }, new Config().GetUnitOrderList(new[] { "10", "11", "B0", "20", "20", "01", "01", "70" }));
    }

    [Theory]
    [InlineData("UVD", 3, null, "UV_C")]
    [InlineData("BINPUMP", 2, null, "Pump_B")]
    [InlineData("UVD", 5, null, "UV")]
    [InlineData("AD", 1, null, "AD_1")]
    [InlineData("SAMPLER", 2, null, "Sampler")]
    [InlineData("NEWMODULE", 1, null, "NEWMODULE")]
    [InlineData("SYSCON", 1, "LC_1", "LC_1")]
    [InlineData("SYSCON", 1, "", "HPLC_System")]
    [InlineData("OVEN", 1, "LC_1", "ColumnOven")]
    public void DeviceNamesFollowTheModuleKindAndUnitOrder(string moduleID, int unitOrder, string controller, string name)
    {
        // A null controller selects the two-argument overload; the SYSCON rows show a non-empty
        // controller name is used as is and an empty one falls back to HPLC_System, while OVEN
        // ignores it.
        Assert.Equal(name, controller == null ? DeviceNameFilter.Filter(moduleID, unitOrder) : DeviceNameFilter.Filter(moduleID, unitOrder, controller));
    }

    [Fact]
    public void ANewInstrumentOpensOnlyWhenTheHostAnswersExactlyTrue()
    {
        var service = new ConfigurationService();
        // The configuration is marked default with TB_A in timebase slot 0, which makes the
        // service ask the host before opening.
        service.SetConfiguration(HostXml(new Config().ToXMLString(), isDefault: true, timebase: "TB_A"));
        var host = new Host { Reply = "true" };
        bool warned = false;
        // Matches any visible form that is neither the wizard nor the dialog, namely the warning
        // shown after the refusal; closing it lets the call return.
        WhenShown(f => !(f is ConfigWizardView) && !(f is ConfigDialogView), box => { warned = true; box.Close(); });

        Assert.False(service.ShowConfigurationDialog(0, host));

        Assert.True(warned);
        // Exactly one request reaches the host, and it names the timebase.
        Assert.Contains("TB_A", Assert.Single(host.Sent));
    }

    [Fact]
    public void RemoteStartPortOnlyWithoutSamplerAndTheControllerNameIsFixedOnTheModulePage()
    {
        var config = AutoConfigured();

        // The auto configured system has no sampler, so the remote start port is enabled.
        Assert.True(config.EnableRemoteStartPort);
        Assert.False(Parse(Device("Sampler", "SAMPLER", "SAMPLER", 1)).EnableRemoteStartPort);
        Assert.False(config.CanEditDeviceNameOnModulePage("SYSCON"));
        Assert.True(config.CanEditDeviceNameOnModulePage("UVD"));
    }

    [Fact]
    public void ParsedDevicesMarkTheFirstPumpAndWhetherAnyPumpIsInstalled()
    {
        // Both ISO devices have unit PUMP; only the first in list order is marked IsFirstPump,
        // while PumpInstalled is set on every device, including the oven.
        var withPumps = Parse(Device("Pump", "ISO", "PUMP", 1), Device("Oven", "OVEN", "OVEN", 2), Device("Pump_B", "ISO", "PUMP", 3))
            .DeviceSettingsList.Cast<ICBMDeviceSettings>().ToList();
        var noPump = Parse(Device("Oven", "OVEN", "OVEN", 1)).DeviceSettingsList.Cast<ICBMDeviceSettings>().Single();

        Assert.Equal(new[] { true, false, false }, withPumps.Select(d => d.IsFirstPump));
        Assert.All(withPumps, d => Assert.True(d.PumpInstalled));
        Assert.False(noPump.PumpInstalled);
    }

    [Fact]
    public void UnparsableXmlIsRefusedButTheConfigurationIsStillHandedOut()
    {
        IConfiguration created;

        // XML without a Driver is refused, yet created is still a Config, so callers must test the
        // return value rather than check for null.
        Assert.False(new Config().TryCreateChanged("<Configuration><NoDriver/></Configuration>", out created));
        Assert.IsType<Config>(created);
    }

    private static XElement Rack(bool auto, bool changer, params string[] positionsAndTypes)
    {
        var types = new XElement("RackTypes");
        // The arguments come in id, type pairs; an odd count would index past the end of the
        // array.
        for (int i = 0; i < positionsAndTypes.Length; i += 2)
            types.Add(new XElement("RackType", new XAttribute("id", positionsAndTypes[i]), positionsAndTypes[i + 1]));
        return new XElement("Rack", new XElement("EnableAutoDetection", auto ? "true" : "false"), new XElement("HasRackChanger", changer ? "true" : "false"),
            new XElement("MTPOrder", "RowMajor"), types);
    }

    private static SectionType RackReport(XElement rack)
    {
        var option = new ReportOption();
        // The sampler device carries the rack element, and AddAdditionalInfomation appends to the
        // list, from which this helper expects exactly one section.
        option.SetConfiguration(Parse(Device("Sampler", "SAMPLER", "SAMPLER", 1, rack)));
        var sections = new List<SectionType>();
        option.AddAdditionalInfomation(sections);
        return Assert.Single(sections);
    }

    [Fact]
    public void RackReportListsTheChangerStacksFromDToAAndTheMTPOrder()
    {
        // The Normal position holds ChangerRack, and changers A to D hold RA to RD.
        var rack = RackReport(Rack(false, true, "Normal", "ChangerRack", "Changer_A", "RA", "Changer_B", "RB", "Changer_C", "RC", "Changer_D", "RD"));

        Assert.Equal(new[] { "AutomaticRackTypeDetection", "RackChangerRackSettings", "MTPSectionSettings" }, rack.Section.Select(s => s.ID));
        // The changer stacks are listed in reverse: D first, down to A.
        Assert.Equal(new[] { "RD", "RC", "RB", "RA" }, rack.Section[1].Parameter.Select(p => p.Value));
        // RowMajor is reported as "Row Order".
        Assert.Equal("MTP order: Row Order", rack.Section[2].Name);
    }

    [Fact]
    public void RackReportWithAutomaticDetectionHasOnlyTheOnLine()
    {
        var rack = RackReport(Rack(true, false, "Normal", "R1"));

        // With detection on, neither the rack types nor the MTP order appear in the report.
        Assert.Equal("Automatic rack type detection: On", Assert.Single(rack.Section).Name);
    }

    [Fact]
    public void ATrayWithoutChangerSavesTheStoredChangerRackUnchanged()
    {
        // Built with detection and changer both off, and the Normal position mapped to
        // ChangerRack.
        var setting = new RackSetting(false, false, new Dictionary<RackPositionID, string> { { RackPositionID.Normal, "ChangerRack" } }, MTPOrderType.RowMajor);
        var tray = new TrayNormal { RackSetting = setting };
        tray.InitializeContorl();

        // UpdateRackSettings writes back into the same RackSetting object, which is why the map is
        // read from setting afterwards.
        tray.UpdateRackSettings();

        Assert.Equal("ChangerRack", setting.RackTypeMap[RackPositionID.Normal]);
    }

    [Fact]
    public void NeedleStrokeTablePadsRackCodesToTheLongestValue()
    {
        // The formatter type is not public, so it is created by name with nonPublic set to true
        // and used through ITableFormatter.
        var formatter = (Calvetix.ChromeleonLCDriver.DataHelper.ITableFormatter)Activator.CreateInstance(
            typeof(Config).Assembly.GetType("Calvetix.ChromeleonLCDriver.CBM20A.Configuration.NeedleStrokTableFormatter"), true);
        var table = new TableType
        {
            Name = "Needle stroke",
            Row = new[] {
                new RowType { Parameter = new[] { new ParameterType { ID = "RackCode", Value = "MTP96" }, new ParameterType { ID = "Stroke", Value = "52" } } },
                new RowType { Parameter = new[] { new ParameterType { ID = "RackCode", Value = "Vial1.5mL" }, new ParameterType { ID = "Stroke", Value = "46" } } } }
        };

        // 2 is the indent depth: the table name gets two tabs and the header and rows get three.
        string text = formatter.FormatTableType(2, table);

        // The longest rack code, Vial1.5mL, has 9 characters, so the column is 10 wide: MTP96 gets
        // five spaces and Type six. The 28 dashes match the header line's length, and the trailing
        // empty string means the text ends with a newline.
        Assert.Equal(string.Join(Environment.NewLine, "\t\tNeedle stroke", "\t\t\tType      Needle stroke [mm]", "\t\t\t----------------------------",
            "\t\t\tMTP96     52", "\t\t\tVial1.5mL 46", ""), text);
    }
}
