using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using SymbolAdditionalInfo = Calvetix.ChromeleonGCDriver.Infrastructure.SymbolAdditionalInfo;
using Xunit;

/// <summary>
/// The CBM20A program editor plug-in (073) as the host loads it for DriverID "Calvetix.CBM20A":
/// its pages open on a method for a CBM20A module (the 154 oven of the installed CBM20A package)
/// and a value changed on the module's screen is saved into the method; then where a module's page
/// goes, and how detectors follow the pumps' stop time.
/// </summary>
public class ChromeleonLCDriverCBM20APGMEditorTests : IDisposable
{
    private const string Cbm20aOven = "Calvetix.LCDriver.CBM20A.Oven";
    private const string MapFile = "CBM20A_MethodPropertyMap.xml";

    private readonly List<string> _files = new List<string>();
    private readonly DDKHost _host = new DDKHost("LC-1");

    public ChromeleonLCDriverCBM20APGMEditorTests()
    {
        // The family's property map (072's ConverterFactory reads it beside the infrastructure DLL).
        string map = Path.Combine(Path.GetDirectoryName(typeof(SymbolAdditionalInfo).Assembly.Location), MapFile);
        if (!File.Exists(map))
        {
            File.WriteAllText(map, "<ArrayOfPropertyIDMap><PropertyIDMap><ModuleID>OVEN</ModuleID><DDKName>Temperature.Nominal</DDKName><UCID>Temperature</UCID></PropertyIDMap></ArrayOfPropertyIDMap>");
            _files.Add(map);
        }
    }

    public void Dispose()
    {
        _files.ForEach(File.Delete);
    }

    // The CTO-20AC oven on a CBM20A as auto configuration reports it.
    private static string Configured()
    {
        var unit = new CbmConfigData { ID = (ushort)LCID.CTO20AC, Port = 0, Name = "OVEN", ShortName = "CTO", SerialNo = "L20404512345", RomVersion = "1.20" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.OVEN,
            ID = unit.ID,
            Configurations = new[] { unit },
            Option = new byte[0x22],
        };
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        var config = (IUCConfigIFAutoCFGBase)Activator.CreateInstance(Assembly.Load(Cbm20aOven).GetType(Cbm20aOven + ".ConfigIF", true));
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    // A device as the CBM20A driver (071 on 075) leaves it in the symbol table, in the CBM20A package.
    private IDevice Device(string name, string moduleID, string unitID, int order, string config)
    {
        IDevice device = ((IDDK)_host).CreateDevice(name, name);
        string xml = new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), name), new XElement("Enabled", "true"),
            new XElement("ModuleID", moduleID), new XElement("UnitID", unitID), new XElement("DeviceOrder", order), new XElement("ModelName", "CBM-20A"),
            new XElement("CBMConfiguration", config), new XElement("Signals")).ToString();
        device.StoreAdditionalInformation(new SymbolAdditionalInfo(xml, Config.PACKAGE_KEY).ToXML());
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

    // ---- job ----

    [Fact]
    public void TheEditorPlugInOpensTheOvenPageWithTheMethodAndSavesAChangedTemperatureIntoIt()
    {
        IDevice oven = Device("Oven", "OVEN", "OVEN", 1, Configured());
        // The CBM20A driver's oven temperature: Temperature.Nominal (074's column oven property factory).
        IDoubleProperty temperature = oven.CreateStruct("Temperature", "").CreateProperty("Nominal", "", ((IDDK)_host).CreateDouble(0, 100, 1));
        temperature.Writeable = true;
        temperature.Update(40);
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.CBM20A", oven);
        new CBM20APGMEditorPlugIn().Initialize(plugIn);

        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        string xml;
        screen.GetMethodSettings(out xml);
        XElement settings = XElement.Parse(xml);
        Assert.Equal("40", settings.Element("Temperature").Value);
        settings.Element("Temperature").Value = "55";
        screen.SetMethodSettings(settings.ToString());

        Assert.Empty(_host.LeavePage(page));
        Assert.Equal("55", Steps(method)["Oven.Temperature.Nominal@Init"]);
    }

    // ---- rules: where a module's page goes ----

    // Pumps of every kind share the pump place, the detectors the UV detector's, the type A
    // subcontroller the mixer's; an ID that is no module of the family is taken as the system
    // controller (LC page), a known module without a place of its own goes with the oven.
    [Theory]
    [InlineData("SYSCON", EditorViewOrder.LC, WizardPageOrder.LC)]
    [InlineData("LPGE", EditorViewOrder.Pump, WizardPageOrder.Pump)]
    [InlineData("BINPUMP", EditorViewOrder.Pump, WizardPageOrder.Pump)]
    [InlineData("SUBCON", EditorViewOrder.Mixer, WizardPageOrder.Mixer)]
    [InlineData("SAMPLER", EditorViewOrder.AutoSampler, WizardPageOrder.AutoSampler)]
    [InlineData("PDA", EditorViewOrder.UVDetector, WizardPageOrder.UVDetector)]
    [InlineData("AD", EditorViewOrder.UVDetector, WizardPageOrder.UVDetector)]
    [InlineData("OVEN", EditorViewOrder.ColumnOvenAssy, WizardPageOrder.ColumnOvenAssy)]
    [InlineData("Unknown", EditorViewOrder.ColumnOvenAssy, WizardPageOrder.ColumnOvenAssy)]
    [InlineData("LC2030_CTO", EditorViewOrder.LC, WizardPageOrder.LC)]
    public void AModulesPagePlaceFollowsItsModuleKind(string moduleID, EditorViewOrder view, WizardPageOrder wizard)
    {
        Assert.Equal(view, new ModuleIDtoOrder().ToEditViewOrder(moduleID));
        Assert.Equal(wizard, new ModuleIDtoOrder().ToWizardPageOrder(moduleID));
    }

    // Each unit kind gets the host's icon of its kind; the subcontroller its own; anything else the LC system's.
    [Fact]
    public void APagesIconFollowsItsUnit()
    {
        var icons = new MethodPageIconProvider();

        Assert.Same(DeviceIcon.Pump, icons.GetIcon("PUMP"));
        Assert.Same(DeviceIcon.Sampler, icons.GetIcon("SAMPLER"));
        Assert.Same(DeviceIcon.ColumnCompartment, icons.GetIcon("OVEN"));
        Assert.Same(DeviceIcon.UvDetector, icons.GetIcon("RID"));
        Assert.Same(DeviceIcon.FluorescenceDetector, icons.GetIcon("FLD"));
        Assert.Same(DeviceIcon.GenericDetector, icons.GetIcon("AD"));
        Assert.Same(DeviceIcon.LcSystem, icons.GetIcon("SYSCON"));
        Assert.Same(DeviceIcon.LcSystem, icons.GetIcon("10"));
        var subcon = icons.GetIcon("SUBCON");
        Assert.NotNull(subcon);
        Assert.DoesNotContain(subcon, new[] { DeviceIcon.Pump, DeviceIcon.Sampler, DeviceIcon.ColumnCompartment, DeviceIcon.UvDetector,
            DeviceIcon.FluorescenceDetector, DeviceIcon.GenericDetector, DeviceIcon.LcSystem });
    }

    // ---- rules: how a detector's acquisition follows the stop time ----

    /// <summary>A module's method screen and process IF: its method XML as it is.</summary>
    private class Module : IUCProcessIFMethod, IUCUIMethodBase
    {
        public string Xml = "<Method />";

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
    }

    /// <summary>Reads the asked IDs of a module as "unit+order.id" values.</summary>
    private class AskedIDs : IPropertyValueFactoryUC
    {
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            return ucIDCollection.Select(id => (IPropertyValueInternal)new PropertyValue<double>(uID.GetUniqueIDString() + "." + id, 0)).ToList();
        }
    }

    private static MethodUIValueGetter Getter(string unitID, int order)
    {
        var module = new Module();
        return new MethodUIValueGetter(new ModuleUniqueID(unitID, order), module, module);
    }

    private static string Related(string unitID, params MethodUIValueGetter[] others)
    {
        var factory = new RelatedValueFactoryCreator().Cerate(new ModuleUniqueID(unitID, 1), others.ToList());
        return string.Join(" ", factory.CreatePropertyValue(new AskedIDs()).Select(v => v.ID));
    }

    // A detector reads the stop time of every pump; without a pump, the system controller's;
    // without either, nothing; other modules read nothing of others.
    [Fact]
    public void ADetectorReadsEveryPumpsStopTimeElseTheSystemControllers()
    {
        MethodUIValueGetter pump1 = Getter("PUMP", 1), pump2 = Getter("PUMP", 2), syscon = Getter("SYSCON", 1), oven = Getter("OVEN", 1);

        Assert.Equal(new ModuleUniqueID("PUMP", 1).GetUniqueIDString() + ".StopTime " + new ModuleUniqueID("PUMP", 2).GetUniqueIDString() + ".StopTime",
            Related("UVD", syscon, pump1, oven, pump2));
        Assert.Equal(new ModuleUniqueID("SYSCON", 1).GetUniqueIDString() + ".StopTime", Related("AD", oven, syscon));
        Assert.Equal("", Related("PDA", oven));
        Assert.Equal("", Related("OVEN", pump1, syscon));
        Assert.Equal("", Related("SAMPLER", pump1));
    }

    private DeviceInformation Information(string unitID, int order)
    {
        IDevice device = Device(unitID + order, unitID, unitID, order, "");
        return new DeviceInformation("Calvetix.CBM20A", "LC-1", (Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol)device, new ChSymbolQueryOnOwner(),
            new ModuleIDtoOrder(), new Config().GetDeviceSettingsFactory());
    }

    // Saving the page that holds the stop time (a pump's or the system controller's) stores the
    // acquisition of every other detector with a page again; saving any other page adds nothing.
    [Fact]
    public void SavingAStopTimePageStoresEveryOtherDetectorsAcquisitionAgain()
    {
        DeviceInformation pump = Information("PUMP", 1), syscon = Information("SYSCON", 1), oven = Information("OVEN", 1),
            pda = Information("PDA", 1), uvd = Information("UVD", 1), ad = Information("AD", 1), rid = Information("RID", 1);
        var all = new List<DeviceInformation> { pump, syscon, oven, pda, uvd, ad, rid };
        // The RID has no page (no value getter).
        var withPage = all.Where(i => i != rid).ToList();
        var getters = withPage.Select(i => Getter(i.GetUnitID(), i.GetDeviceOrder())).ToList();
        var related = getters.Select(g => (IRelatedValueFactory)new RelatedValueFactory(g.GetModuleUniqueID())).ToList();
        var factory = new UCtoDDKPostConverterFactory();
        Func<DeviceInformation, List<IUCtoDDKPostConverter>> save = target =>
            factory.CreatePostConverter(target, all.Where(i => i != target).ToList(),
                getters.Where(g => g.GetModuleUniqueID().GetUniqueIDString() != target.GetDeviceUID().GetUniqueIDString()).ToList(),
                related.Where(r => r.GetModuleUniqueID().GetUniqueIDString() != target.GetDeviceUID().GetUniqueIDString()).ToList());

        Assert.Equal(3, save(pump).Count);
        Assert.All(save(pump), c => Assert.IsType<UCToDDKPostConverter>(c));
        Assert.Equal(3, save(syscon).Count);
        Assert.Empty(save(oven));
        Assert.Empty(save(uvd));
    }
}
