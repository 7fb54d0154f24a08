/*
 * Tests the pump module by loading its classes by name from the pump assembly beside the test
 * assembly and driving them only through the module interfaces. Helpers serialize the module's own
 * ConfigData into a demo-mode PumpConfig XML. They give that XML to a process object and load its
 * default method, then read or set resource properties and return only the result codes the tests
 * compare. Control tests go through the unified control. It takes the system controller
 * configuration at index 0 and the pump's at index 1, must be initialized before requests and is
 * disposed in a finally block. Private fields such as the demo engine, status tiles and grids are
 * reached by reflection up the base-type chain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Xunit;
using P = Calvetix.BELRARO.CBM20A.Pump;
using SC = Calvetix.BELRARO.CBM20A.SystemController;

/// <summary>
/// The BELRARO CBM20A pump module (198+199) as the host-side driver uses it: each module class
/// created by name from the build output and driven through the module interfaces; in control,
/// by the unified control (204) on the code's own demo engine.
/// </summary>
public class BELRAROPumpTests
{
    // ---- helpers ----

    static string OutDir
    {
        // CodeBase is a URI, so it goes through Uri.LocalPath to become a file path. The module
        // assemblies are looked up in the directory of that path.
        get { return Path.GetDirectoryName(new Uri(typeof(BELRAROPumpTests).Assembly.CodeBase).LocalPath); }
    }

    static T Create<T>(string className)
    {
        // CreateInstanceFrom loads the pump assembly by path and returns an ObjectHandle. Unwrap
        // yields the object, which is cast to whichever module interface T the test names, so a
        // class that lacks that interface fails here with InvalidCastException.
        return (T)Activator.CreateInstanceFrom(Path.Combine(OutDir, "Calvetix.BELRARO.CBM20A.Pump.dll"), "Calvetix.BELRARO.CBM20A.Pump." + className).Unwrap();
    }

    static T Field<T>(object owner, string name)
    {
        // GetField with NonPublic does not return private fields declared on base classes, so the
        // loop walks from the runtime type up through each BaseType. The first match wins, so a
        // field in a derived class hides a same-named one further up.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reached only when no type in the chain declares the field. The exception names the
        // runtime type, not the base where the field was expected.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static P.ModuleConfigData Module(EnumPumpType model, EnumModulePort port, string unitID)
    {
        // The display name comes from the enum, so LC20AD becomes "LC-20AD". The serial number is
        // "L" plus the unit ID, so unit "P1" gives "LP1".
        return new P.ModuleConfigData { Model = model, ModelName = model.ToString().Replace("LC", "LC-"), ModulePort = port, SerialNumber = "L" + unitID, UnitID = unitID, ROMVersion = "1.10" };
    }

    /// <summary>A pump configuration (PumpConfig) in demo mode: an isocratic LC-20AD on port A unless modules are given.</summary>
    static string ConfigXml(EnumComponentID type = EnumComponentID.ISO, PumpMode mode = PumpMode.ISO, params P.ModuleConfigData[] modules)
    {
        // The module's own ConfigData and serializer are used, so the XML has exactly the element
        // names and enum spellings the module reads back.
        var data = new P.ConfigData();
        data.Type = type;
        data.OperationMode = mode;
        // Operation mode and system pump mode always get the same value here, so no test covers a
        // pump whose two modes differ.
        data.SystemPumpMode = mode;
        data.DemoMode = true;
        data.HasDeviceConfig = true;
        data.ModelName = "LC-20AD";
        data.ConnectionInfo = new ConnectionInfo { Address = "127.0.0.1", Type = "LAN" };
        // Modules that are given replace the default entirely. With none given, the config holds
        // one LC-20AD on port A with unit ID "P1".
        data.ModuleConfigDataList = modules.Length > 0 ? modules.ToList() : new List<P.ModuleConfigData> { Module(EnumPumpType.LC20AD, EnumModulePort.A, "P1") };
        var w = new StringWriter();
        P.ConfigData.Serializer.Serialize(w, data);
        return w.ToString();
    }

    static IUCResources Resources(object module, string id)
    {
        // The cast throws if the module does not provide resources. The id picks the resource
        // group, such as "method" or "config".
        IUCResources resources;
        ((IUCResourcesProvider)module).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, IUCKeyValue value)
    {
        // Only the ResourceResult is kept, so tests compare directly against OK or InvalidValue.
        return resources.SetResourceProperty(value).ResourceResult;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // The read is asserted to succeed, so this helper cannot probe for absent properties.
        // Tests that probe call GetResourceProperty themselves and check the result.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static IUCProcessIFMethod Process(string config)
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        // The configuration goes in first because the default method is derived from it.
        process.SetConfigSettings(config);
        string method;
        // Feeding the default method straight back means every property has a value before the
        // tests read or set any of them.
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    /// <summary>A system controller (CBM20A, pump A installed) with its link address, in demo mode.</summary>
    static string Syscon()
    {
        var data = new SC.ConfigData();
        data.ConnectionInfo = new ConnectionInfo { Address = "127.0.0.1", Type = "LAN" };
        var w = new StringWriter();
        SC.ConfigData.Serializer.Serialize(w, data);
        // The default serialized controller config is patched as XML instead of being set through
        // typed properties.
        XElement root = XElement.Parse(w.ToString());
        string[] all = { "Type", "SYSCON", "DemoMode", "true", "HasDeviceConfig", "true", "Model", "CBM20A", "ModelName", "Controller X",
            "UnitID", "SC-1", "PressureUnit", "2", "Attribute_ContainPump", "true" };
        // The array holds name/value pairs, so i steps by two. For example, "Model" at i = 6 gets
        // the value "CBM20A" at i = 7. A missing element is added first, so the assignment never
        // hits null.
        for (int i = 0; i < all.Length; i += 2)
        {
            if (root.Element(all[i]) == null) root.Add(new XElement(all[i]));
            root.Element(all[i]).Value = all[i + 1];
        }
        // This relies on InstalledDevice and PumpA_Installed already existing in the serialized
        // default. If either is absent, Element returns null and the chained call throws
        // NullReferenceException.
        root.Element("InstalledDevice").Element("PumpA_Installed").Value = "true";
        return root.ToString();
    }

    static IUCUnifiedControlDeviceControl Unified(string pumpConfig)
    {
        Assembly assembly = Assembly.LoadFrom(Path.Combine(OutDir, "Calvetix.BELRARO.CBM20A.UnifiedControl.dll"));
        // Passing true to GetType makes a missing type throw at once instead of returning null,
        // which would fail later inside CreateInstance.
        var unified = (IUCUnifiedControlDeviceControl)Activator.CreateInstance(assembly.GetType("Calvetix.BELRARO.CBM20A.UnifiedControl.UnifiedControlIF", true));
        // The system controller takes index 0 and the pump index 1. Tests then address the pump as
        // device 1 in status, request and download calls.
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, pumpConfig);
        // Initialization comes after both configurations are set, because the unified control
        // builds its per-device controls from them.
        unified.InitializeDevice();
        return unified;
    }

    static string BgeConfig()
    {
        // The binary gradient setup is two LC-20AD pumps on ports A and B, unit IDs P1 and P2.
        return ConfigXml(EnumComponentID.BGE, PumpMode.BGE, Module(EnumPumpType.LC20AD, EnumModulePort.A, "P1"), Module(EnumPumpType.LC20AD, EnumModulePort.B, "P2"));
    }

    /// <summary>A low-pressure gradient pump: one LC-20AD with its solenoid valve unit.</summary>
    static string LpgeConfig()
    {
        P.ModuleConfigData pump = Module(EnumPumpType.LC20AD, EnumModulePort.A, "P1");
        // The flow channel valve type, the installed flag and the LPGEUnit model together describe
        // the solenoid mixing valve.
        pump.FlowChannelValveType = 1;
        pump.ValveInstalled = true;
        pump.Valve_Model = EnumSolenoidValveType.LPGEUnit;
        return ConfigXml(EnumComponentID.LPGE, PumpMode.LPGE, pump);
    }

    /// <summary>Auto configuration as the controller reports the pumps: device IDs, names, ports and the option board's valves.</summary>
    static string AutoConfig(EnumComponentID type, PumpMode mode, LcnfOp option, params CbmConfigData[] pumps)
    {
        var writer = new StringWriter();
        // AutoConfigData is written with a plain XmlSerializer of that type, which is the shape
        // SetAutoConfigSettings is given.
        new System.Xml.Serialization.XmlSerializer(typeof(AutoConfigData)).Serialize(writer, new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "192.168.200.99", Type = "LAN" },
            Configurations = pumps,
            ComponentID = type,
            Mode = mode,
            DemoMode = true,
            EnvPar = new byte[90],
            Option = option.ToByteArray(),
        });
        return writer.ToString();
    }

    /// <summary>
    /// Both properties stay at their defaults (false and null) in every use, so each download is a
    /// plain one with no injection location.
    /// </summary>
    sealed class Download : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsReadByTheModuleWrittenBackByItsFormAndShown()
    {
        string xml = ConfigXml();

        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(xml);
        // The control module alone already exposes the configured model name through its "config"
        // resources.
        Assert.Equal("LC-20AD", ((IUCKeyValueString)Get(Resources(control, "config"), "ModelName")).Value);

        var ui = Create<IUCUIConfigBase>("ConfigUI");
        ui.SetConfigSettings(xml);
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            // DoEvents lets the shown form load and lay out the editor before validation, which
            // runs while the form is still alive.
            Application.DoEvents();
            Assert.True(ui.ValidateConfigSettings());
        }
        string edited;
        // Settings are read after the form is disposed, so they must survive disposal of the
        // hosting form.
        ui.GetConfigSettings(out edited);
        XElement x = XElement.Parse(edited);
        XElement module = x.Element("ModuleConfig");
        // The root name and enum values written by name (ISO, LC20AD, A) show that the form keeps
        // the module list unchanged.
        Assert.Equal(new[] { "PumpConfig", "ISO", "LC20AD", "A", "P1" },
            new[] { x.Name.LocalName, x.Element("Type").Value, module.Element("Model").Value, module.Element("ModulePort").Value, module.Element("UnitID").Value });
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        IUCProcessIFMethod process = Process(ConfigXml());
        IUCResources resources = Resources(process, "method");
        var flow = (IUCKeyValueDouble)Get(resources, "Flow");
        flow.Value = 1.5;
        // A flow of 1.5 is within range and is stored.
        Assert.Equal(EResourceResult.OK, Set(resources, flow));
        flow.Value = 50;                                   // beyond the pump's flow range
        Assert.Equal(EResourceResult.InvalidValue, Set(resources, flow));
        // The rejected value of 50 leaves the stored flow at 1.5, so a failed set does not partly
        // apply.
        Assert.Equal(1.5, ((IUCKeyValueDouble)Get(resources, "Flow")).Value);

        string method;
        process.GetMethodSettings(out method);
        Assert.Equal("PumpMethod", XElement.Parse(method).Name.LocalName);
        // A second, fresh process with the same config loads the method XML. This shows the method
        // round-trips through its serialized form alone.
        var other = Create<IUCProcessIFFormatMethodSettings>("ProcessIF");
        other.SetConfigSettings(ConfigXml());
        other.SetMethodSettings(method);
        Assert.Equal(1.5, ((IUCKeyValueDouble)Get(Resources(other, "method"), "Flow")).Value);
        // The printed report includes the flow value as text.
        Assert.Contains("1.5", other.FormatMethodSettings());
    }

    [Fact]
    public void UnifiedControlDrivesThePumpOnTheDemoController()
    {
        IUCUnifiedControlDeviceControl unified = Unified(ConfigXml());
        try
        {
            // The unified control keeps its per-device controls in a dictionary keyed by device
            // index. Entry 1 is the pump set at index 1 in Unified.
            var controls = Field<System.Collections.IDictionary>(unified, "_rcControls");
            // The pump's ControlIF is read through reflection on the entry's public ControlIF
            // property, because the entry type is not referenced here.
            object pump = controls[1].GetType().GetProperty("ControlIF").GetValue(controls[1], null);
            Assert.Equal("Calvetix.BELRARO.CBM20A.Pump.ControlIF", pump.GetType().FullName);

            string status;
            ((IUCUnifiedControlDeviceStatus)unified).GetDeviceStatus(1, out status);
            // Device 1's status comes back as a PumpStatus document.
            Assert.Equal("PumpStatus", XElement.Parse(status).Name.LocalName);

            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            var flow = new ResourceRequestHelper { ResourceID = "method" };
            // The request names the "method" resource and one property, Flow, set to 1.25.
            flow.AddProperty("Flow", 1.25);
            string response;
            // The property list is wrapped in a SetProperty request and sent to device 1. The
            // reply carries its result inside the Data element.
            unified.DoRequestResponse(1, ControlRequestHelper.CreateXmlRequest("SetProperty", flow.Serialize()), out response);
            Assert.Contains(">OK<", XElement.Parse(response).Element("Data").Value);
            // 1.25 is exact in binary, so comparing the engine's float parameter to 1.25f is
            // exact.
            Assert.Equal(1.25f, demo.Par.GetValue(LCPAR.AFLOW));
        }
        finally { ((IDisposable)unified).Dispose(); }
    }




    // ---- rules ----

    [Fact]
    public void GradientSettingsFollowThePumpMode()
    {
        // Returns which gradient properties the method resources will return. Properties the pump
        // mode does not use come back with a result other than OK.
        Func<string, string[]> settable = config =>
        {
            IUCResources method = Resources(Process(config), "method");
            IUCKeyValue value;
            return new[] { "PercentB", "CurveB", "PercentC", "PercentD" }
                .Where(id => method.GetResourceProperty(id, out value).ResourceResult == EResourceResult.OK).ToArray();
        };

        // An isocratic pump exposes none of the four.
        Assert.Empty(settable(ConfigXml()));
        // Each added solvent adds its percentage. Two pumps add B and its curve, and three add C.
        Assert.Equal(new[] { "PercentB", "CurveB" }, settable(BgeConfig()));
        Assert.Equal(new[] { "PercentB", "CurveB", "PercentC" }, settable(ConfigXml(EnumComponentID.TGE, PumpMode.TGE,
            Module(EnumPumpType.LC20AD, EnumModulePort.A, "P1"), Module(EnumPumpType.LC20AD, EnumModulePort.B, "P2"), Module(EnumPumpType.LC20AD, EnumModulePort.C, "P3"))));
        // The low-pressure gradient setup reaches all four with a single pump, through its mixing
        // valve.
        Assert.Equal(new[] { "PercentB", "CurveB", "PercentC", "PercentD" }, settable(LpgeConfig()));
    }

    [Fact]
    public void FlowProgramShapesTheExpectedTracesOfTheSolvents()
    {
        IUCProcessIFMethod process = Process(BgeConfig());
        string xml;
        process.GetMethodSettings(out xml);
        // The method is edited as typed MethodData and written back, because flow program lines
        // are not set through resources.
        var data = (P.MethodData)P.MethodData.Serializer.Deserialize(new StringReader(xml));
        data.PercentB = 10;
        // Two program lines at 5 and 8 min. Both give flow 1 and 50 %B.
        data.FlowProgram.Add(new Calvetix.LCDriver.CommonData.FlowProgramData(5, 1, 50, 0, 0, 0, 0, 0));
        data.FlowProgram.Add(new Calvetix.LCDriver.CommonData.FlowProgramData(8, 1, 50, 0, 0, 0, 0, 0));
        var writer = new StringWriter();
        P.MethodData.Serializer.Serialize(writer, data);
        process.SetMethodSettings(writer.ToString());

        var expected = (IUCProcessIFExpectedTrace)process;
        double[] time, values;
        // Traces 1-3 of a binary gradient are %A, %B and the flow: %B ramps from its initial 10 %
        // to 50 % at 5 min (300 s), %A is what B leaves, and the run ends at the 10 min stop time.
        Assert.True(expected.GetExpectedTraceData(2, out time, out values));
        // Minutes become seconds, so the lines at 5 and 8 min give 300 and 480. The start and stop
        // times bracket them at 0 and 600.
        Assert.Equal(new double[] { 0, 300, 480, 600 }, time);
        Assert.Equal(new double[] { 10, 50, 50, 50 }, values);
        Assert.True(expected.GetExpectedTraceData(1, out time, out values));
        // %A is 100 minus %B at each time, so 10 % B gives 90 at the start and 50 gives 50
        // afterwards.
        Assert.Equal(new double[] { 90, 50, 50, 50 }, values);
        Assert.True(expected.GetExpectedTraceData(3, out time, out values));
        Assert.Equal(new double[] { 1, 1, 1, 1 }, values);
        // A binary gradient has only traces 1 to 3, and asking for trace 4 throws instead of
        // returning false.
        Assert.Throws<ArgumentException>(() => expected.GetExpectedTraceData(4, out time, out values));
    }

    [Fact]
    public void PressureLimitRangeFollowsTheConfiguredUnit()
    {
        IUCResources kgf = Resources(Process(ConfigXml()), "method");
        var pmax = (IUCKeyValueDouble)Get(kgf, "MaximumPressureLimit");
        Assert.Equal(407, pmax.Value);                     // the pump's limit in kgf/cm2
        pmax.Value = 410;
        // 410 exceeds the limit of 407, so it is rejected.
        Assert.Equal(EResourceResult.InvalidValue, Set(kgf, pmax));

        // Parse and ToString normalize the XML, so the replace matches the element exactly as
        // written. If no match is found, the config keeps unit 0 and the psi checks below fail.
        string psiConfig = XElement.Parse(ConfigXml()).ToString().Replace("<PressureUnit>0</PressureUnit>", "<PressureUnit>1</PressureUnit>");
        IUCResources psi = Resources(Process(psiConfig), "method");
        pmax = (IUCKeyValueDouble)Get(psi, "MaximumPressureLimit");
        // In psi the default limit is 5801, so 5800 just fits and 6000 is rejected.
        Assert.Equal(5801, pmax.Value);
        pmax.Value = 5800;
        Assert.Equal(EResourceResult.OK, Set(psi, pmax));
        pmax.Value = 6000;
        Assert.Equal(EResourceResult.InvalidValue, Set(psi, pmax));
    }

    [Fact]
    public void DownloadSendsTheInitialConditionsUnlessAnOverlappedRunKeepsThem()
    {
        // The device runs in binary gradient mode, so %B is part of what gets downloaded.
        IUCUnifiedControlDeviceControl unified = Unified(BgeConfig());
        try
        {
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            string xml;
            // The method is built on a separate process object and passed to the unified control
            // only as XML.
            IUCProcessIFMethod process = Process(BgeConfig());
            IUCResources method = Resources(process, "method");
            var percentB = (IUCKeyValueDouble)Get(method, "PercentB");
            percentB.Value = 20;
            Assert.Equal(EResourceResult.OK, Set(method, percentB));
            process.GetMethodSettings(out xml);

            var run = (IUCUnifiedControlRun)unified;
            // Device 1 is the pump. The engine's parameters then show what the download sent.
            run.DownloadSettings(1, xml, new Download());
            // Total flow, %B and the pressure limit (in 0.1 kgf/cm2) of the binary pair.
            Assert.Equal(new float[] { 1, 20, 4070 }, new[] { demo.Par.GetValue(LCPAR.TFLOW), demo.Par.GetValue(5), demo.Par.GetValue(LCPAR.PMAX) });

            // The same method again is no new method: while overlapped injection is on it is not
            // sent, otherwise it is.
            demo.SetParameters(new List<LCPAR> { new LCPAR { Code = LCPAR.TFLOW, Value = 2 } });
            // TFLOW is set to 2 directly on the engine, so a later value of 1 proves the method
            // was sent again.
            demo.EnableOverlapInjection = true;
            run.DownloadSettings(1, xml, new Download());
            Assert.Equal(2f, demo.Par.GetValue(LCPAR.TFLOW));
            demo.EnableOverlapInjection = false;
            run.DownloadSettings(1, xml, new Download());
            Assert.Equal(1f, demo.Par.GetValue(LCPAR.TFLOW));
        }
        finally { ((IDisposable)unified).Dispose(); }
    }

    [Fact]
    public void AutoConfigurationBuildsThePumpsTheControllerReports()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // Three pumps are reported, in port order 0 to 2, with device IDs 28, 21 and 99.
        config.SetAutoConfigSettings(AutoConfig(EnumComponentID.TGE, PumpMode.TGE, new LcnfOp { PumpB_sv = 209 },
            new CbmConfigData { ID = 28, Name = "LC-20AD", Port = 0, SerialNo = "S1" },
            new CbmConfigData { ID = 21, Name = "LC-30AD", Port = 1, SerialNo = "S2" },
            new CbmConfigData { ID = 99, Name = "New pump", Port = 2, SerialNo = "S3" }));
        string xml;
        config.GetConfigSettings(out xml);
        XElement x = XElement.Parse(xml);
        // Type, operation mode and the device config flag all come from the auto configuration.
        Assert.Equal(new[] { "TGE", "TGE", "true" }, new[] { x.Element("Type").Value, x.Element("OperationMode").Value, x.Element("HasDeviceConfig").Value });
        // Models by device ID (an unknown one counts as an LC-30AD), ports by position, and the
        // flow channel valve from the option board's valve device on pump B (an FCV-11AL).
        Assert.Equal(new[] { "LC20AD:A:S1:0", "LC30AD:B:S2:1", "LC30AD:C:S3:0" },
            x.Elements("ModuleConfig").Select(m => string.Join(":", m.Element("Model").Value, m.Element("ModulePort").Value,
                m.Element("SerialNumber").Value, m.Element("FlowChannelValveType").Value)).ToArray());

        // A low-pressure gradient pump always has its mixing valve.
        var lpge = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        // The option data is empty here, yet the valve is still reported as installed.
        lpge.SetAutoConfigSettings(AutoConfig(EnumComponentID.LPGE, PumpMode.LPGE, new LcnfOp(), new CbmConfigData { ID = 29, Name = "LC-20AT", Port = 0 }));
        lpge.GetConfigSettings(out xml);
        XElement module = XElement.Parse(xml).Element("ModuleConfig");
        Assert.Equal(new[] { "LC20AT", "true" }, new[] { module.Element("Model").Value, module.Element("ValveInstalled").Value });
    }

    [Fact]
    public void ConfigAuditTrailNamesEachChangedModuleItem()
    {
        var config = Create<IUCConfigIFConfigAuditTrail>("ConfigIF");
        // The changed config differs from the default in model (LC-20AT), port (B) and unit ID
        // (P9).
        string changed = ConfigXml(EnumComponentID.ISO, PumpMode.ISO, Module(EnumPumpType.LC20AT, EnumModulePort.B, "P9"));
        // CR and LF are both separators and empty entries are dropped, so the count is the number
        // of text lines whatever the line ending.
        string[] lines = config.GetConfigAuditTrail(ConfigXml(), changed).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        // The four lines are pinned exactly, so a change in the reported items shows up here.
        Assert.Equal(4, lines.Length);
        Assert.Contains(lines, l => l.Contains("LC-20AD") && l.Contains("LC-20AT"));
        Assert.Contains(lines, l => l.Contains("P1") && l.Contains("P9"));
        // Identical configs give only whitespace or nothing.
        Assert.Empty(config.GetConfigAuditTrail(ConfigXml(), ConfigXml()).Trim());
    }

    [Fact]
    public void StatusTilesFollowThePumpType()
    {
        string tge = ConfigXml(EnumComponentID.TGE, PumpMode.TGE,
            Module(EnumPumpType.LC20AD, EnumModulePort.A, "P1"), Module(EnumPumpType.LC20AD, EnumModulePort.B, "P2"), Module(EnumPumpType.LC20AD, EnumModulePort.C, "P3"));
        Func<string, string> tiles = config =>
        {
            // The status UI is created as a plain Control. SetConfigSettings is called by
            // reflection, so no status interface is needed.
            var ui = Create<Control>("StatusUI");
            ui.GetType().GetMethod("SetConfigSettings").Invoke(ui, new object[] { config });
            // The types of the private normal tile and left detail tile fields identify which tile
            // set the pump type chose.
            return Field<Control>(ui, "_normalTile").GetType().Name + "/" + Field<Control>(ui, "_detailTileL").GetType().Name;
        };
        Assert.Equal("IsoNormalTile/L_IsoDetailTile", tiles(ConfigXml()));
        Assert.Equal("BgeNormalTile/L_BgeDetailTile", tiles(BgeConfig()));
        Assert.Equal("TgeNormalTile/L_TgeDetailTile", tiles(tge));
        // The low-pressure gradient setup uses the four-solvent tiles, matching its four gradient
        // properties.
        Assert.Equal("QgeNormalTile/L_QgeDetailTile", tiles(LpgeConfig()));
    }

    [Fact]
    public void LinesPastedOntoTheTrailingBlankRowAllJoinTheTimeProgram()
    {
        // Clipboard access needs an STA thread, so the text is set on its own thread and joined
        // before use. There are three tab-separated rows, with the third field left empty.
        var clip = new Thread(() => Clipboard.SetText("2.00\t1.5\t\t30\t1\r\n3.00\t2.0\t\t40\t2\r\n4.00\t2.5\t\t50\t3"));
        clip.SetApartmentState(ApartmentState.STA);
        clip.Start();
        clip.Join();

        string method;
        Process(BgeConfig()).GetMethodSettings(out method);
        var data = (P.MethodData)P.MethodData.Serializer.Deserialize(new StringReader(method));
        // Advanced gradient setting is switched on so the method UI hosts the grid that holds the
        // time program.
        data.UseAdvancedGradientSetting = true;
        var writer = new StringWriter();
        P.MethodData.Serializer.Serialize(writer, data);

        var ui = Create<IUCUIMethodBase>("MethodUI");
        ui.SetConfigSettings(BgeConfig());
        ui.SetMethodSettings(writer.ToString());
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            Application.DoEvents();
            object gradient = Field<object>(ui, "_advancedGradientSettingsUI");
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(gradient, "_ultraGridTimeProgram");
            // With no active cell and the trailing blank row selected, the paste targets that row
            // and adds rows after it.
            grid.ActiveCell = null;
            grid.Rows[grid.Rows.Count - 1].Selected = true;

            // The private paste menu handler is invoked directly, with a null sender and empty
            // event args.
            gradient.GetType().GetMethod("_menuPaste_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gradient, new object[] { null, EventArgs.Empty });

            // The method is read while the form is still shown, so the grid's content is included.
            ui.GetMethodSettings(out method);
        }
        var program = ((P.MethodData)P.MethodData.Serializer.Deserialize(new StringReader(method))).FlowProgram;
        // All three pasted lines arrive in order. The first, second and fourth fields become time,
        // flow and %B, and 2.00 prints as "2".
        Assert.Equal(new[] { "2:1.5:30", "3:2:40", "4:2.5:50" },
            program.Select(p => p.Time + ":" + p.Flow + ":" + p.PercentB).ToArray());
    }
}
