using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using SymbolAdditionalInfo = Calvetix.ChromeleonGCDriver.Infrastructure.SymbolAdditionalInfo;
using Xunit;

/// <summary>
/// The LCi series program editor plug-in (092) as the host loads it for DriverID
/// "Calvetix.LCiSeries": its pages open on a method for an LC2030 module, a value changed on the
/// module's screen lands in the method, and a module's method XML (time and flow programs) is read
/// back into editor values.
/// </summary>
public class ChromeleonLCDriverLCiSeriesPGMEditorTests : IDisposable
{
    private const string LciOven = "Calvetix.LCDriver.LC2030.Oven";
    private const string LciUvd = "Calvetix.LCDriver.LC2030.UVD";
    private const string LciPump = "Calvetix.LCDriver.LC2030.Pump";
    private const string MapFile = "iSeries_MethodPropertyMap.xml";

    private readonly string _key = "T092_" + Guid.NewGuid().ToString("N");
    private readonly List<string> _files = new List<string>();
    private readonly DDKHost _host = new DDKHost("LC-1");

    public ChromeleonLCDriverLCiSeriesPGMEditorTests()
    {
        // The family's property map (093's ConverterFactory reads it beside the infrastructure DLL).
        string map = Path.Combine(Path.GetDirectoryName(typeof(SymbolAdditionalInfo).Assembly.Location), MapFile);
        if (!File.Exists(map))
        {
            File.WriteAllText(map, "<ArrayOfPropertyIDMap><PropertyIDMap><ModuleID>OVEN</ModuleID><DDKName>Temperature</DDKName><UCID>Temperature</UCID></PropertyIDMap></ArrayOfPropertyIDMap>");
            _files.Add(map);
        }
    }

    public void Dispose()
    {
        _files.ForEach(File.Delete);
    }

    private static string Component(string module, string tag)
    {
        string file = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), module + ".dll");
        return "<" + tag + "><RelativeAssemblyPath>" + file + "</RelativeAssemblyPath><ClassName>" + module + "." + tag + "</ClassName></" + tag + ">";
    }

    // The installed package (this test assembly's IPackage) with one LC2030 module (the column
    // oven unless named).
    private string Package(string categoryID = "LC2030_CTO", string unitID = "OVEN", string module = LciOven)
    {
        string path = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(path, "<PackageInfo><PackageDefinition>" + Path.GetFileName(GetType().Assembly.Location) + "</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _files.Add(path);
        string previous = LCInfrastructureTestPackage.Xml;
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order><ModuleCategory><ID>" + categoryID + "</ID><NameResource>" + unitID + "</NameResource>" +
            Component(module, "ConfigIF") + Component(module, "ProcessIF") + Component(module, "MethodUI") + "</ModuleCategory></PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(_key));
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
        }
        return _key;
    }

    // The LC-2030C's module (the oven unless named) as auto configuration reports it.
    private static string Configured(string module = LciOven, EnumComponentID component = EnumComponentID.OVEN)
    {
        var unit = new CbmConfigData { ID = (ushort)LCID.LC2030C, Port = 0, Name = component.ToString(), ShortName = "CTO", SerialNo = "L20404512345", RomVersion = "1.20" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = component,
            ID = unit.ID,
            Configurations = new[] { unit, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = new byte[0x22],
            EnvPar = new byte[161], AuxEnv = new CbmParamData[0],
        };
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        var config = (IUCConfigIFAutoCFGBase)Activator.CreateInstance(Assembly.Load(module).GetType(module + ".ConfigIF", true));
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    // A device as the LCi driver (091 on 075) leaves it in the symbol table.
    private IDevice Device(string name, string moduleID, string unitID, string packageKey, string config)
    {
        IDevice device = ((IDDK)_host).CreateDevice(name, name);
        string xml = new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), name), new XElement("Enabled", "true"),
            new XElement("ModuleID", moduleID), new XElement("UnitID", unitID), new XElement("DeviceOrder", 1), new XElement("ModelName", "LC-2030C"),
            new XElement("CBMConfiguration", config), new XElement("Signals")).ToString();
        device.StoreAdditionalInformation(new SymbolAdditionalInfo(xml, packageKey).ToXML());
        return device;
    }

    private IDevice Oven(string packageKey)
    {
        IDevice device = Device("Oven", "LC2030_CTO", "OVEN", packageKey, Configured());
        IDDK ddk = _host;
        IDoubleProperty temperature = device.CreateProperty("Temperature", "", ddk.CreateDouble(0, 100, 1));
        temperature.Writeable = true;
        temperature.Update(40);
        return device;
    }

    private static Dictionary<string, string> Steps(IEditMethod method)
    {
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (IPropertyStep step in time.SymbolSteps.OfType<IPropertyStep>())
                    steps.Add(step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString()), step.ValueExpression.ValueAsConstantString);
        return steps;
    }

    private static XElement MethodOf(IUCUIMethodBase screen)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        return XElement.Parse(xml);
    }

    // ---- job ----

    [Fact]
    public void TheEditorPlugInOpensTheLC2030OvenPageWithTheMethodAndSavesAChangedTemperatureIntoIt()
    {
        IDevice oven = Oven(Package());
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.LCiSeries", oven);
        new LCiPGMEditoPlugIn().Initialize(plugIn);

        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        XElement settings = MethodOf(screen);
        Assert.Equal("40", settings.Element("Temperature").Value);
        settings.Element("Temperature").Value = "55";
        screen.SetMethodSettings(settings.ToString());

        Assert.Empty(_host.LeavePage(page));
        Assert.Equal("55", Steps(method)["Oven.Temperature@Init"]);
    }

    // The UV detector's page as the host opens it: its screens bind check boxes' CheckState to
    // bool settings and fill combo boxes; a setting changed on them is saved into the module's
    // method and, where the family maps it (the lamp), into the instrument method.
    [Fact]
    public void TheEditorPlugInOpensTheLC2030UVDetectorPageAndSavesValuesChangedOnItsControls()
    {
        IDevice uvd = Device("UV", "LC2030_UVD", "UVD", Package("LC2030_UVD", "UVD", LciUvd), Configured(LciUvd, EnumComponentID.UV));
        IIntProperty lamp = uvd.CreateProperty("Lamp", "", ((IDDK)_host).CreateInt(0, 1));
        lamp.Writeable = true;
        lamp.Update(1);
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.LCiSeries", uvd);
        new LCiPGMEditoPlugIn().Initialize(plugIn);

        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        Func<Control, IEnumerable<Control>> all = null;
        all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
        var autoZero = (CheckBox)all((Control)screen).Single(c => c.Name == "_ultraCheckAutoZero");
        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add(page.Control);
            form.Show();
            // The advanced settings are shown as the user opens them.
            ((dynamic)all((Control)screen).Single(c => c.Name == "_ultraExpandableAdvancedSettings")).Expanded = true;
            Application.DoEvents();
            Assert.Equal(CheckState.Checked, autoZero.CheckState);
            Assert.Equal("true", MethodOf(screen).Element("AutoZero").Value);

            autoZero.CheckState = CheckState.Unchecked;
            ((dynamic)all((Control)screen).Single(c => c.Name == "_ultraComboLamp")).Value = 0;

            Assert.Equal("false", MethodOf(screen).Element("AutoZero").Value);
            _host.LeavePage(page);
        }
        Assert.Equal("0", Steps(method)["UV.Lamp@Init"]);
    }

    // The pump's page (an LC-2030C: no flow path row) opens through the plug-in and is left with
    // a changed flow; the method it saves holds that flow as the flow program's start (time 0).
    [Fact]
    public void TheEditorPlugInOpensTheLC2030PumpPageAndSavesAChangedFlowIntoTheMethod()
    {
        IDevice pump = Device("Pump", "LC2030_QGE", "PUMP", Package("LC2030_QGE", "PUMP", LciPump), Configured(LciPump, EnumComponentID.PUMP));
        // The driver's Flow and Autopurge structs' properties, under their full names (the host's
        // symbol lookup by name finds direct children only).
        IDoubleProperty flow = pump.CreateProperty("Flow.Nominal", "", ((IDDK)_host).CreateDouble(0, 10, 3));
        flow.Writeable = true;
        flow.Update(1);
        foreach (string order in new[] { "1st", "2nd", "3rd", "4th" })
        {
            IIntProperty line = pump.CreateProperty("Autopurge.PurgeLine" + order, "", ((IDDK)_host).CreateInt(0, 8));
            line.Writeable = true;
            line.Update(0);
        }
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.LCiSeries", pump);
        new LCiPGMEditoPlugIn().Initialize(plugIn);

        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        Func<Control, IEnumerable<Control>> all = null;
        all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
        // Not an MT model: the page closes its flow path row.
        var general = (TableLayoutPanel)all((Control)screen).Single(c => c.Name == "_tableLayoutPanelGeneral");
        Assert.Equal(new[] { SizeType.AutoSize, SizeType.Absolute, SizeType.Percent }, general.RowStyles.Cast<RowStyle>().Select(r => r.SizeType).ToArray());
        XElement settings = MethodOf(screen);
        Assert.Equal("1", settings.Element("Flow").Value);
        settings.Element("Flow").Value = "0.75";
        screen.SetMethodSettings(settings.ToString());

        Assert.Empty(_host.LeavePage(page));
        Assert.Equal("0.75", Steps(method)["Pump.Flow.Nominal@0"]);
    }

    // ---- rules: a module's method XML read back into editor values ----

    private class Ident : IUCKeyIdentification
    {
        public Ident(string id) { ID = id; }
        public string ID { get; private set; }
        public string Name { get { return ID; } }
    }
    private class DoubleKey : Ident, IUCKeyIdentificationDouble { public DoubleKey(string id) : base(id) { } }
    private class IntKey : Ident, IUCKeyIdentificationInt { public IntKey(string id) : base(id) { } }
    private class BoolKey : Ident, IUCKeyIdentificationBool { public BoolKey(string id) : base(id) { } }
    private class StringKey : Ident, IUCKeyIdentificationString { public StringKey(string id) : base(id) { } }

    /// <summary>
    /// A module's process IF: its method XML is kept as it is; the "method" resources give the
    /// values of the XML's plain elements and describe the time program keys.
    /// </summary>
    private class Module : IUCProcessIFMethod, IUCUIMethodBase, IUCResourcesProvider, IUCResourceDescriptions
    {
        public string Xml = "<Method />";
        public readonly Dictionary<string, IUCKeyIdentification> Keys = new Dictionary<string, IUCKeyIdentification>();

        public Module(params IUCKeyIdentification[] keys) { foreach (var k in keys) Keys[k.ID] = k; }

        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace { add { } remove { } }
        public bool ValidateMethodSettings() { return true; }
        public void ShowHelp() { }
        public void ActivateTab(int deviceType, int data) { }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        public bool ValidateEntireMethod() { return true; }
        public void GetDefaultMethodSettings(out string xml) { xml = "<Method />"; }
        public void GetMethodSettings(out string xml) { xml = Xml; }
        public void SetMethodSettings(string xml) { Xml = xml; }

        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = this; }
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            XElement e = XElement.Parse(Xml).Element(id);
            value = e == null ? null : new KeyValueDouble { ID = id, Value = double.Parse(e.Value, CultureInfo.InvariantCulture) };
            return value == null ? UCResourceResult.UnknownID : UCResourceResult.OK;
        }
        public IUCKeyIdentification GetResourceDescription(string id) { IUCKeyIdentification k; return Keys.TryGetValue(id, out k) ? k : null; }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Keys.Values.ToArray(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { return UCResourceResult.OK; }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    private static XElement Line(double time, string command, string arg)
    {
        return new XElement("TimeProgramData", new XElement("Time", time.ToString(CultureInfo.InvariantCulture)),
            new XElement("Command", new XAttribute(Xsi + "type", command), arg), new XElement("Comment"));
    }

    private static string MethodXml(params object[] content)
    {
        return new XElement("Method", new XAttribute(XNamespace.Xmlns + "xsi", Xsi), content).ToString();
    }

    // "id@time=value" of each value, sorted.
    private static string Show(IEnumerable<IPropertyValueInternal> values)
    {
        return string.Join(" ", values.Select(v =>
        {
            double time;
            object value = v.GetType().GetProperty("Value").GetValue(v, null);
            return v.ID + (v.TryGetTime(out time) ? "@" + time.ToString(CultureInfo.InvariantCulture) : "") + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
        }).OrderBy(s => s, StringComparer.Ordinal));
    }

    private static string Read(Module module, string unitID, List<string> ids, params object[] content)
    {
        return Show(new PropertyValueFactory().CreateByResources(new ModuleUniqueID(unitID, 1), module, MethodXml(content), ids));
    }

    // Each time program line is read by the factory of its command family: commands without an
    // argument give 1, the family's special commands parse their own argument, every other command
    // is read by the type its key (the command without the family prefix) has in the module's
    // method resources, with the invariant culture (a decimal comma is not read as a group
    // separator); lines that can't be read are left out.
    [Theory]
    [InlineData("Integrated_Oven_Command_Off", "", "@UCTime.Integrated_Oven_Command_Off@1.5=1")]
    [InlineData("Integrated_Oven_Command_Valve_Position", "2", "@UCTime.Integrated_Oven_Command_Valve_Position@1.5=2")]
    [InlineData("Integrated_Oven_Command_Temperature", "45.5", "@UCTime.Integrated_Oven_Command_Temperature@1.5=45.5")]
    [InlineData("Integrated_Oven_Command_Temperature", "warm", "")]
    [InlineData("Integrated_Oven_Command_Temperature", "45,5", "")]
    [InlineData("Integrated_Oven_Command_Unknown", "1", "")]
    [InlineData("Integrated_Oven_Command", "1", "")]
    [InlineData("Integrated_Pump_Command_SolenoidValve", "A1", "@UCTime.Integrated_Pump_Command_SolenoidValve@1.5=A1")]
    [InlineData("Integrated_Pump_Command_DegassingUnit", "on", "")]
    [InlineData("Integrated_Pump_Command_Count", "3", "@UCTime.Integrated_Pump_Command_Count@1.5=3")]
    [InlineData("Integrated_Syscon_Command_Start", "", "@UCTime.Integrated_Syscon_Command_Start@1.5=1")]
    [InlineData("Integrated_Syscon_Command_Purge", "4", "@UCTime.Integrated_Syscon_Command_Purge@1.5=4")]
    [InlineData("Integrated_Syscon_Command_Beep", "True", "@UCTime.Integrated_Syscon_Command_Beep@1.5=True")]
    [InlineData("Integrated_Syscon_Command_Beep", "1", "")]
    [InlineData("Integrated_Syscon_Command_Label", "x y", "@UCTime.Integrated_Syscon_Command_Label@1.5=x y")]
    [InlineData("Integrated_UVD_Command_Lamp", "2", "@UCTime.Integrated_UVD_Command_Lamp@1.5=2")]
    [InlineData("Integrated_UVD_Command_Waste", "x", "")]
    [InlineData("RID_DetB_Command_ThresholdLevel", "1.25", "@UCTime.RID_DetB_Command_ThresholdLevel@1.5=1.25")]
    [InlineData("RID_DetB_Command_ThresholdLevel", "1,25", "")]
    [InlineData("RID_DetB_Command_Balance", "", "@UCTime.RID_DetB_Command_Balance@1.5=1")]
    [InlineData("FLD_DetB_Command_Zero", "", "@UCTime.FLD_DetB_Command_Zero@1.5=1")]
    [InlineData("Integrated_Autosampler_Command_Inject", "", "@UCTime.Integrated_Autosampler_Command_Inject@1.5=1")]
    [InlineData("Other_Command_Temperature", "45", "")]
    public void TimeProgramLinesAreReadByTheirCommandFamily(string command, string arg, string expected)
    {
        var module = new Module(new DoubleKey("Temperature"), new IntKey("Count"), new BoolKey("Beep"), new StringKey("Label"));

        Assert.Equal(expected, Read(module, "OVEN", new List<string>(), new XElement("TimeProgram", Line(1.5, command, arg))));
    }

    // Each flow program row gives flow, %B-%D and curves B-D at its time; a pump's compression
    // types come from the XML only for the lines whose compression value the method has; the
    // module gets its own method settings back.
    [Fact]
    public void FlowProgramRowsAndThePumpsCompressionTypesAreReadAndTheModuleKeepsItsSettings()
    {
        var module = new Module { Xml = "<Method><Own /></Method>" };
        var row = new XElement("FlowProgramData", new XElement("Time", "5"), new XElement("Flow", "0.5"), new XElement("PercentB", "40"),
            new XElement("PercentC", "0"), new XElement("PercentD", "0"), new XElement("CurveB", "2"), new XElement("CurveC", "0"), new XElement("CurveD", "0"));

        string read = Read(module, "PUMP", new List<string> { "CompressA1_Value" }, new XElement("CompressA1_Value", "50"), new XElement("CompressA1_Type", "Water"),
            new XElement("CompressB1_Type", "Hexane"), new XElement("TimeProgram"), new XElement("FlowProgram", row));

        Assert.Equal("@UCTime.CurveB@5=2 @UCTime.CurveC@5=0 @UCTime.CurveD@5=0 @UCTime.Flow@5=0.5 @UCTime.PercentB@5=40 @UCTime.PercentC@5=0 @UCTime.PercentD@5=0 " +
            "CompressA1_Type=Water CompressA1_Value=50", read);
        Assert.Equal("<Method><Own /></Method>", module.Xml);
        // Not a pump: no compression types.
        Assert.Equal("CompressA1_Value=50", Read(module, "OVEN", new List<string> { "CompressA1_Value" }, new XElement("CompressA1_Value", "50"), new XElement("CompressA1_Type", "Water")));
    }

    // ---- rules: where a module's page goes ----

    // The module ID is reduced to its unit (LC2030 and LC2040 codes alike); detectors and the PDA
    // share the UV detector's place, anything else goes to the system controller's.
    [Theory]
    [InlineData("LC2030_QGE", EditorViewOrder.Pump, WizardPageOrder.Pump)]
    [InlineData("LC2040_SIL", EditorViewOrder.Sampler, WizardPageOrder.AutoSampler)]
    [InlineData("LC2030_CTO", EditorViewOrder.ColumnCompartment, WizardPageOrder.ColumnOrigin)]
    [InlineData("LC2030_UVD", EditorViewOrder.UvDetector, WizardPageOrder.UVDetector)]
    [InlineData("RID", EditorViewOrder.UvDetector, WizardPageOrder.UVDetector)]
    [InlineData("LC2040_PDA", EditorViewOrder.UvDetector, WizardPageOrder.UVDetector)]
    [InlineData("OVEN", EditorViewOrder.Sccontroller, WizardPageOrder.Sccontroller)]
    public void AModulesPagePlaceFollowsItsUnit(string moduleID, EditorViewOrder view, WizardPageOrder wizard)
    {
        Assert.Equal(view, new ModuleIDtoOrder().ToEditViewOrder(moduleID));
        Assert.Equal(wizard, new ModuleIDtoOrder().ToWizardPageOrder(moduleID));
    }

    // ---- rules: how a detector's acquisition follows the pump ----

    // A detector's page reads the pump page's stop time; other modules read nothing of others.
    [Fact]
    public void OnlyADetectorReadsThePumpsStopTime()
    {
        var pump = new Module { Xml = "<Method><StopTime>12</StopTime><Flow>1</Flow></Method>" };
        var getters = new List<MethodUIValueGetter> { new MethodUIValueGetter(new ModuleUniqueID("PUMP", 1), pump, pump) };
        var creator = new RelatedValueFactoryCreator();

        Assert.Equal("StopTime=12", Show(creator.Cerate(new ModuleUniqueID("UVD", 1), getters).CreatePropertyValue(new PropertyValueFactory())));
        Assert.Equal("", Show(creator.Cerate(new ModuleUniqueID("OVEN", 1), getters).CreatePropertyValue(new PropertyValueFactory())));
        Assert.Equal("", Show(creator.Cerate(new ModuleUniqueID("UVD", 1), new List<MethodUIValueGetter>()).CreatePropertyValue(new PropertyValueFactory())));
    }

    // Saving a module's page also sets the acquisition on/off of every other detector of the
    // system (PDA by its own rule, UV/FL/RI detectors and the system controller by theirs);
    // without a pump there is no end of run to follow and nothing is added.
    [Fact]
    public void EveryOtherDetectorGetsAnAcquisitionPostConverterWhenThereIsAPump()
    {
        var config = new Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Config().GetDeviceSettingsFactory();
        Func<string, DeviceInformation> info = unit => new DeviceInformation("Calvetix.LCiSeries", "LC-1",
            (Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol)Device(unit, unit, unit, _key, ""), new ChSymbolQueryOnOwner(), new ModuleIDtoOrder(), config);
        DeviceInformation uvd = info("UVD"), pump = info("PUMP"), pda = info("PDA"), rid = info("RID"), det = info("DET"), sampler = info("SAMPLER");
        var others = new List<DeviceInformation> { pump, pda, rid, det, sampler };
        var getters = new[] { uvd }.Concat(others).Select(i => new MethodUIValueGetter(i.GetDeviceUID(), null, null)).ToList();
        var factory = new UCtoDDKPrePostConverterFactory();

        var converters = factory.CreatePostConverter(uvd, others, getters, new List<IRelatedValueFactory>());

        Assert.Equal(new[] { typeof(UCtoDDKPDAPostConverter), typeof(UCtoDDKDetPostConverter) }, converters.Select(c => c.GetType()));
        others.Remove(pump);
        Assert.Empty(factory.CreatePostConverter(uvd, others, getters.Where(g => g.GetModuleUniqueID().GetUnitID() != "PUMP").ToList(), new List<IRelatedValueFactory>()));
    }
}
