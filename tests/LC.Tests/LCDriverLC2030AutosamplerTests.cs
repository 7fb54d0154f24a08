/*
 * Tests the autosampler's configuration, process, control and status-UI classes by loading each
 * one by name from the module assembly and using it only through module interfaces. ConfigIF
 * receives a serialized auto-configuration record, and the configuration XML it writes back is the
 * starting settings for the process modules, control modules and status UI. The control tests
 * attach ControlIF to a link whose address comes from a Controller object held in another test
 * class. They set monitor values on that Controller and then poll device status until the module
 * shows them. Each Connect helper keeps the same order: settings first, then attach the link,
 * connect, and call InitializeDevice.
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
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

public class LCDriverLC2030AutosamplerTests
{
    const string Module = "Calvetix.LCDriver.LC2030.Autosampler";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it for the integrated LC, forms shown under Xvfb ----

    static T Create<T>(string className)
    {
        // GetType is called with throwOnError set to true, so a misspelt class name throws at this
        // point instead of producing a null type. The cast to T throws InvalidCastException if the
        // class does not implement the requested interface.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    /// <summary>What auto configuration reports for the integrated LC's autosampler: model, environment block, sample loop.</summary>
    static string AutoConfig(int model, float loop = 100f, int rackOrder = 0, bool smallVial = false, bool demo = false)
    {
        // Only InjIn is set. Every other field of the environment block keeps its default before
        // it is turned into the EnvPar bytes.
        var lenv = new LENV_LC2030();
        lenv.InjIn = 1;
        // The model id goes into this first configuration entry and also into AutoConfigData.ID.
        // The other three entries are left empty.
        var system = new CbmConfigData { ID = (ushort)model, Port = 0, Name = "LC-2030C", ShortName = "LC-2030C", SerialNo = "L21505512345", RomVersion = "1.10" };
        // Loop volume and rack order travel as auxiliary parameters in CBMCommand text form.
        // rackOrder is converted to float first, so 1 is sent in the same form as a float value.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.SAMPLER,
            ID = model,
            Configurations = new[] { system, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = new byte[0x22],
            EnvPar = lenv.ToByteArray(),
            AuxEnv = new[] { new CbmParamData { Command = "SLOOP.V", Value = CBMCommand.MakeValueText(loop) },
                             new CbmParamData { Command = "RACKODR", Value = CBMCommand.MakeValueText((float)rackOrder) } },
            DemoMode = demo,
        };
        // The record's own serializer is used, so the string has the XML shape that
        // SetAutoConfigSettings reads.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Returns the XML that ConfigIF writes after auto configuration. Most tests pass it on as the
    /// settings for process, control and UI modules.
    /// </summary>
    static string Configured(int model, float loop = 100f, int rackOrder = 0)
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, loop, rackOrder));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string Value(string xml, string element)
    {
        // Only direct children of the root are searched. A missing element makes Element return
        // null, and the test then fails with a NullReferenceException.
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        return doc.ToString();
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The runtime type of the boxed value picks the key-value class: 5.0 becomes
        // KeyValueDouble and 5 becomes KeyValueInt. Any other type is cast to string, so a float
        // such as 5f would throw InvalidCastException.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config)
    {
        // Settings are applied before the default method is requested. That default is then set
        // back, so later resource edits and GetMethodSettings start from a full method.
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
        // DoEvents processes pending window messages, so child controls exist and have their Text
        // before the test reads them. Callers dispose the returned form with using.
        Application.DoEvents();
        return form;
    }

    static IEnumerable<Control> All(Control root)
    {
        // Depth-first and lazy: each parent comes before its children, and hidden controls are
        // included.
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>The autosampler's control module joined to the demo controller as the driver joins it in demo mode.</summary>
    static IUCControlIFBase Connect(DemoEngine demo, string config)
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(demo);
        Assert.True(demo.ConnectInstrument());
        control.InitializeDevice();
        return control;
    }

    static string Request(object control, string command, string data)
    {
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static string Result(string response)
    {
        // The response's Data element carries XML as text, so two parses are needed. The inner
        // document's ResourceResult holds values such as OK, Unavailable or UnknownID.
        return XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value;
    }

    /// <summary>
    /// All three flags stay false. The monitor test passes this to InitializeDeviceForRun only to
    /// prepare a run.
    /// </summary>
    sealed class RunFlags : IUCInitializeDeviceFlags
    {
        public bool Preview { get; set; }
        public bool Shutdown { get; set; }
        public bool BaselineCheck { get; set; }
    }

    /// <summary>
    /// A default instance: DownloadOnly is false and InjectionLocation is null.
    /// </summary>
    sealed class DownloadInfo : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // rackOrder 1 must come back as RowMajor, and loop 100 must come back as
        // MaximumInjectionVolume.
        config.SetAutoConfigSettings(AutoConfig(LCID.LC2030C, loop: 100f, rackOrder: 1));
        // DelayCorrectionVolume is not part of the auto-configuration record. It is set through
        // the "config" resource and must appear as 5 in the written XML.
        Assert.Equal(EResourceResult.OK, Set(Resources(config, "config"), "DelayCorrectionVolume", 5.0));
        string xml;
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "LC2030C", "LC-2030C", "100", "RowMajor", "true", "5" },
            new[] { "Model", "ModelName", "MaximumInjectionVolume", "RackOrder", "SynchronizeInjectionWithExternalInput", "DelayCorrectionVolume" }.Select(e => Value(xml, e)));

        // Round trip: a fresh ConfigIF given the written XML must return the identical string, so
        // element order and number text must not drift.
        var again = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        Assert.Equal(xml, back);

        // The config form is shown with the same XML. After validation, the XML it gives back must
        // still hold the rack order, delay volume and loop volume.
        var form = Create<IUCUIConfigBase>("ConfigUI");
        form.SetConfigSettings(xml);
        using (Show((Control)form))
        {
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal(new[] { "RowMajor", "5", "100" }, new[] { "RackOrder", "DelayCorrectionVolume", "MaximumInjectionVolume" }.Select(e => Value(fromForm, e)));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.LC2030C));
        string before;
        // before keeps the default method for the audit trail. Its sampling speed is 15.0, as the
        // expected audit text shows.
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        Assert.Equal(EResourceResult.InvalidValue, Set(method, "SamplingSpeed", 20.0));    // above 15 uL/s
        Assert.Equal(EResourceResult.OK, Set(method, "SamplingSpeed", 5.0));
        Assert.Equal(EResourceResult.OK, Set(method, "InjectionVolume", 20.0));
        string after;
        process.GetMethodSettings(out after);
        // Model is carried in the method, so a method records the model it was made for.
        Assert.Equal(new[] { "5", "20", "LC2030C" }, new[] { "SamplingSpeed", "InjectionVolume", "Model" }.Select(e => Value(after, e)));

        // The report uses one decimal and μL/s units. The purge time and rinse mode checked here
        // are untouched defaults.
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Matches(@"Sampling Speed:\s+5\.0 μL/s", report);
        Assert.Matches(@"Purge Time:\s+25\.0 min", report);
        Assert.Matches(@"Rinse Mode:\s+No rinsing", report);
        // The audit trail compares the before and after XML, and names each changed field with its
        // old and new value.
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Sampling Speed has been changed. From 15.0 μL/s to 5.0 μL/s", audit);
    }

    /// <summary>
    /// The LC-2030 system controller stand-in on 127.0.0.1 that the link tests (169) start: commands
    /// answer '0', files are served and taken. Used through reflection (a nested class there).
    /// </summary>
    sealed class Controller : IDisposable
    {
        /// <summary>
        /// Located by name as a non-public nested type of LCDriverLC2030CbmNetTests. Every member
        /// below reaches the instance through reflection on this Type.
        /// </summary>
        static readonly Type T = typeof(LCDriverLC2030CbmNetTests).GetNestedType("Controller", BindingFlags.NonPublic);
        readonly object _lc;

        public Controller()
        {
            // Buffer passed to the constructor. Byte 0x264 gets the controller id, and unit ids go
            // at offset 2 of 0x30-byte entries: pump at 2, SIL at 0x32, CTO at 0x62.
            byte[] lcnf = new byte[4236];
            lcnf[0x264] = (byte)LCID.LC2030_CTR;
            int[] units = { LCID.LC2030_PUMP, LCID.LC2030_SIL, LCID.LC2030_CTO };
            for (int i = 0; i < units.Length; i++) lcnf[2 + 0x30 * i] = (byte)units[i];
            _lc = Activator.CreateInstance(T, lcnf);
            // Values is the instance's own dictionary, so this entry is preset on the object the
            // link talks to.
            Values["SLOOP.V"] = 100f;
        }

        public string Address { get { return (string)T.GetProperty("Address").GetValue(_lc, null); } }
        public string[] Requests { get { return (string[])T.GetProperty("Requests").GetValue(_lc, null); } }
        public Dictionary<string, float> Values { get { return (Dictionary<string, float>)T.GetField("Values").GetValue(_lc); } }
        public void SetMonitor(int index, uint value) { T.GetMethod("SetMonitor").Invoke(_lc, new object[] { index, value }); }
        public byte[] File(string name)
        {
            // _files is private. It is read under a lock on the dictionary itself, and an unknown
            // name throws KeyNotFoundException.
            var files = (Dictionary<string, byte[]>)T.GetField("_files", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_lc);
            lock (files) return files[name];
        }
        public void Dispose() { ((IDisposable)_lc).Dispose(); }
    }

    static bool WaitFor(Func<bool> condition, int milliseconds = 8000)
    {
        // The condition is checked, then the timeout, then a 50 ms sleep. With 8000 ms it returns
        // false once waited reaches 8050, after 162 checks or about 8 s.
        for (int waited = 0; !condition(); waited += 50)
        {
            if (waited > milliseconds) return false;
            System.Threading.Thread.Sleep(50);
        }
        return true;
    }

    /// <summary>The autosampler's control module joined to the LC-2030 link as the driver joins it: module first, then the link connects.</summary>
    static IUCControlIFBase Connect(Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030 cbm, Controller lc, string config)
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(cbm);
        // The address is set after SetCbm and before Connect, so the module is already attached
        // when the link opens.
        cbm.Address = lc.Address;
        Assert.True(cbm.Connect());
        control.InitializeDevice();
        // The module goes online with the first monitor pass after initialization (once a second); until then it takes no method.
        Assert.True(WaitFor(() => { string xml; ((IUCControlDeviceStatus)control).GetDeviceStatus(out xml); return Value(xml, "ConnectionState") == "eOnline"; }));
        return control;
    }

    [Fact]
    public void ControlReadsTheSamplerStatusAndSendsTheMethodAndAPurgeToTheController()
    {
        using (var lc = new Controller())
        using (var cbm = new Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030())
        {
            IUCControlIFBase control = Connect(cbm, lc, Configured(LCID.LC2030C));
            lc.SetMonitor(587, 0x0101);     // STATUS1: ready and activated
            // The test waits for the link's Mon copy to show the new STATUS1 before it reads
            // module status.
            Assert.True(WaitFor(() => cbm.Mon.STATUS1 == 0x0101));
            string status;
            ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
            Assert.Equal(new[] { "eOnline", "eReady", "100" }, new[] { "ConnectionState", "ReadyState", "MaximumInjectionVolume" }.Select(e => Value(status, e)));

            // A separate ProcessIF produces the method XML, and the control module gets it only
            // through DownloadSettings.
            var process = Process(Configured(LCID.LC2030C));
            Assert.Equal(EResourceResult.OK, Set(Resources(process, "method"), "SamplingSpeed", 5.0));
            string method;
            process.GetMethodSettings(out method);
            ((IUCControlRun)control).DownloadSettings(method, new DownloadInfo());
            Assert.Equal(50, BitConverter.ToUInt16(lc.File("ltbl."), 5 * 2));      // 5.0 uL/s in 0.1 uL/s steps

            // A direct action sent through DoRequestResponse with empty data.
            Assert.Equal("OK", Result(Request(control, "Purge", string.Empty)));
            Assert.Equal("KSIL.APG", lc.Requests.Last());                     // the controller's sampler purge
        }
    }

    /// <summary>
    /// Status XML given straight to the status UI with no link. Volume and vial are changed later
    /// with string Replace, so "&lt;Volume&gt;10" and "1:15" must each appear only once.
    /// </summary>
    const string OnlineStatus = "<CombinedSamplerStatus><ConnectionState>eOnline</ConnectionState><Vial>1:15</Vial><Volume>10</Volume>"
        + "<MaximumInjectionVolume>100</MaximumInjectionVolume><CoolerTemperature>15</CoolerTemperature>"
        + "<RackL_Temperature>15.2</RackL_Temperature><RackL_Code>84</RackL_Code><RackR_Code>0</RackR_Code></CombinedSamplerStatus>";

    [Fact]
    public void StatusTilesShowTheSamplerState()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        status.SetConfigSettings(Configured(LCID.LC2030C));
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // Before the tile state changes, the compact tile shows the volume and the rack:vial
            // text.
            Assert.Equal(new[] { "10", "1:15" }, new[] { "_monitVolume", "_ultraLabelVial" }.Select(n => Text(ui, n)));

            status.SetDeviceStatus(OnlineStatus.Replace("<Volume>10", "<Volume>25").Replace("1:15", "2:3"));
            // Setting the state to Detail replaces the first child with SamplerDetailTile.
            // DoEvents lets it build before names are looked up.
            tile.TileState = EnumTileState.Detail;
            Application.DoEvents();
            Assert.Equal("SamplerDetailTile", ui.Controls[0].GetType().Name);
            Assert.Equal(new[] { "25", "2:3", "100", "15.2", "15" },
                new[] { "_monitVolume", "_ultraLabelVial", "_ultraLabelMaxInjVol", "_monitCoolerTempL", "_paramCoolerTemp" }.Select(n => Text(ui, n)));
            Assert.Equal("L:T", All(ui).OfType<Calvetix.LCDriver.LC2030.Autosampler.Tiles.RackIconControl>().First(r => r.LMR_Text == "L").DisplayText);   // rack code 84
        }
        // Called after the form is disposed, once the tile is no longer shown.
        tile.TileDisposed();
    }

    static string Text(Control root, string name)
    {
        // Hidden controls are skipped. If no visible control has the name, First throws
        // InvalidOperationException.
        return All(root).First(c => c.Name == name && c.Visible).Text;
    }

    // ---- rules and error paths the jobs rest on ----

    [Fact]
    public void TheModelGroupDecidesTheInjectionVolumeLimit()
    {
        // LC-2030 models take up to 100 uL, LC-2040 models up to 2000 uL; the sampling speed limit is common.
        IUCResources lc2030 = Resources(Process(Configured(LCID.LC2030C)), "method");
        Assert.Equal(EResourceResult.InvalidValue, Set(lc2030, "InjectionVolume", 150.0));
        // Exactly 100 is accepted while 150 is refused, so the upper bound is inclusive.
        Assert.Equal(EResourceResult.OK, Set(lc2030, "InjectionVolume", 100.0));
        IUCResources lc2040 = Resources(Process(Configured(LCID.LC2040C)), "method");
        Assert.Equal(EResourceResult.OK, Set(lc2040, "InjectionVolume", 150.0));
        // 15.1 is refused for LC2040C as well, so the 15 uL/s sampling speed cap applies to both
        // model groups.
        Assert.Equal(EResourceResult.InvalidValue, Set(lc2040, "SamplingSpeed", 15.1));
    }

    [Fact]
    public void TheVolumeDescriptionGivesTheInjectionVolumeRange()
    {
        string label, message;
        ((IUCProcessIFAutosampler)Process(Configured(LCID.LC2030C, loop: 50f))).GetValidVolumeDescription("1", out label, out message);
        // With a 50 uL loop, the second range ends at 50, the configured loop volume.
        Assert.Equal("0.1 - 9.9, 10 - 50 (μL)", label);
        Assert.Equal(label, message);
    }

    [Fact]
    public void TheMonitorBlockGivesVialRunStateAndRackTemperatureControl()
    {
        using (var lc = new Controller())
        using (var cbm = new Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030())
        {
            IUCControlIFBase control = Connect(cbm, lc, Configured(LCID.LC2030C));
            // Each call fetches fresh status XML, so every WaitFor poll reads the current device
            // state.
            Func<string, string> status = e => { string xml; ((IUCControlDeviceStatus)control).GetDeviceStatus(out xml); return Value(xml, e); };

            lc.SetMonitor(417, 2015);                      // vial 15 of rack 2
            lc.SetMonitor(1199, 0x00008000);               // left rack temperature control on
            lc.SetMonitor(587, 0x0105);                    // STATUS1: ready, activated, run
            Assert.True(WaitFor(() => status("RunState") == "eRRun" && status("RackL_UseTemperatureControl") == "true"));
            // Outside a prepared run no vial is shown and the volume is -1.
            Assert.Equal(new[] { "", "-1", "true", "false" }, new[] { "Vial", "Volume", "RackL_UseTemperatureControl", "RackR_UseTemperatureControl" }.Select(status));
            ((IUCControlRun)control).InitializeDeviceForRun(new RunFlags());
            Assert.True(WaitFor(() => status("Vial") == "2:15"));

            lc.SetMonitor(417, 20005);                     // rack 20 is the control vial rack, shown as 0
            lc.SetMonitor(19, 2);                          // SILST: injecting
            // 20005 gives rack 20, shown as 0, and vial 5, so the vial reads "0:5" while SILST is
            // 2.
            Assert.True(WaitFor(() => status("RunState") == "eRInjecting" && status("Vial") == "0:5"));
            lc.SetMonitor(19, 0);
            lc.SetMonitor(587, 0x0101);                    // run over
            // Dropping the run bit in STATUS1, with SILST back at 0, brings the run state back to
            // idle.
            Assert.True(WaitFor(() => status("RunState") == "eRIdle"));
        }
    }

    [Fact]
    public void DirectActionsNeedTheLinkAndAKnownCommand()
    {
        // This control module has settings but no link, which is why Rinse answers Unavailable.
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.LC2030C));
        Assert.Equal("Unavailable", Result(Request(control, "Rinse", string.Empty)));      // no controller yet
        using (var lc = new Controller())
        using (var cbm = new Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030())
        {
            control = Connect(cbm, lc, Configured(LCID.LC2030C));
            Assert.Equal("OK", Result(Request(control, "Rinse", string.Empty)));
            Assert.Contains("KRINSE", lc.Requests);
            // Shutdown is not accepted by this module, so even while connected it answers
            // UnknownID instead of OK.
            Assert.Equal("UnknownID", Result(Request(control, "Shutdown", string.Empty)));
        }
    }

    [Fact]
    public void OnlyCoolerModelsOfferTheRackTemperatureTraces()
    {
        // One ConfigIF is reused, so the trace count follows whichever settings were applied last.
        var config = Create<IUCConfigIFAuxTrace>("ConfigIF");
        ((IUCConfigIFBase)config).SetConfigSettings(Configured(LCID.LC2030));
        Assert.Equal(0, config.GetTotalNumberOfAuxTraces());
        ((IUCConfigIFBase)config).SetConfigSettings(Configured(LCID.LC2030C));
        Assert.Equal(2, config.GetTotalNumberOfAuxTraces());
        Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo trace;
        config.GetAuxTraceInfo(2, out trace);
        Assert.Equal("Cooler (High))", trace.TraceName);
    }

    static Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionInfo Injection(string vial, double volume)
    {
        // Builds injection info with one injector named "1", which carries the vial text and
        // volume.
        var injection = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionType(vial, volume);
        return new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionInfo
        {
            Injectors = new IUCInjectorType[] { new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectorType(injection, "1") }
        };
    }

    [Fact]
    public void AnInjectionNeedsAReadableVialAndAZeroVolumeOnlyStopsTheSampler()
    {
        using (var lc = new Controller())
        using (var cbm = new Calvetix.LCDriver.LC2030.CbmNet.CbmConnection_LC2030())
        {
            IUCControlIFBase control = Connect(cbm, lc, Configured(LCID.LC2030C));
            string method;
            // The default method is downloaded first, so the module has a method when the
            // injections are requested.
            Process(Configured(LCID.LC2030C)).GetMethodSettings(out method);
            ((IUCControlRun)control).DownloadSettings(method, new DownloadInfo());

            // "x15" does not have rack:vial form. The refusal asks the sequence to log and abort,
            // with a message naming the vial number.
            var refused = Assert.Throws<UCControlException>(() => ((IUCControlAutosampler)control).PerformInjection(Injection("x15", 10)));
            Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, refused.ActionCode);
            Assert.Equal("Specify the correct vial number.", refused.Message);

            ((IUCControlAutosampler)control).PerformInjection(Injection("1:5", 0));     // no injection: nothing is refused
        }
    }
}
