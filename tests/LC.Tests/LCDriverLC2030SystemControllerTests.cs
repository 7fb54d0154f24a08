/*
 * Runs the LC-2030 system controller modules the way the host uses them: each module is created by
 * class name through reflection and reached only through its interfaces. Configuration starts as
 * serialized auto-configuration data and is read back as XML. That XML then feeds the process,
 * control and status modules, so most tests call Configured first. Control tests join the control
 * module to a link whose far end is a nested controller class reached by reflection, poll its
 * status and check the commands it records. Form tests host a control in a shown form and pump
 * messages before reading label text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

public class LCDriverLC2030SystemControllerTests
{
    /// <summary>
    /// Serves as both the assembly name and the namespace prefix, so Create only works while the
    /// two match.
    /// </summary>
    const string Module = "Calvetix.LCDriver.LC2030.SystemController";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it for the integrated LC, forms shown under Xvfb ----

    static T Create<T>(string className)
    {
        // GetType is called with throwOnError true, so a misspelled class name fails here instead
        // of passing a null type on; the class needs a public parameterless constructor.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    /// <summary>What auto configuration reports for the integrated LC's system controller: model, environment block (relays, protection), A/D option.</summary>
    static string AutoConfig(int model, bool ad = false, byte relay1 = 2, byte sprot = 1)
    {
        // The defaults shape what the tests expect: relay1 2 reads back as Relay1 "Error" and
        // relay1 4 as "Ready"; sprot 1 gives SystemProtectionEnabled true and sprot 2 gives false.
        var lenv = new LENV_LC2030();
        lenv.Relay1 = relay1;
        lenv.Sprot = sprot;
        // The option buffer is all zero bytes, so after parsing the only nonzero field in the
        // resulting LcnfOp is Ad1.
        byte[] option = new byte[0x22];
        LcnfOp op = LcnfOp.FromByteArray(option, 0);
        op.Ad1 = (byte)(ad ? 1 : 0);
        // Only the first of the four configuration entries describes the system; the other three
        // are empty entries.
        var system = new CbmConfigData { ID = (ushort)model, Port = 0, Name = "LC-2030C", ShortName = "LC-2030C", SerialNo = "L21505512345", RomVersion = "1.10" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.SYSCON,
            ID = model,
            Configurations = new[] { system, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = op.ToByteArray(),
            EnvPar = lenv.ToByteArray(),
        };
        // Uses the same shared serializer that SetAutoConfigSettings reads, so the string matches
        // the format the module parses.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    static string Configured(int model, bool ad = false)
    {
        // Goes through auto configuration every time, so each caller gets a configuration built by
        // the module itself rather than written by hand.
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, ad));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string Value(string xml, string element)
    {
        // Reads only a direct child of the root; a missing element throws NullReferenceException
        // instead of returning an empty value.
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The runtime type of value picks the key-value type, so the literal matters: 5 goes as
        // KeyValueInt and 5.0 as KeyValueDouble; any type other than double, int or bool is cast
        // to string and throws InvalidCastException.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config)
    {
        // Applies the configuration before the method, then writes the default method back, so the
        // "method" resources edit a complete method and GetMethodSettings first returns the
        // defaults.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    static Form Show(Control control)
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        // Processing pending messages lets the shown form create and lay out its child controls
        // before tests search or read them.
        Application.DoEvents();
        return form;
    }

    static IEnumerable<Control> All(Control root)
    {
        // Walks the tree depth-first with each parent before its children; the walk is lazy, so it
        // sees the controls as they are when it is enumerated.
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.LC2030C, ad: true));
        // Relay function 4 is expected back as "Ready" for Relay2 in the XML.
        Assert.Equal(EResourceResult.OK, Set(Resources(config, "config"), "Relay2", 4));
        string xml;
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "LC2030C", "LC-2030C", "true", "true", "Error", "Ready" },
            new[] { "Model", "ModelName", "OptionalADInstalled", "SystemProtectionEnabled", "Relay1", "Relay2" }.Select(e => Value(xml, e)));

        // Round trip: a fresh module given the XML must return it unchanged, compared as exact
        // strings, so element order and formatting must be stable.
        var again = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        Assert.Equal(xml, back);

        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            // Validation runs while the form is shown, after its controls have taken the settings.
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal(new[] { "Error", "Ready", "true" }, new[] { "Relay1", "Relay2", "OptionalADInstalled" }.Select(e => Value(fromForm, e)));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.LC2030C));
        string before;
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        Assert.Equal(EResourceResult.InvalidValue, Set(method, "WarmUpFlow", 10.5));     // above 10 mL/min
        Assert.Equal(EResourceResult.OK, Set(method, "WarmUpFlow", 1.5));
        Assert.Equal(EResourceResult.OK, Set(method, "ExecuteAutopurge", true));
        string after;
        process.GetMethodSettings(out after);
        Assert.Equal(new[] { "1.5", "true" }, new[] { "WarmUpFlow", "ExecuteAutopurge" }.Select(e => Value(after, e)));

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        // The report gives the flow with four decimals, so 1.5 appears as 1.5000.
        Assert.Matches(@"Flow:\s+1\.5000 mL/min", report);
        Assert.Matches(@"ExecuteAutopurge:\s+True", report);
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        // The audit compares against the default method, which is why the old flow reads 0.0000.
        Assert.Contains("Flow has been changed. From 0.0000 mL/min to 1.5000 mL/min", audit);
    }

    /// <summary>
    /// The LC-2030 system controller stand-in on 127.0.0.1 that the link tests (169) start: commands
    /// answer '0', files are served and taken. Used through reflection (a nested class there).
    /// </summary>
    sealed class Controller : IDisposable
    {
        /// <summary>
        /// Looks the type up as a non-public nested type of the other test class; if that class is
        /// renamed, T is null and every member call here fails.
        /// </summary>
        static readonly Type T = typeof(LCDriverLC2030CbmNetTests).GetNestedType("Controller", BindingFlags.NonPublic);
        readonly object _lc;

        public Controller()
        {
            // Builds the block the nested controller is constructed from: the controller ID at its
            // fixed offset and three unit IDs at a stride of 0x30 from offset 2, giving offsets 2,
            // 0x32 and 0x62.
            byte[] lcnf = new byte[4236];
            lcnf[0x264] = (byte)LCID.LC2030_CTR;
            int[] units = { LCID.LC2030_PUMP, LCID.LC2030_SIL, LCID.LC2030_CTO };
            for (int i = 0; i < units.Length; i++) lcnf[2 + 0x30 * i] = (byte)units[i];
            _lc = Activator.CreateInstance(T, lcnf);
        }

        /// <summary>
        /// Each accessor looks up the member by name on every call, so a renamed member fails only
        /// when it is first used.
        /// </summary>
        public string Address { get { return (string)T.GetProperty("Address").GetValue(_lc, null); } }
        public string[] Requests { get { return (string[])T.GetProperty("Requests").GetValue(_lc, null); } }
        public void SetMonitor(int index, uint value) { T.GetMethod("SetMonitor").Invoke(_lc, new object[] { index, value }); }
        public void Dispose() { ((IDisposable)_lc).Dispose(); }
    }

    static bool WaitFor(Func<bool> condition, int milliseconds = 8000)
    {
        // Checks the condition before sleeping, so a condition that is already true returns at
        // once. A false one is polled every 50 ms until waited passes the limit, which with 8000
        // means about 8.05 s plus the time the checks take.
        for (int waited = 0; !condition(); waited += 50)
        {
            if (waited > milliseconds) return false;
            System.Threading.Thread.Sleep(50);
        }
        return true;
    }

    /// <summary>The system controller's control module joined to the LC-2030 link as the driver joins it: module first, then the link connects.</summary>
    static IUCControlIFBase Connect(Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030 cbm, Controller lc, string config)
    {
        // The order matters: configuration and link are given to the module before the link
        // connects, and InitializeDevice runs only once the connection is up.
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(cbm);
        cbm.Address = lc.Address;
        Assert.True(cbm.Connect());
        control.InitializeDevice();
        return control;
    }

    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    /// <summary>An action of the status tiles (command name, request XML); the result codes of the response.</summary>
    static string[] Command(IUCControlIFBase control, string command, string data = "")
    {
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        // The response's Data element holds XML as text, so it is parsed a second time.
        XElement result = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        // Collects every ResourceResult at any depth, the root included, in document order, so the
        // array length shows how many results the command produced.
        return result.DescendantsAndSelf().Where(e => e.Name.LocalName == "ResourceResult").Select(e => e.Value).ToArray();
    }

    [Fact]
    public void ControlReadsTheControllerStatusAndTurnsThePumpOnThroughTheLink()
    {
        using (var lc = new Controller())
        using (var cbm = new Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030())
        {
            IUCControlIFBase control = Connect(cbm, lc, Configured(LCID.LC2030C));
            // 0x0101 is 257 in decimal, the value Status1 is expected to report.
            lc.SetMonitor(587, 0x0101);     // STATUS1: ready and activated
            // The control module takes the monitor into its status on the link's monitor event, after the link's own copy.
            Assert.True(WaitFor(() => Value(Status(control), "Status1") == "257"));
            string status = Status(control);
            Assert.Equal(new[] { "eOnline", "257" }, new[] { "ConnectionState", "Status1" }.Select(e => Value(status, e)));

            Assert.Equal(new[] { "OK" }, Command(control, "PumpOn"));
            // Requests holds the raw command strings the controller received; Last is the most
            // recent, sent by PumpOn.
            Assert.Equal("KAUXOPE 1", lc.Requests.Last());          // the controller's pump-on
        }
    }

    /// <summary>
    /// Tests make variants of this string with Replace, so the substrings "12.345" and "eOnline"
    /// must each occur only once.
    /// </summary>
    const string OnlineStatus = "<CombinedSysconStatus><ConnectionState>eOnline</ConnectionState><Status1>257</Status1>"
        + "<Analog_DataAcquisition>true</Analog_DataAcquisition><Analog_Signal>12.345</Analog_Signal></CombinedSysconStatus>";

    [Fact]
    public void StatusTilesShowTheAnalogSignal()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        status.SetConfigSettings(Configured(LCID.LC2030C, ad: true));
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // The label shows one decimal: 12.345 is shown as "12.3", and later -3.21 as "-3.2";
            // only a visible label of that name counts.
            Assert.Equal("12.3", All(ui).First(c => c.Name == "_labelSignal" && c.Visible).Text);
            status.SetDeviceStatus(OnlineStatus.Replace("12.345", "-3.21"));
            Application.DoEvents();
            Assert.Equal("-3.2", All(ui).First(c => c.Name == "_labelSignal" && c.Visible).Text);
            Assert.Equal("System Controller", tile.GetTabLabel(false));
        }
        // The tile is released after the using block has disposed the form.
        tile.TileDisposed();
    }

    // ---- rules and error paths ----

    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        // Takes name and value pairs; an odd count throws IndexOutOfRangeException and an element
        // that does not exist throws, since nothing is added here.
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        return doc.ToString();
    }

    [Fact]
    public void AutoConfigurationTakesProtectionOnlyAtOneFixesTheStartRelayAndConfigRejectsUnknownRelayFunctions()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // relay1 4 is expected as Relay1 "Ready", and sprot 2 turns system protection off.
        config.SetAutoConfigSettings(AutoConfig(LCID.LC2030C, relay1: 4, sprot: 2));
        IUCResources resources = Resources(config, "config");
        Assert.Equal(EResourceResult.InvalidValue, Set(resources, "Relay3", 5));       // functions 0-4 only
        Assert.Equal(EResourceResult.OK, Set(resources, "Relay3", 3));
        string xml;
        config.GetConfigSettings(out xml);
        // FireStartRelayOn is "AllRuns" for this input, and Relay3 function 3 reads back as
        // "Event".
        Assert.Equal(new[] { "false", "false", "AllRuns", "Ready", "Event" },
            new[] { "SystemProtectionEnabled", "OptionalADInstalled", "FireStartRelayOn", "Relay1", "Relay3" }.Select(e => Value(xml, e)));
    }

    [Fact]
    public void MethodLimitsFollowTheModelAndTheAnalogBoard()
    {
        IUCResources plain = Resources(Process(Configured(LCID.LC2030C)), "method");
        // Without the A/D option any result other than OK passes, since the exact refusal code is
        // not pinned down.
        Assert.NotEqual(EResourceResult.OK, Set(plain, "AcquisitionStopTime", 5.0));      // no A/D board: no analog settings
        Assert.Equal(EResourceResult.OK, Set(plain, "WarmUpFlow", 7.0));

        IUCResources analog = Resources(Process(Configured(LCID.LC2030C, ad: true)), "method");
        Assert.Equal(EResourceResult.OK, Set(analog, "AcquisitionStopTime", 5.0));
        Assert.Equal(EResourceResult.InvalidValue, Set(analog, "AcquisitionStopTime", 0.0));

        // Only the Model element is changed after configuration, so the process module must take
        // its flow limit from the model in the XML.
        IUCResources cs = Resources(Process(Edit(Configured(LCID.LC2030C), "Model", "LC2030CS")), "method");
        Assert.Equal(EResourceResult.InvalidValue, Set(cs, "WarmUpFlow", 7.0));            // LC-2030CS pumps at most 5 mL/min
        Assert.Equal(EResourceResult.OK, Set(cs, "WarmUpFlow", 5.0));
    }

    [Fact]
    public void AutoPurgeCancelNeedsItsRequestAndALink()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.LC2030C));
        string response;
        // Without request data the call throws; with a well-formed request but no connected link
        // it answers InvalidValue.
        Assert.ThrowsAny<ArgumentException>(() =>
            ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest("CancelAutoPurge", ""), out response));
        Assert.Equal(new[] { "InvalidValue" }, Command(control, "CancelAutoPurge",
            "<CancelAutoPurgeRequest><CancelLine>1</CancelLine></CancelAutoPurgeRequest>"));      // no controller link yet
    }

    [Fact]
    public void StatusSignalClearsOfflineAndShowsOutOfRangeValues()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        status.SetConfigSettings(Configured(LCID.LC2030C, ad: true));
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            Func<string> signal = () => { Application.DoEvents(); return All(ui).First(c => c.Name == "_labelSignal" && c.Visible).Text; };
            // 10000.06 is expected to show as "OVER", -9999.96 as "-10000", and an offline status
            // as an empty label.
            status.SetDeviceStatus(OnlineStatus.Replace("12.345", "10000.06"));
            Assert.Equal("OVER", signal());
            status.SetDeviceStatus(OnlineStatus.Replace("12.345", "-9999.96"));
            Assert.Equal("-10000", signal());
            status.SetDeviceStatus(OnlineStatus.Replace("eOnline", "eOffline"));
            Assert.Equal("", signal());
        }
        ((ITilePanelTile)status).TileDisposed();
    }
}
