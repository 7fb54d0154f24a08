/*
 * Tests the generic GC module driver's config, process, control, generic, combined-config and
 * auto-config interfaces, and the WinForms pages built on them. The nested types stand in for the
 * host and the device. Log keeps only error messages. Provider hands out Start and Stop commands
 * carried out by Device. Panel, Reply and Sender record what the unified status page routes, asks
 * and sends. The XML helpers build demo config, status and method documents by concatenating
 * strings, and Value reads one named descendant. UI tests place a page in a plain Form through
 * Open, type into its text boxes or press its buttons, and then read the XML the page gives back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Xunit;

// Part 140: the generic GC module driver (config, process, control, generic interfaces and their pages)
// run on the demo data of 141 and on a small module of the kind 101/117/124 build on it.
public class GCUCDriverTests
{
    // ---- a module as the GC drivers build it: its method holds the demo config and one program item ----

    public class OvenMethod : MethodDataBase<OvenMethod>
    {
        /// <summary>
        /// The method carries its own demo config, so its XML holds a DemoConfig element next to
        /// Program, and a config set on the interfaces replaces the DemoData inside it.
        /// </summary>
        public DefaultConfigData Config { get; private set; }
        public StringData Program { get; private set; }

        public OvenMethod() : base("OvenMethod", "Oven method", true, false, "DemoConfig")
        {
            Config = (DefaultConfigData)new DefaultConfigDataCreator().Create();
            // The program starts as "P0".
            Program = new StringData("Program", "Program", "P0", true, false);
        }
    }

    // The auto-configuration details a user enters: where the device is.
    public class LinkInfo : StructDataBase<LinkInfo>, IAutoConfigInfo
    {
        public StringData Address { get; private set; }

        public LinkInfo() : base("LinkInfo", "Link", true, false)
        {
            Address = new StringData("Address", "Address", "10.0.0.1", true, false);
        }

        /// <summary>
        /// Each call returns a new UCConnectionInfo with no settings of its own.
        /// </summary>
        public IUCConnectionInfo CreateConnectionInfo() { return new UCConnectionInfo(); }
    }

    // The device side of auto-configuration: the module asks the device (here: answers with the address) for its config.
    private class LinkAutoConfig : AutoConfigIF<LinkInfo, DefaultConfigData>
    {
        /// <summary>
        /// Starts with a fresh default config and reports the device ID "GC1" in
        /// GetDeviceInformation.
        /// </summary>
        public LinkAutoConfig() : base(new LinkInfo(), Config(), "GC1", new Log()) { }

        protected override DefaultConfigData CreateConfigData(LinkInfo autoConfigInfo)
        {
            string address = autoConfigInfo.Address.GetStringValue();
            // The address "unreachable" throws, which is how the tests model a device that does
            // not answer.
            if (address == "unreachable")
                throw new InvalidOperationException("no answer");
            return (DefaultConfigData)Config().CreateChanged(new StringValue("DemoData", "GC at " + address));
        }
    }

    private class Log : ILogger
    {
        public readonly List<string> Errors = new List<string>();
        /// <summary>
        /// Only Error-level messages are kept, so tests can compare the full error list; every
        /// other log call is discarded.
        /// </summary>
        public void LogMessage(ELogLevel logLevel, string message) { if (logLevel == ELogLevel.Error) Errors.Add(message); }
        public void LogException(ELogLevel logLevel, string message, Exception exception) { }
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    private class Device : INoArgCommandPerformer
    {
        /// <summary>
        /// Every command succeeds with the result "Done".
        /// </summary>
        public ICommandResult Perform(CommandInfo commandInfo) { return new DefaultCommandResult("Done", commandInfo, true); }
    }

    private class Provider : ICommandProvider
    {
        /// <summary>
        /// Start comes before Stop; tests rely on this order for item lists and button order.
        /// </summary>
        public readonly List<ICommand> Commands = new List<ICommand>
        {
            new CommandNoArg("Start", "GC", "Start", "Start", new Device(), new DefaultCommandXMLFormat()),
            new CommandNoArg("Stop", "GC", "Stop", "Stop", new Device(), new DefaultCommandXMLFormat()),
        };
        public void UpdateConfig(string configXML) { }
        public void UpdateConfig(IValueAbstruct configValue) { }
        /// <summary>
        /// Returns a new list, so callers cannot change Commands through it.
        /// </summary>
        public List<ICommand> GetCommandCollection() { return new List<ICommand>(Commands); }
    }

    /// <summary>
    /// A fresh default config on each call, whose DemoData is "DEMO".
    /// </summary>
    private static DefaultConfigData Config() { return (DefaultConfigData)new DefaultConfigDataCreator().Create(); }

    /// <summary>
    /// ConfigXml("X") gives
    /// &lt;DemoConfig&gt;&lt;DemoData&gt;X&lt;/DemoData&gt;&lt;/DemoConfig&gt;; the text is
    /// inserted as is, so it must be valid XML content.
    /// </summary>
    private static string ConfigXml(string demoData) { return "<DemoConfig><DemoData>" + demoData + "</DemoData></DemoConfig>"; }

    /// <summary>
    /// The status nests a whole config and then its own DemoData, so DemoData appears twice in it.
    /// </summary>
    private static string StatusXml(string config, string demoData) { return "<DemoStatus>" + ConfigXml(config) + "<DemoData>" + demoData + "</DemoData></DemoStatus>"; }

    /// <summary>
    /// The method's embedded config always carries DemoData "DEMO"; the program text is the only
    /// variable part.
    /// </summary>
    private static string MethodXml(string program) { return "<OvenMethod><DemoConfig><DemoData>DEMO</DemoData></DemoConfig><Program>" + program + "</Program></OvenMethod>"; }

    /// <summary>
    /// Single throws if the element is absent or repeated, which is why status XML, with two
    /// DemoData elements, is read by StatusText instead.
    /// </summary>
    private static string Value(string xml, string id) { return XElement.Parse(xml).Descendants(id).Single().Value; }

    private static IEnumerable<Control> All(Control parent)
    {
        foreach (Control one in parent.Controls)
        {
            yield return one;
            foreach (Control inner in All(one))
                yield return inner;
        }
    }

    private static Form Open(Control content)
    {
        // The culture is fixed to invariant before the page is built, so the text shown in editors
        // does not depend on the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        var form = new Form { Width = 600, Height = 500 };
        form.Controls.Add(content);
        // Show is modeless, so the test goes on to drive the page directly.
        form.Show();
        return form;
    }

    private static StatusUI<DefaultStatusData> StatusPage(DefaultStatusData status, ICommandProvider provider)
    {
        // Builds the status page with the default view-model, command and direct-control
        // factories.
        return new StatusUI<DefaultStatusData>(status, provider,
            new DefaultViewModelFactory<DefaultStatusData>(), new DefaultViewModelCommandFactory(), new DefaultUIDirectControl(), new Log());
    }

    // A module page as the unified status page sees it: it claims config and status by root element.
    private class Panel : IStatusUIElement
    {
        private readonly string _tag;
        public readonly List<string> Got = new List<string>();
        public IDirectControlXMLSender Sender;
        public EDirectControlRW? Access;
        public Panel(string tag) { _tag = tag; }
        /// <summary>
        /// Claims a config whose root is the tag plus "Config" (e.g. GCConfig) and a status whose
        /// root is the tag plus "Status".
        /// </summary>
        public bool IsCorresponding(string xml) { return XElement.Parse(xml).Name.LocalName == _tag + "Config"; }
        public bool IsCorrespondingStatus(string xml) { return XElement.Parse(xml).Name.LocalName == _tag + "Status"; }
        /// <summary>
        /// Each routed call is recorded with its kind, in order, for the routing assertions.
        /// </summary>
        public void SetConfigSettings(string xml) { Got.Add("config " + xml); }
        public void ReturnedRequestResponse(string xml) { Got.Add("response " + xml); }
        public void SetDeviceStatus(string xml) { Got.Add("status " + xml); }
        /// <summary>
        /// Keeps the last access level granted, which stays null if none is set.
        /// </summary>
        public void SetReadonly(EDirectControlRW access) { Access = access; }
        /// <summary>
        /// Keeps the sender the unified page hands over, so a test can send through it as the
        /// module would.
        /// </summary>
        public void SetExternalDirectControlSender(IDirectControlXMLSender sender) { Sender = sender; }
        public void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode) { }
        public void SetSystemChecking(bool isInSystemCheck) { }
    }

    // The host's answer to a driver request.
    private class Reply : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    private class Sender : IDirectControlXMLSender
    {
        public readonly List<string> Sent = new List<string>();
        /// <summary>
        /// Only the root element name is recorded; request responses get the prefix "request ".
        /// </summary>
        public void SendAsDirectControl(string directControlXML) { Sent.Add(XElement.Parse(directControlXML).Name.LocalName); }
        public void SendAsRequestResponse(string requestResponseXML) { Sent.Add("request " + XElement.Parse(requestResponseXML).Name.LocalName); }
        public void DoLogEntry(string strLogMessage, string strENErrorMessage) { }
    }

    /// <summary>
    /// Reads the status's own DemoData child, not the one inside its nested config.
    /// </summary>
    private static string StatusText(DefaultStatusData status) { return XElement.Parse(status.GetXmlValue()).Element("DemoData").Value; }

    // ---- jobs ----

    [Fact]
    public void TheConfigIFTakesTheConfigurationItIsGivenAndReportsAndAuditsIt()
    {
        DefaultConfigData config = Config();
        var configIF = new ConfigIF<DefaultConfigData>(config, new DefaultReportDataFactory<DefaultConfigData>(), new DefaultAuditTrailFactory<DefaultConfigData>(), new Log());

        string defaults;
        // The defaults are read before the new config is set, so they still hold "DEMO".
        configIF.GetDefaultConfigSettings(out defaults);
        configIF.SetConfigSettings(ConfigXml("GC-2030 #7"));

        Assert.Equal("DEMO", Value(defaults, "DemoData"));
        // SetConfigSettings writes into the very config object given to the constructor.
        Assert.Equal("GC-2030 #7", Value(config.GetXmlValue(), "DemoData"));
        Assert.Contains("Demo data:", configIF.FormatConfigSettings());
        Assert.Contains("GC-2030 #7", configIF.FormatConfigSettings());
        Assert.Equal("GC-2030 #7", XElement.Parse(configIF.FormatConfigSettingsXML()).Descendants("Value").Single().Value);
        // The audit trail compares the default XML with the new XML and describes the one changed
        // field.
        Assert.Equal("Demo Configuration - Demo data was changed from DEMO to GC-2030 #7", configIF.GetConfigAuditTrail(defaults, ConfigXml("GC-2030 #7")).Trim());
        Assert.Equal("Changed", XElement.Parse(configIF.GetConfigAuditTrailXML(defaults, ConfigXml("GC-2030 #7"))).Descendants("Operation").Single().Value);
    }

    [Fact]
    public void AConfigIFMadeWithoutFactoriesReportsAndAuditsItsDefaultConfiguration()
    {
        // Without factories the interface still reports and audits, starting from the default
        // "DEMO" config.
        var configIF = new ConfigIF<DefaultConfigData>();

        Assert.Contains("Demo data:", configIF.FormatConfigSettings());
        Assert.Equal("DEMO", XElement.Parse(configIF.FormatConfigSettingsXML()).Descendants("Value").Single().Value);
        Assert.Equal("Demo Configuration - Demo data was changed from DEMO to GC-2030 #7", configIF.GetConfigAuditTrail(ConfigXml("DEMO"), ConfigXml("GC-2030 #7")).Trim());
    }

    [Fact]
    public void TheProcessIFTakesAMethodUnderTheCurrentConfigValidatesReportsAndAuditsIt()
    {
        var processIF = new ProcessIF<OvenMethod>(new OvenMethod());

        // The config is set before the method is loaded.
        processIF.SetConfigSettings(ConfigXml("GC-2030 #7"));
        processIF.SetMethodSettings(MethodXml("P1"));
        string method, inconsistencies;
        processIF.GetMethodSettings(out method);

        Assert.Equal("P1", Value(method, "Program"));
        // The returned method carries the current config's DemoData, not the "DEMO" written in
        // MethodXml.
        Assert.Equal("GC-2030 #7", Value(method, "DemoData"));
        Assert.True(processIF.ValidateEntireMethod());
        Assert.Equal(EConsistentMethod.eConsistent, processIF.IsConsistentMethod(method, out inconsistencies));
        string report = processIF.FormatMethodSettings();
        Assert.Contains("Program:", report);
        Assert.Contains("P1", report);
        Assert.Contains("GC-2030 #7", report);
        // The second method is the first with P1 replaced by P2, so the trail reports only the
        // Program change.
        Assert.Equal("Oven method - Program was changed from P1 to P2", processIF.GetMethodSettingsAuditTrail(method, method.Replace(">P1<", ">P2<")).Trim());
    }

    [Fact]
    public void TheControlIFConnectsInDemoTakesTheConfigAndAnswersTheRunCycle()
    {
        IStatusData status = new DefaultStatusDataCreator().Create();
        IMethodData method = new OvenMethod();
        var control = new ControlIF(status, method, new DefaultControlExceptionFactory(), new Log());
        var states = new List<EDeviceConnectionStates>();
        // Connection state changes are recorded in the order they are raised.
        control.SetDeviceConnectionState += state => states.Add(state);

        control.InitializeDevice();
        control.SetConfigSettings(ConfigXml("GC-2030 #7"));
        string xmlStatus;
        control.GetDeviceStatus(out xmlStatus);
        control.StartRun();
        EDeviceReadyForInjection ready = control.IsDeviceReadyForInjection();
        bool complete = control.IsDeviceRunComplete();
        control.TerminateDevice();

        // InitializeDevice reports online and TerminateDevice offline, with nothing in between.
        Assert.Equal(new[] { "eOnline", "eOffline" }, states.Select(one => one.ToString()));
        // The config reaches both the status data and the method given to the control interface.
        Assert.Equal("GC-2030 #7", Value(status.GetConfig().GetXmlValue(), "DemoData"));
        Assert.Equal("GC-2030 #7", Value(method.GetConfig().GetXmlValue(), "DemoData"));
        // In demo the device status comes back as an empty string, the device is ready at once,
        // and the run is complete at once.
        Assert.Equal(string.Empty, xmlStatus);
        Assert.Equal(EDeviceReadyForInjection.eDeviceReady, ready);
        Assert.True(complete);
    }

    [Fact]
    public void TheGenericIFListsTheModuleCommandsAndAnItemRunsItsCommand()
    {
        var genericIF = new GenericIF(new Log(), new Provider());
        IUCGenericItemBase[] items;
        IUCGenericItemBase stop;
        var sent = new List<string>();

        genericIF.SetConfigSettings(ConfigXml("GC-2030 #7"));
        genericIF.GetAllItems(out items);
        genericIF.GetItem("Stop", out stop);
        ((IUCGenericIFCommonControl)stop).RequestResponse += xml => sent.Add(XElement.Parse(xml).Name.LocalName);
        ((IUCGenericItemAction)stop).Execute();

        // Items keep the provider's order.
        Assert.Equal(new[] { "Start", "Stop" }, items.Select(one => ((IUCGenericItem)one).ID));
        Assert.Equal(new[] { "Stop" }, sent);
    }

    [Fact]
    public void TheStatusPageOpensShowsTheDeviceStatusAndSendsItsCommands()
    {
        var status = (DefaultStatusData)new DefaultStatusDataCreator().Create();
        StatusUI<DefaultStatusData> page = StatusPage(status, new Provider());
        var sent = new List<string>();
        page.DirectControl += xml => sent.Add(XElement.Parse(xml).Name.LocalName);

        using (Form form = Open(page))
        {
            page.SetConfigSettings(ConfigXml("GC-2030 #7"));
            // The first text box shows the config's DemoData and the second the status DemoData,
            // still "DEMO" before any status arrives.
            Assert.Equal(new[] { "GC-2030 #7", "DEMO" }, All(page).OfType<TextBox>().Select(one => one.Text));
            page.SetDeviceStatus(StatusXml("GC-2030 #7", "Running"));
            // The first DefaultDirectUI's button belongs to Start, the first command, and raises
            // DirectControl.
            All(page).OfType<DefaultDirectUI>().First().Controls.OfType<Button>().Single().PerformClick();
        }

        Assert.Equal("Running", StatusText(status));
        Assert.Equal(new[] { "Start" }, sent);
    }

    [Fact]
    public void TheConfigPageOpensWithTheSettingsAndGivesBackTheEdits()
    {
        var page = new ConfigUI<DefaultConfigData>(Config(), new DefaultViewModelFactory<DefaultConfigData>(), new DefaultUI(), new Log());
        int dirty = 0;
        page.DirtyEvent += () => dirty++;
        string xml;

        using (Form form = Open(page))
        {
            page.SetConfigSettings(ConfigXml("GC-2030 #7"));
            TextBox demoData = All(page).OfType<TextBox>().Single();
            Assert.Equal("GC-2030 #7", demoData.Text);
            // Loading settings does not make the page dirty; typing into the field does.
            Assert.False(page.IsDirty());

            demoData.Text = "GC-2030 #8";
            Assert.True(page.IsDirty());
            // The returned XML holds the edited value.
            page.GetConfigSettings(out xml);
            Assert.True(page.ValidateConfigSettings());
        }

        Assert.Equal("GC-2030 #8", Value(xml, "DemoData"));
        Assert.True(dirty > 0);
    }

    [Fact]
    public void TheMethodPageOpensWithTheMethodAndGivesBackTheEdits()
    {
        var page = new MethodUI<OvenMethod>(new OvenMethod(), new DefaultViewModelFactory<OvenMethod>(), new DefaultUI(), new Log());
        page.DirtyEvent += () => { };
        string xml;

        using (Form form = Open(page))
        {
            // The method is loaded first and the config after it; the config's DemoData then ends
            // up in the returned method.
            page.SetMethodSettings(MethodXml("P1"));
            page.SetConfigSettings(ConfigXml("GC-2030 #7"));
            TextBox program = All(page).OfType<TextBox>().Single(one => one.Text == "P1");
            program.Text = "P2";
            page.GetMethodSettings(out xml);
            Assert.True(page.ValidateMethodSettings());
        }

        Assert.Equal("P2", Value(xml, "Program"));
        Assert.Equal("GC-2030 #7", Value(xml, "DemoData"));
    }

    [Fact]
    public void TheCombinedConfigIFSetsEachModuleConfigurationAndGivesThemBack()
    {
        var combined = new CombinedConfigIF();
        IUCCombinedConfigModuleInfo[] modules = null;
        string xml;

        // Device IDs and config XML are passed as parallel arrays.
        combined.SetModuleConfigurations(new[] { "DemoConfig" }, new[] { ConfigXml("GC-2030 #7") });
        combined.GetModuleConfigurations(ref modules);
        combined.GetConfigSettings(out xml);

        Assert.Equal("DemoConfig", modules.Single().ModuleDeviceID);
        Assert.Equal("GC-2030 #7", Value(modules.Single().ModuleConfiguration, "DemoData"));
        // The combined XML keeps each module's XML as the text of an element named by its ID, so
        // that text is parsed again to reach DemoData.
        Assert.Equal("GC-2030 #7", Value(XElement.Parse(xml).Element("DemoConfig").Value, "DemoData"));
    }

    [Fact]
    public void TheCombinedConfigPageShowsATabPerModuleAndGivesBackTheCombinedConfig()
    {
        var gc = new ConfigUI<DefaultConfigData>(Config(), new DefaultViewModelFactory<DefaultConfigData>(), new DefaultUI(), new Log());
        gc.SetConfigSettings(ConfigXml("GC-2030 #7"));
        // The page gets a map from module ID to config page, and a combined data object with the
        // same IDs.
        var tabs = new DefaultCombinedConfigUICtrl(new Dictionary<string, IUCUIConfigBase> { { "DemoConfig", gc } },
            new DefaultCombinedConfigData(new Dictionary<string, IConfigData> { { "DemoConfig", Config() } }));
        var page = new CombinedConfigUI(tabs, new Log());
        int dirty = 0;
        page.DirtyEvent += () => dirty++;
        string xml;

        using (Form form = Open(page))
        {
            // The only text box is the GC page's DemoData editor.
            All(page).OfType<TextBox>().Single().Text = "GC-2030 #8";
            page.GetConfigSettings(out xml);
            // One tab per module, titled with its ID.
            Assert.Equal(new[] { "DemoConfig" }, All(page).OfType<TabPage>().Select(one => one.Text));
            Assert.True(page.ValidateConfigSettings());
        }

        Assert.Equal("GC-2030 #8", Value(XElement.Parse(xml).Element("DemoConfig").Value, "DemoData"));
        Assert.True(dirty > 0);
    }

    [Fact]
    public void AutoConfigurationAsksTheDeviceAtTheGivenAddressAndTheCombinedPackageHoldsItsConfig()
    {
        var autoConfig = new LinkAutoConfig();
        var combined = new CombinedAutoConfigIF("Package", "CombinedAutoConfig",
            new List<CombinedAutoConfigIFElement> { new CombinedAutoConfigIFElement("GC", autoConfig) }, new Log());
        // The info marks GC as in use and carries its LinkInfo XML.
        string info = new CombinedAutoConfigInfo(new List<CombinedAutoConfigInfoElement>
            { new CombinedAutoConfigInfoElement("GC", true, "<LinkInfo><Address>192.168.0.5</Address></LinkInfo>") }).GetXML();
        string[] ids, settings, packageIDs, packageSettings;

        // The combined interface passes GC's info on to its element, which asks the device at that
        // address.
        combined.SetAutoConfigInfo(info);
        autoConfig.GetDeviceInformation(out ids, out settings);
        combined.GetDeviceInformation(out packageIDs, out packageSettings);

        // The element reports its own device ID; the package reports its package ID and holds the
        // element's config.
        Assert.Equal(new[] { "GC1" }, ids);
        Assert.Equal("GC at 192.168.0.5", Value(settings.Single(), "DemoData"));
        Assert.Equal(new[] { "Package" }, packageIDs);
        Assert.Contains("GC at 192.168.0.5", packageSettings.Single());
    }

    [Fact]
    public void TheAutoConfigPagesOpenAndTheCombinedPageGivesBackTheEnteredAddress()
    {
        var gcPage = new AutoConfigUI<LinkInfo>(new LinkInfo(), new DefaultViewModelFactory<LinkInfo>(), new DefaultUI(), new Log());
        var page = new CombinedAutoConfigUI(new Dictionary<string, IUCUIAutoConfig> { { "GC", gcPage } }, new Log());
        string xml;

        using (Form form = Open(page))
        {
            // The only text box is the address editor of the GC page.
            All(page).OfType<TextBox>().Single().Text = "192.168.0.5";
            page.GetAutoConfigInfo(out xml);
            Assert.True(page.ValidateAutoConfigInfo());
        }

        var info = new CombinedAutoConfigInfo(xml);
        // The combined info marks GC as in use and holds the address typed in.
        Assert.True(info.GetUsing("GC"));
        Assert.Equal("192.168.0.5", Value(info.GetAutoConfigInfoXML("GC"), "Address"));
    }

    [Fact]
    public void TheUnifiedStatusPageRoutesConfigAndStatusToTheModulePageAndTagsItsCommandsWithTheDeviceNumber()
    {
        var status = (DefaultStatusData)new DefaultStatusDataCreator().Create();
        StatusUI<DefaultStatusData> gc = StatusPage(status, new Provider());
        var page = new UnifiedStatusUI(new Log());
        page.RegisterUIElement(gc);
        // The module page is both registered, which routes to it, and added as a child control,
        // which displays it.
        page.Controls.Add(gc);
        var sent = new List<string>();
        page.UnifiedDirectControl += (deviceNo, xml) => sent.Add(deviceNo + " " + XElement.Parse(xml).Name.LocalName);

        using (Form form = Open(page))
        {
            // Device number 3 becomes the module page's, so its commands come back tagged "3".
            page.SetConfigSettings(3, ConfigXml("GC-2030 #7"));
            page.SetDeviceStatus(3, StatusXml("GC-2030 #7", "Running"));
            Assert.Equal(new[] { "GC-2030 #7", "DEMO" }, All(page).OfType<TextBox>().Select(one => one.Text));
            All(page).OfType<DefaultDirectUI>().First().Controls.OfType<Button>().Single().PerformClick();
        }

        Assert.Equal("Running", StatusText(status));
        // Clicking Start raises UnifiedDirectControl with device number 3 and the command's root
        // name.
        Assert.Equal(new[] { "3 Start" }, sent);
    }

    // ---- rules and error paths ----

    [Theory]
    [InlineData(null, null, null, EDirectControlRW.CanPerform)]          // nobody answers: never locks
    [InlineData("fail", "on", "off", EDirectControlRW.CanPerform)]       // the online answer failed
    [InlineData("off", null, null, EDirectControlRW.NoRights)]           // offline
    [InlineData("on", "on", "on", EDirectControlRW.NoRights)]            // running
    [InlineData("on", "fail", "off", EDirectControlRW.ReadOnly)]         // a failed run answer counts as not running
    [InlineData("on", "off", "off", EDirectControlRW.ReadOnly)]          // no direct control while not running
    [InlineData("on", "off", "on", EDirectControlRW.CanPerform)]
    [InlineData("on", "off", null, EDirectControlRW.CanPerform)]
    public void TheUnifiedStatusPageGrantsManualControlFromTheHostsAnswers(string online, string inRun, string directControl, EDirectControlRW expected)
    {
        var panel = new Panel("GC");
        var page = new UnifiedStatusUI(new Log());
        page.RegisterUIElement(panel);
        var asked = new List<string>();
        // With online null no DriverRequest handler is attached, and the page keeps CanPerform.
        if (online != null)
        {
            page.DriverRequest += (string[] ids, ref IUCDriverRequest[] list) =>
            {
                asked.AddRange(ids);
                var answers = new List<IUCDriverRequest>();
                // Each non-null answer becomes a Reply: "on" gives true, "fail" gives
                // eNotSupported with false, and anything else gives eSuccess with false.
                foreach (var one in new[] { Tuple.Create(StatusUIDriverRequestID.ONLINE_MODE, online), Tuple.Create(StatusUIDriverRequestID.IN_RUN, inRun), Tuple.Create(StatusUIDriverRequestID.DIRECTCONTROL_IN_NOTRUNNING, directControl) })
                    if (one.Item2 != null)
                        answers.Add(new Reply { Identifier = one.Item1, RequestValue = one.Item2 == "on", ReturnValue = one.Item2 == "fail" ? EDriverRequestReturnValue.eNotSupported : EDriverRequestReturnValue.eSuccess });
                list = answers.ToArray();
            };
        }

        // Setting a config asks the host through DriverRequest and passes the resulting access
        // level to the module page.
        page.SetConfigSettings(1, "<GCConfig/>");

        Assert.Equal(expected, panel.Access);
        // When a handler exists, eight distinct IDs are asked for, even though only three are ever
        // answered.
        Assert.Equal(online == null ? 0 : 8, asked.Distinct().Count());
    }

    [Fact]
    public void TheUnifiedStatusPageRoutesByDeviceNumberThenByContentAndDropsWhatNoPageTakes()
    {
        var gc = new Panel("GC");
        var hs = new Panel("HS");
        var page = new UnifiedStatusUI(new Log());
        page.RegisterUIElement(gc);
        page.RegisterUIElement(hs);
        var requests = new List<string>();
        var logs = new List<string>();
        page.UnifiedRequestResponse += (deviceNo, xml) => requests.Add(deviceNo + " " + xml);
        page.LogEntry += (message, enMessage) => logs.Add(message + "/" + enMessage);

        // Device 1's config goes to the GC page; device 7's empty config goes to no page.
        page.SetConfigSettings(1, "<GCConfig/>");
        page.SetConfigSettings(7, "");
        page.SetDeviceStatus(2, "<HSStatus/>");       // no page has device 2 yet: the page that knows the content takes it
        page.SetDeviceStatus(2, "<GCStatus/>");       // now device 2 is the HS page's, whatever the content
        // An LCStatus fits no page, and device 9 has none, so it is dropped; device 5's response
        // is dropped the same way.
        page.SetDeviceStatus(9, "<LCStatus/>");
        // Device 2 is bound to the HS page, so its response goes there.
        page.ReturnedRequestResponse(2, "<Answer/>");
        page.ReturnedRequestResponse(5, "<Lost/>");
        // A request sent through the HS page's sender comes out tagged with device 2, the number
        // that page was bound to.
        hs.Sender.SendAsRequestResponse("<Connect/>");
        // A log entry with an empty English message raises no LogEntry; the second one does.
        gc.Sender.DoLogEntry("", "");
        gc.Sender.DoLogEntry("", "Lamp error");

        Assert.Equal(new[] { "config <GCConfig/>" }, gc.Got);
        Assert.Equal(new[] { "status <HSStatus/>", "status <GCStatus/>", "response <Answer/>" }, hs.Got);
        Assert.Equal(new[] { "2 <Connect/>" }, requests);
        Assert.Equal(new[] { "/Lamp error" }, logs);
    }

    [Fact]
    public void TheStatusPageIgnoresEmptyStatusRebuildsOnAnotherConfigAndLetsAnExternalSenderTakeOver()
    {
        var status = (DefaultStatusData)new DefaultStatusDataCreator().Create();
        StatusUI<DefaultStatusData> page = StatusPage(status, new Provider());
        var events = new List<string>();
        page.DirectControl += xml => events.Add(xml);
        var external = new Sender();

        using (Form form = Open(page))
        {
            page.SetConfigSettings(ConfigXml("GC-2030 #7"));
            // An empty status is ignored, so the status data keeps "DEMO".
            page.SetDeviceStatus("");
            Assert.Equal("DEMO", StatusText(status));

            // A status carrying a different config rebuilds the page, which then shows that config
            // (#8) and the status value.
            page.SetDeviceStatus(StatusXml("GC-2030 #8", "Running"));
            Assert.Equal(new[] { "GC-2030 #8", "Running" }, All(page).OfType<TextBox>().Select(one => one.Text));

            // Once an external sender is set, the Stop button's command goes to it and
            // DirectControl stays silent.
            page.SetExternalDirectControlSender(external);
            All(page).OfType<DefaultDirectUI>().Last().Controls.OfType<Button>().Single().PerformClick();
        }

        Assert.True(page.IsCorrespondingStatus(StatusXml("GC-2030 #8", "Running")));
        Assert.False(page.IsCorrespondingStatus(ConfigXml("GC-2030 #8")));
        // Non-XML input is answered with false, not an exception.
        Assert.False(page.IsCorrespondingStatus("not xml"));
        Assert.Empty(events);
        Assert.Equal(new[] { "Stop" }, external.Sent);
    }

    [Fact]
    public void TheMethodPageIsDirtyWhenALoadedMethodCarriesAnotherConfigThanTheLoadedOne()
    {
        var same = new MethodUI<OvenMethod>(new OvenMethod(), new DefaultViewModelFactory<OvenMethod>(), new DefaultUI(), new Log());
        var other = new MethodUI<OvenMethod>(new OvenMethod(), new DefaultViewModelFactory<OvenMethod>(), new DefaultUI(), new Log());

        // The page is clean when the loaded config's DemoData equals the one in the method (DEMO)
        // and dirty when it differs (GC-2030 #7).
        same.SetConfigSettings(ConfigXml("DEMO"));
        same.SetMethodSettings(MethodXml("P1"));
        other.SetConfigSettings(ConfigXml("GC-2030 #7"));
        other.SetMethodSettings(MethodXml("P1"));

        Assert.False(same.IsDirty());
        Assert.True(other.IsDirty());
    }

    [Fact]
    public void TheCombinedConfigIFPairsModuleConfigurationsByPositionAndKeepsModulesWithoutOne()
    {
        var combined = new CombinedConfigIF(new DefaultCombinedConfigData(new Dictionary<string, IConfigData> { { "GC", Config() }, { "HS", Config() } }), new Log());
        IUCCombinedConfigModuleInfo[] modules = null;

        // Configs are matched to IDs by position: GC gets the only XML. HS has none and keeps
        // "DEMO". LC, absent from the combined data, is not listed.
        combined.SetModuleConfigurations(new[] { "GC", "HS", "LC" }, new[] { ConfigXml("GC-2030 #7") });
        combined.GetModuleConfigurations(ref modules);

        Assert.Equal(new[] { "GC GC-2030 #7", "HS DEMO" }, modules.Select(one => one.ModuleDeviceID + " " + Value(one.ModuleConfiguration, "DemoData")));
    }

    [Fact]
    public void CombinedAutoConfigurationTakesOnlyModulesInUseAndAModuleWithoutInfoKeepsItsLastConfig()
    {
        var gc = new LinkAutoConfig();
        var hs = new LinkAutoConfig();
        var log = new Log();
        var combined = new CombinedAutoConfigIF("Package", "CombinedAutoConfig",
            new List<CombinedAutoConfigIFElement> { new CombinedAutoConfigIFElement("GC", gc), new CombinedAutoConfigIFElement("HS", hs) }, log);
        // GC is in use with the given info; HS is marked unused.
        Func<string, string> info = gcInfo => new CombinedAutoConfigInfo(new List<CombinedAutoConfigInfoElement>
        {
            new CombinedAutoConfigInfoElement("GC", true, gcInfo),
            new CombinedAutoConfigInfoElement("HS", false, "<LinkInfo><Address>10.0.0.9</Address></LinkInfo>"),
        }).GetXML();
        string[] ids, settings;
        LinkAutoConfig found;
        OtherModule notFound;

        combined.SetAutoConfigInfo(info("<LinkInfo><Address>192.168.0.5</Address></LinkInfo>"));
        // Empty GC info logs the error below and leaves GC with its config from the previous call.
        combined.SetAutoConfigInfo(info(""));
        combined.GetDeviceInformation(out ids, out settings);

        Assert.Contains("GC at 192.168.0.5", settings.Single());
        // The package's single setting holds GC's config only.
        Assert.DoesNotContain("10.0.0.9", settings.Single());   // the HS module is not asked
        Assert.DoesNotContain("DEMO", settings.Single());       // nor listed with its default config
        Assert.Equal(new[] { "Autoconfig XML was null. (ID:GC)" }, log.Errors);
        // TryGetInterface matches both the ID and the requested type; the wrong type or an unknown
        // ID gives false.
        Assert.True(combined.TryGetInterface("GC", out found));
        Assert.Same(gc, found);
        Assert.False(combined.TryGetInterface("GC", out notFound));
        Assert.False(combined.TryGetInterface("LC", out found));
    }

    /// <summary>
    /// Implemented by no auto-config element; it makes TryGetInterface fail on type alone.
    /// </summary>
    private class OtherModule { }

    [Fact]
    public void AnAutoConfigurationTheDeviceDoesNotAnswerFailsAndTheModuleReportsItsDefaultConfig()
    {
        var autoConfig = new LinkAutoConfig();
        string[] ids, settings;

        autoConfig.SetAutoConfigInfo("<LinkInfo><Address>192.168.0.5</Address></LinkInfo>");
        // The failed call leaves the module reporting the default "DEMO" config, not the earlier
        // answer from 192.168.0.5.
        Assert.Throws<InvalidOperationException>(() => autoConfig.SetAutoConfigInfo("<LinkInfo><Address>unreachable</Address></LinkInfo>"));
        autoConfig.GetDeviceInformation(out ids, out settings);

        Assert.Equal("DEMO", Value(settings.Single(), "DemoData"));
    }

    [Fact]
    public void AMethodOfAnotherDeviceIsNotResolvableAndUnknownIdentifiersGiveNothing()
    {
        var processIF = new ProcessIF<OvenMethod>(new OvenMethod());
        var configIF = new ConfigIF<DefaultConfigData>(Config(), new DefaultReportDataFactory<DefaultConfigData>(), new DefaultAuditTrailFactory<DefaultConfigData>(), new Log());
        // Built with the parameterless constructor.
        var control = new ControlIF();
        var genericIF = new GenericIF(new Log(), new Provider());
        string inconsistencies;
        Calvetix.UniversalControl.ResourceInterfaces.IUCResources processRes, configRes, controlRes;
        IUCGenericItemBase item;

        // A config document is not an OvenMethod, so the method is not resolvable and the message
        // names the method.
        EConsistentMethod consistency = processIF.IsConsistentMethod(ConfigXml("GC-2030 #7"), out inconsistencies);
        processIF.GetResourceInterface("Unknown", out processRes);
        configIF.GetResourceInterface("Unknown", out configRes);
        control.GetResourceInterface("Unknown", out controlRes);
        genericIF.GetItem("Unknown", out item);

        // An unknown resource ID gives a null resource on each interface, and an unknown item ID
        // gives a null item.
        Assert.Equal(EConsistentMethod.eNotResolvable, consistency);
        Assert.Equal("Not a method of Oven method.", inconsistencies);
        Assert.Null(processRes);
        Assert.Null(configRes);
        Assert.Null(controlRes);
        Assert.Null(item);
    }
}
