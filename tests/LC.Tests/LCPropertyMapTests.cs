using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver;
using Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver;
using Calvetix.LCDriver.CBM20A.AutoConfiguration;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using SymbolAdditionalInfo = Calvetix.ChromeleonGCDriver.Infrastructure.SymbolAdditionalInfo;
using Xunit;

/// <summary>
/// The property map files of the CBM20A (CBM20A_*PropertyMap.xml, shipped by 068) and LCi
/// (iSeries_*PropertyMap.xml, shipped by 090) families as the drivers and editors read them
/// beside the assemblies: a mapped module key becomes a property of the device, and a mapped
/// method key is written into the method by the editor.
/// </summary>
public class LCPropertyMapTests
{
    // A pump, an oven and a UV detector on the CBM20A, found by the virtual auto configuration, in demo mode.
    private static string Cbm20aConfiguration()
    {
        var model = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
            new CalvetixVirtualAutoConfigDataCreator(), new CalvetixVirtualAutoConfigUIDataCreator()));
        foreach (var id in new[] { EnumModuleID.Pump, EnumModuleID.Oven, EnumModuleID.Detector })
            model.LCModulesModel.ModuleAdded(model.LCModulesModel.CreateDefaultModuleInformation((int)id));
        var info = new AutoConfigUIData { IPAddress = "127.0.0.1", OptionType = AutoConfigUIData.EnumOption.Virtual, VirtualAutoConfigData = model.GetAutoConfigurationData() };
        var autoConfig = new AutoConfigIF();
        autoConfig.SetAutoConfigInfo(XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, info));
        string[] ids, settings;
        autoConfig.GetDeviceInformation(out ids, out settings);
        var config = new Config();
        new AutoConfiguration(ids, settings).UpdateConfigData(config);
        var xml = XElement.Parse(config.ToXMLString());
        xml.Element("Driver").Element("IsSimulationMode").Value = true.ToString();
        return xml.ToString();
    }

    // The LC2030 model's pump, oven and system controller (the autosampler left out as in 091's test).
    private static string LciConfiguration()
    {
        var config = new Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Config();
        var model = (IUCConfigIFBase)new UCCreator(config.PackageKey).CreateConfigIForCombinedConfigIF("LC2030");
        string defaults;
        model.GetDefaultConfigSettings(out defaults);
        var combined = (IDeviceSettingsCombined)config.GetDeviceSettingsFactory().CreateCombinedDeviceSettings(config.PackageKey, "LC2030", defaults, "LCi", 1, 1);
        var updatable = (IConfigurationUpdatable)config;
        updatable.UpdateDeviceSettings(combined.GetSubDeviceSettings().Where(d => d.ModuleID != "LC2030_SIL").ToList());
        updatable.UpdateGeneral(true, "LCi");
        return config.ToXMLString();
    }

    private static string Value(DDKHost host, string path)
    {
        ISymbol symbol = host.Find(path);
        Assert.True(symbol != null, "No symbol " + path);
        return DDKHost.ValueOf(symbol);
    }

    // ---- jobs: the drivers show the modules' values through the mapped properties ----

    [Fact]
    public void Cbm20aDriverShowsTheModulesValuesThroughTheMappedProperties()
    {
        var host = new DDKHost("CBM" + Guid.NewGuid().ToString("N"));
        var driver = new CBM20ADriverPlugIn();
        driver.Configuration = Cbm20aConfiguration();
        driver.InitPorts(host);
        driver.Init(host);
        try
        {
            driver.Connect();

            // configuration rows: the configured models and firmware of each module
            Assert.Equal("CBM20A", Value(host, "CBM20A.ModelNo"));
            Assert.Equal("CTO30A", Value(host, "CBM20A.ColumnOven.ModelNo"));
            Assert.Equal("3.11", Value(host, "CBM20A.ColumnOven.FirmwareVersion"));
            Assert.Equal("LC30AD", Value(host, "CBM20A.Pump.ModelNo_A"));
            Assert.Equal("SPD20A", Value(host, "CBM20A.UV.ModelNo"));
            // status rows: the controller's run time and the UV detector's energies
            Assert.Equal("0", Value(host, "CBM20A.RunTime"));
            Assert.Equal("0", Value(host, "CBM20A.UV.SampleEnergy"));
            // method rows: the controller's stop time and the oven's wait, with the method defaults
            Assert.Equal("10", Value(host, "CBM20A.StopTime"));
            Assert.Equal("True", Value(host, "CBM20A.ColumnOven.IsWait"));
            // a row whose key the driver builds itself (the UV wavelength on its channel) adds nothing
            Assert.Null(host.Find("CBM20A.UV.Wavelength1"));
            Assert.Equal("254", Value(host, "CBM20A.UV_VIS_1.Wavelength"));
        }
        finally
        {
            driver.Exit();
        }
    }

    [Fact]
    public void LciDriverShowsTheModulesValuesThroughTheMappedProperties()
    {
        var host = new DDKHost("LCi" + Guid.NewGuid().ToString("N"));
        var driver = new LCiDriverPlugIn();
        driver.Configuration = LciConfiguration();
        driver.Init(host);
        try
        {
            driver.Connect();

            Assert.Equal("LC-2030", Value(host, "LCi.ModelNo"));
            Assert.Equal("LC-2030", Value(host, "LCi.Column oven.ModelNo"));
            Assert.Equal("LC-2030", Value(host, "LCi.Quaternary gradient pump.ModelNo"));
            Assert.Equal("0", Value(host, "LCi.RunTime"));
            Assert.Equal("40", Value(host, "LCi.Column oven.Temperature"));
            Assert.Equal("0", Value(host, "LCi.StopTime"));
        }
        finally
        {
            driver.Disconnect();
            driver.Exit();
        }
    }

    // ---- job: the CBM20A editor writes a mapped method key into the method ----

    private static Dictionary<string, string> Steps(IEditMethod method)
    {
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (IPropertyStep step in time.SymbolSteps.OfType<IPropertyStep>())
                    steps[step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString())] = step.ValueExpression.ValueAsConstantString;
        return steps;
    }

    // The CTO-20AC oven on a CBM20A as auto configuration reports it.
    private static string OvenConfiguration()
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
        const string oven = "Calvetix.LCDriver.CBM20A.Oven";
        var config = (IUCConfigIFAutoCFGBase)Activator.CreateInstance(Assembly.Load(oven).GetType(oven + ".ConfigIF", true));
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    [Fact]
    public void Cbm20aEditorSavesTheOvensChangedWaitIntoTheMethodUnderItsMappedName()
    {
        var host = new DDKHost("LC-1");
        // the oven as the CBM20A driver leaves it in the symbol table, with the property its IsWait row makes
        IDevice device = ((IDDK)host).CreateDevice("Oven", "Oven");
        device.StoreAdditionalInformation(new SymbolAdditionalInfo(new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), "Oven"),
            new XElement("Enabled", "true"), new XElement("ModuleID", "OVEN"), new XElement("UnitID", "OVEN"), new XElement("DeviceOrder", 1),
            new XElement("ModelName", "CBM-20A"), new XElement("CBMConfiguration", OvenConfiguration()), new XElement("Signals")).ToString(), Config.PACKAGE_KEY).ToXML());
        ITypeInt type = ((IDDK)host).CreateInt(0, 1);
        type.AddNamedValue("False", 0);
        type.AddNamedValue("True", 1);
        IIntProperty wait = device.CreateProperty("IsWait", "", type);
        wait.Writeable = true;
        wait.Update(1);
        IEditorPlugIn plugIn = host.CreateEditorPlugIn("Calvetix.CBM20A", device);
        new CBM20APGMEditorPlugIn().Initialize(plugIn);

        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
        IEditMethod method = host.CreateMethod(EditMode.Method);
        host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        string xml;
        screen.GetMethodSettings(out xml);
        XElement settings = XElement.Parse(xml);
        Assert.Equal("true", settings.Element("WaitOven").Value);
        settings.Element("WaitOven").Value = "false";
        screen.SetMethodSettings(settings.ToString());

        Assert.Empty(host.LeavePage(page));
        Assert.Equal("0", Steps(method)["Oven.IsWait@Init"]);
    }
}
