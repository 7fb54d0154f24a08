/*
 * Drives the autosampler module the way its host driver does: every class is created by name from
 * the module assembly and used only through the module interfaces. Helpers build the
 * auto-configuration XML the controller reports, turn it into a stored configuration through
 * ConfigIF, and hand that text to ProcessIF, ControlIF, ConfigUI, StatusUI and the unified
 * control. Configuration always comes first, since every other object is set up from the XML
 * ConfigIF writes. A ControlIF also needs SetCbm with a DemoEngine before direct actions answer
 * OK. UI checks host controls in a shown Form and pump Application.DoEvents before any control
 * text is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>
/// The BELRARO CBM20A autosampler module (186+187) as the host-side driver uses it: each module
/// class created by name from the build output and driven through the module interfaces.
/// </summary>
public class BELRAROAutosamplerTests
{
    const string Module = "Calvetix.BELRARO.CBM20A.Autosampler";

    // ---- helpers ----

    static T Create<T>(string className)
    {
        // The module DLL is looked up beside the test assembly's CodeBase, so the build must copy
        // it there. CreateInstanceFrom returns a handle, which Unwrap turns into the object that
        // is then cast to the interface the caller names.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROAutosamplerTests).Assembly.CodeBase).LocalPath), Module + ".dll");
        return (T)Activator.CreateInstanceFrom(dll, Module + "." + className).Unwrap();
    }

    /// <summary>What the auto configuration reports for a sampler (model ID from LCID).</summary>
    static string AutoConfig(int model, bool demo = false, bool rackChanger = false)
    {
        // Every unit carries the same model ID. The first entry is the sampler, and a second entry
        // is what the rack-changer test expects to be read as the rack changer. The cast to byte
        // means a model ID above 255 would wrap.
        var units = new List<CbmConfigData> { new CbmConfigData { ID = (byte)model, Port = 0, Name = "SIL-30AC", SerialNo = "L20445012345", RomVersion = "2.10" } };
        if (rackChanger) units.Add(new CbmConfigData { ID = (byte)model, Port = 0, Name = "Rack Changer", SerialNo = "R1", RomVersion = "1.00" });
        // SLOOP.V 50 is the sample loop volume that comes back as MaximumInjectionVolume "50" and
        // that caps injections at 50 uL. RACKODR 1 comes back as RackOrder "1".
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.SAMPLER,
            Configurations = units.ToArray(),
            Option = new byte[0x22],
            AuxEnv = new[] { new CbmParamData { Command = "SLOOP.V", Value = CBMCommand.MakeValueText(50f) }, new CbmParamData { Command = "RACKODR", Value = CBMCommand.MakeValueText(1f) } },
            DemoMode = demo,
        };
        // Serialized with the XmlSerializer of AutoConfigData, which is the text form
        // SetAutoConfigSettings takes.
        var sw = new StringWriter();
        new XmlSerializer(typeof(AutoConfigData)).Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Turns the auto configuration into the stored configuration XML that ProcessIF, ControlIF and
    /// the status view start from. The demo flag only sets DemoMode in the reported data.
    /// </summary>
    static string Configured(int model, bool demo = false)
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, demo));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string Value(string xml, string element)
    {
        // A missing element makes Element return null and the test fails with a
        // NullReferenceException rather than an assertion message.
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    static IUCResources Resources(object provider, string id)
    {
        // The cast throws if the object is not a resources provider. The out value may be null, as
        // it is for "method" on a ConfigIF.
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // Asserting OK here lets callers cast the returned key-value straight to its typed
        // interface.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The runtime type of the boxed value picks the key-value kind. For example, 20.0 becomes
        // a KeyValueDouble, while 20 would become a KeyValueInt. Anything that is not double, int
        // or bool is cast to string and throws if it is some other type.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config)
    {
        // Reading the default method and setting it back gives the process a complete method
        // before its resources are read or changed.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    static IEnumerable<Control> All(Control root)
    {
        // Yields depth-first and lazily, each control before its children, so a named control is
        // found at any nesting depth.
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static IUCControlIFBase DemoControl(DemoEngine demo)
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.SIL30AC, demo: true));
        ((ICbmModule)control).SetCbm(demo);
        return control;
    }

    static string Request(object control, string command, string data)
    {
        // The request XML wraps the command name and its data text. An unknown command is not an
        // exception; it is reported in the response.
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static string Result(string response)
    {
        // The response's Data element holds a second XML document as text, so it is parsed twice
        // to reach ResourceResult.
        return XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.SIL30AC));
        string xml;
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "SamplerConfig", "SIL30AC", "SIL-30AC", "L20445012345", "50", "true" },
            new[] { XDocument.Parse(xml).Root.Name.LocalName, Value(xml, "Model"), Value(xml, "ModelName"), Value(xml, "SerialNumber"), Value(xml, "MaximumInjectionVolume"), Value(xml, "HasDeviceConfig") });
        XDocument edited = XDocument.Parse(xml);
        // Changing UnitID stands for a user edit, so ControlIF and ConfigUI are both checked
        // against an edited configuration rather than the one just written.
        edited.Root.Element("UnitID").Value = "AS-1";
        xml = edited.ToString();

        // The driver reads the stored configuration back through its module.
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(xml);
        Assert.Equal("L20445012345", ((IUCKeyValueString)Get(Resources(control, "config"), "SerialNumber")).Value);

        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(xml);
        // The form is shown and messages are pumped so ConfigUI creates its child controls and
        // fills them from the XML before their text is read.
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            Application.DoEvents();
            Assert.Equal("AS-1", All((Control)ui).First(c => c.Name == "_ultraTextUnitID").Text);
            Assert.True(ui.ValidateConfigSettings());
            string back;
            ui.GetConfigSettings(out back);
            // The UI must hand back the edited UnitID together with the detected model.
            Assert.Equal(new[] { "AS-1", "SIL30AC" }, new[] { Value(back, "UnitID"), Value(back, "Model") });
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.SIL30AC));
        string before;
        process.GetMethodSettings(out before);
        Assert.Equal("SamplerMethod", XDocument.Parse(before).Root.Name.LocalName);
        IUCResources method = Resources(process, "method");

        // SamplingSpeed is given as a double literal so Set builds a KeyValueDouble; an int would
        // be a different key-value type.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "SamplingSpeed", 20.0));    // above 15 uL/s
        Assert.Equal(EResourceResult.OK, Set(method, "SamplingSpeed", 5.0));
        Assert.Equal(EResourceResult.OK, Set(method, "CoolerTemperature", 10.0));
        string after;
        process.GetMethodSettings(out after);
        // Values come back as plain text ("5", "10"). The method also carries the configured
        // model.
        Assert.Equal(new[] { "5", "10", "SIL30AC" }, new[] { "SamplingSpeed", "CoolerTemperature", "Model" }.Select(e => Value(after, e)));

        // A second process loaded from the saved XML proves the method round-trips through its
        // text form.
        var other = Process(Configured(LCID.SIL30AC));
        other.SetMethodSettings(after);
        Assert.Equal(5.0, ((IUCKeyValueDouble)Get(Resources(other, "method"), "SamplingSpeed")).Value);
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Contains("Sampling", report);
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Sampling", audit);
    }

    [Fact]
    public void GeneralPanelNotShownGivesBackTheSamplingAndDischargeSpeedsItWasGiven()
    {
        // The panel is read while it is not displayed, as when the user is on another tab.
        var panel = Create<Control>("GeneralSettingsUI");
        // The hidden parent keeps the panel not displayed while its data is pushed in and read
        // back.
        var tab = new Panel { Visible = false };
        tab.Controls.Add(panel);
        Type type = panel.GetType();
        BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        PropertyInfo injection = type.GetProperty("InjectionType");
        // The panel is created as a plain Control, so InjectionType is set through reflection.
        // Enum.Parse gives the value "Loop" of whatever enum type the property declares.
        injection.SetValue(panel, Enum.Parse(injection.PropertyType, "Loop"));
        // GeneralMethodData is a non-public nested type; passing true lets Activator use its
        // non-public constructor.
        Type dataType = type.GetNestedType("GeneralMethodData", BindingFlags.NonPublic);
        object data = Activator.CreateInstance(dataType, true);
        dataType.GetProperty("SamplingSpeed").SetValue(data, 5.0);
        dataType.GetProperty("SampleDischargeSpeed").SetValue(data, 4.0);
        // The property name is used exactly as the panel declares it. It gets a fresh instance so
        // the data handed to UpdateUI carries no null temperature settings.
        PropertyInfo temperature = dataType.GetProperty("TemperatrureSettings");
        temperature.SetValue(data, Activator.CreateInstance(temperature.PropertyType, true));
        type.GetMethod("UpdateUI", any).Invoke(panel, new[] { data });

        // GetData returns its data through an out parameter, which reflection writes back into
        // args[0].
        object[] args = { null };
        type.GetMethod("GetData", any).Invoke(panel, args);
        Assert.Equal(new[] { 5.0, 4.0 }, new[] { "SamplingSpeed", "SampleDischargeSpeed" }.Select(n => (double)dataType.GetProperty(n).GetValue(args[0])));
    }

    /// <summary>A system controller (CBM20A) with its link address, in demo mode, as the unified control's device 0.</summary>
    static string Syscon()
    {
        // Starts from the controller's own serialized configuration with a LAN address, then
        // forces the listed fields.
        var data = new Calvetix.BELRARO.CBM20A.SystemController.ConfigData();
        data.ConnectionInfo = new ConnectionInfo { Address = "127.0.0.1", Type = "LAN" };
        var w = new StringWriter();
        Calvetix.BELRARO.CBM20A.SystemController.ConfigData.Serializer.Serialize(w, data);
        XElement root = XElement.Parse(w.ToString());
        // Pairs of element name and value at even and odd indices. For example, i = 0 sets Type to
        // SYSCON, and i = 2 sets DemoMode to true.
        string[] all = { "Type", "SYSCON", "DemoMode", "true", "HasDeviceConfig", "true", "Model", "CBM20A", "ModelName", "Controller X", "UnitID", "SC-1" };
        for (int i = 0; i < all.Length; i += 2)
        {
            // An element the serializer did not write is added empty first, so every pair can be
            // set the same way.
            if (root.Element(all[i]) == null) root.Add(new XElement(all[i]));
            root.Element(all[i]).Value = all[i + 1];
        }
        return root.ToString();
    }

    static T Field<T>(object owner, string name)
    {
        // Reads a private instance field. A wrong name makes GetField return null, which fails
        // with a NullReferenceException.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    [Fact]
    public void UnifiedControlCreatesTheSamplerModuleAndDrivesItOnTheDemoController()
    {
        string dir = Path.GetDirectoryName(new Uri(typeof(BELRAROAutosamplerTests).Assembly.CodeBase).LocalPath);
        // The unified control is loaded from its own DLL in the same output directory and created
        // through its public parameterless constructor.
        var unified = (IUCUnifiedControlDeviceControl)Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(dir, "Calvetix.BELRARO.CBM20A.UnifiedControl.dll"))
            .GetType("Calvetix.BELRARO.CBM20A.UnifiedControl.UnifiedControlIF", true));
        // Device 0 is the system controller and device 1 the sampler, configured in demo mode.
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, Configured(LCID.SIL30AC, demo: true));
        try
        {
            // _rcControls is keyed by device index. The entry for device 1 exposes the module's
            // ControlIF as a property.
            var controls = Field<System.Collections.IDictionary>(unified, "_rcControls");
            object sampler = controls[1].GetType().GetProperty("ControlIF").GetValue(controls[1], null);
            Assert.Equal(Module + ".ControlIF", sampler.GetType().FullName);
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            // Connecting another sampler to slot 0 returns -1.
            Assert.Equal(-1, demo.ConnectModule(EnumComponentID.SAMPLER, 0, new[] { "other" }));   // the slot is the module's

            string status;
            ((IUCUnifiedControlDeviceStatus)unified).GetDeviceStatus(1, out status);
            Assert.Equal("SamplerStatus", XElement.Parse(status).Name.LocalName);

            string response;
            unified.DoRequestResponse(1, ControlRequestHelper.CreateXmlRequest("Rinse", string.Empty), out response);
            // Rinse is sent to device 1 and must come back OK through the demo controller.
            Assert.Equal("OK", XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value);
        }
        finally { ((IDisposable)unified).Dispose(); }
    }

    [Fact]
    public void ConfigurationResourcesAreReachedThroughTheResourcesProvider()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.SIL30AC));
        Assert.IsAssignableFrom<IUCResourcesProvider>(config);
        IUCResources resources = Resources(config, "config");
        Assert.Equal("L20445012345", ((IUCKeyValueString)Get(resources, "SerialNumber")).Value);
        // ConfigIF offers only "config" resources, so the "method" id yields null rather than an
        // error.
        Assert.Null(Resources(config, "method"));
    }

    // ---- rules and error paths the jobs rest on ----

    [Fact]
    public void DirectActionsNeedAConnectionAndAKnownCommand()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.SIL30AC, demo: true));
        // Before SetCbm the control has no controller, so the same command answers Unavailable.
        Assert.Equal("Unavailable", Result(Request(control, "Rinse", string.Empty)));       // no controller yet
        ((ICbmModule)control).SetCbm(new DemoEngine());
        Assert.Equal("OK", Result(Request(control, "Rinse", string.Empty)));
        // An unknown command name is answered with UnknownID, not an exception.
        Assert.Equal("UnknownID", Result(Request(control, "Shutdown", string.Empty)));
    }

    [Fact]
    public void AutoConfigurationReadsTheLoopVolumeRackOrderAndRackChanger()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        string xml;
        // A SIL20AC with a single unit reports no rack changer, and the loop volume and rack order
        // come from the AuxEnv values.
        config.SetAutoConfigSettings(AutoConfig(LCID.SIL20AC));
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "SIL20AC", "50", "1", "false" },
            new[] { "Model", "MaximumInjectionVolume", "RackOrder", "Attribute_RackChangerInstalled" }.Select(e => Value(xml, e)));

        // A second unit reported with the sampler is its rack changer.
        config.SetAutoConfigSettings(AutoConfig(LCID.SIL30AC, rackChanger: true));
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "SIL30AC", "true", "Rack Changer" }, new[] { "Model", "Attribute_RackChangerInstalled", "RackChanger_ModelName" }.Select(e => Value(xml, e)));
    }

    [Fact]
    public void PlateTypesMapToTheControllerRackAndStackCodesBothWays()
    {
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROAutosamplerTests).Assembly.CodeBase).LocalPath), Module + ".dll");
        Type util = Assembly.LoadFrom(dll).GetType(Module + ".SILUtil", true);
        // SILUtil's methods are static and take one argument, so they are invoked with a null
        // target. Results come back boxed, which is why comparisons use object arrays.
        Func<string, object, object> call = (name, arg) => util.GetMethod(name).Invoke(null, new[] { arg });
        var plates = new[] { NeedleStrokeStackData.EnumPlateType.Rack_1p5mL, NeedleStrokeStackData.EnumPlateType.Rack_MTP_96, NeedleStrokeStackData.EnumPlateType.Rack_MTP_384,
            NeedleStrokeStackData.EnumPlateType.Rack_DWP_96, NeedleStrokeStackData.EnumPlateType.Rack_DWP_384 };
        // The five plate types map in order to rack codes 83 to 87.
        Assert.Equal(new object[] { 83, 84, 85, 86, 87 }, plates.Select(p => call("GetRackCode_30ACMP", p)).ToArray());
        // The stack codes are the plate types' own numbers.
        Assert.Equal(plates.Select(p => (object)(int)p).ToArray(), plates.Select(p => call("GetStackCode", p)).ToArray());
        // Each plate must survive a round trip through both its rack code and its stack code.
        foreach (var plate in plates)
        {
            Assert.Equal(plate, call("GetPlateType_30ACMP", call("GetRackCode_30ACMP", plate)));
            Assert.Equal(plate, call("GetPlateType", call("GetStackCode", plate)));
        }
        // None has its own rack code, 252. Code 81 does not decode to a plate and yields None.
        Assert.Equal(252, call("GetRackCode_30ACMP", NeedleStrokeStackData.EnumPlateType.None));
        Assert.Equal(NeedleStrokeStackData.EnumPlateType.None, call("GetPlateType_30ACMP", 81));    // a code of another rack family
    }

    static Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionInfo Injection(string vial, double volume)
    {
        // Builds injection info with a single injector "1" for the given vial text and volume.
        var injection = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionType(vial, volume);
        return new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionInfo
        {
            Injectors = new Calvetix.UniversalControl.DataInterfaces.IUCInjectorType[] { new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectorType(injection, "1") }
        };
    }

    [Fact]
    public void InjectionIsRefusedForABadVialOrAVolumeAboveTheSampleLoop()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.SIL30AC, demo: true));
        ((ICbmModule)control).SetCbm(new DemoEngine());
        var sampler = (IUCControlAutosampler)control;
        // Sample loop 50 uL (auto configuration's SLOOP.V); tray 0 is the control vial rack (10 vials).
        var tooMuch = Assert.Throws<UCControlException>(() => sampler.PerformInjection(Injection("0:5", 60)));
        Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, tooMuch.ActionCode);
        Assert.Equal("The injection volume is out of range.", tooMuch.Message);
        // Vial 11 lies beyond the 10 vials of tray 0. ":5" has no tray part. Both give the same
        // message.
        Assert.Equal("The vial number is invalid.", Assert.Throws<UCControlException>(() => sampler.PerformInjection(Injection("0:11", 10))).Message);
        Assert.Equal("The vial number is invalid.", Assert.Throws<UCControlException>(() => sampler.PerformInjection(Injection(":5", 10))).Message);
        // A volume equal to the 50 uL loop is accepted, so the limit is inclusive.
        sampler.PerformInjection(Injection("0:5", 50));
    }

    /// <summary>The tile panel of the unified status: what the module's view pushes into it.</summary>
    class TilePanel : ITilePanel
    {
        /// <summary>
        /// Every member does nothing and GetAction yields null, so the view can push its status
        /// here without effect.
        /// </summary>
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void AddAction(EnumActionType actionType, Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode, byte errorModuleID) { }
        public void UpdatePdaErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode) { }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { }
    }

    /// <summary>
    /// An online status with vial "1-15", volume 10 and an active cooler, reused by the offline and
    /// changed-vial steps below.
    /// </summary>
    const string OnlineStatus = "<SamplerStatus><ConnectionState>eOnline</ConnectionState><Vial>1-15</Vial><Volume>10</Volume>"
        + "<CoolerTemperature_IsUsed>true</CoolerTemperature_IsUsed><CoolerTemperature>15</CoolerTemperature><CoolerTemperature_Actual>15.2</CoolerTemperature_Actual></SamplerStatus>";

    [Fact]
    public void StatusViewCreatedByTheUnifiedStatusShowsTheSamplerState()
    {
        // DeviceCreator picks the module's view from the component ID and the configuration text.
        var view = Calvetix.BELRARO.CBM20A.UnifiedStatus.DeviceCreator.CreateStatusUI(EnumComponentID.SAMPLER, Configured(LCID.SIL30AC), new TilePanel());
        Assert.Equal(Module + ".StatusUI", view.GetType().FullName);
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add((Control)view);
            form.Show();
            view.SetDeviceStatus(OnlineStatus);
            Application.DoEvents();
            Func<string, string> shown = name => All((Control)view).First(c => c.Name == name).Text;
            // Volume "10" is shown with one decimal, as "10.0".
            Assert.Equal(new[] { "SIL-30AC", "1-15", "10.0" }, new[] { shown("ultraLabelModelName"), shown("ultraLabelVial"), shown("monitVolume") });
            // Going offline wipes the shown values; the next online status fills them anew.
            view.SetDeviceStatus(OnlineStatus.Replace("eOnline", "eOffline"));
            Application.DoEvents();
            Assert.Equal(new[] { "", "" }, new[] { shown("ultraLabelVial"), shown("monitVolume") });
            // Only the vial text is changed; the state stays eOnline.
            view.SetDeviceStatus(OnlineStatus.Replace("<Vial>1-15</Vial>", "<Vial>2-7</Vial>"));
            Application.DoEvents();
            Assert.Equal("2-7", shown("ultraLabelVial"));
        }
    }
}
