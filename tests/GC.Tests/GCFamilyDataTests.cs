using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.ChromeleonGCDriver.GC2030.Driver;
using Calvetix.ChromeleonGCDriver.GC2030.MethodEditor;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// The GC2030 family's data files (051's GC2030ConfigPropertyMap.xml / GC2030StatusPropertyMap.xml,
// 050's GC2030MethodPropertyMap.xml) as the host uses them: the driver (051) on the GC2030 module (101) and
// the demo GC shows the module's configuration and actual values, and the method editor (052) opened on
// the driver's device saves a changed value into the method.
[Collection("GC NLog configuration")]
public class GCFamilyDataTests : IDisposable
{
    // The demo GC takes one connection per address name: this class uses its own.
    private const string DemoAddress = "127.0.0.56";
    private DDKHost _host;
    private readonly GCDriverPlugIn _driver = new GCDriverPlugIn();

    public GCFamilyDataTests()
    {
        // Beside a shadow-copied driver the shipped files are put as the host driver tests put them.
        new GC2030HostDriverTests().Dispose();
    }

    // The driver started as the host starts it, for an instrument of its own (one driver per instrument).
    private void Start(string instrument)
    {
        _host = new DDKHost(instrument);
        _driver.Configuration = GC2030HostDriverTests.Configuration(address: DemoAddress);
        _driver.InitPorts(_host);
        _driver.Init(_host);
    }

    public void Dispose()
    {
        _driver.Disconnect();
        _driver.Exit();
    }

    [Fact]
    public void TheDriverShowsTheModulesConfigurationAndActualValuesFromTheMaps()
    {
        Start("GCFamilyData-a");
        _driver.Connect();

        // Configuration map: the GC's settings, read-only.
        Assert.Equal("DALTENIXDEMO", DDKHost.ValueOf(_host.Find("GC.SystemID")));
        Assert.Equal(DemoAddress, DDKHost.ValueOf(_host.Find("GC.IPAddress")));
        Assert.False(((IProperty)_host.Find("GC.SystemID")).Writeable);
        // Status map: the actual values beside the method's set points (one struct), read-only and
        // followed from the connected GC's status.
        Assert.False(((IProperty)_host.Find("GC.Inlet_1.Temperature.Value")).Writeable);
        Assert.NotNull(_host.Find("GC.Inlet_1.Temperature.Nominal"));
        string status = null;
        for (int i = 0; i < 60 && (status = DDKHost.ValueOf(_host.Find("GC.SystemStatus"))) == "Not Connected"; i++)
            Thread.Sleep(500);
        Assert.NotEqual("Not Connected", status);
    }

    [Fact]
    public void TheEditorOpensTheDriversDevice_AndAChangedValueIsSavedIntoTheMethod()
    {
        Start("GCFamilyData-b");
        IDevice gc = _host.Devices.Single(d => d.Name == "GC");
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.Nexis", gc);
        new GCMethodEditorPlugIn().Initialize(plugIn);
        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.SelectMany(v => v.Pages).Single();

        // The module's default method reaches the method, the injector's temperature among it.
        IEditMethod method = _host.CreateMethod(EditMode.EditMethod);
        _host.EnterPage(page, method);
        Assert.Empty(_host.LeavePage(page));
        Assert.Single(Steps(method), s => s.Symbol.Name == "Nominal" && s.Symbol.Parent.Name == "Temperature" && s.Symbol.Parent.Parent.Name == "Inlet_1");

        // The user changes the detector temperature on the module's screen; leaving the page saves it.
        _host.EnterPage(page, method);
        var screen = page.Control.Controls.OfType<Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase>().Single();
        string xml;
        screen.GetMethodSettings(out xml);
        var document = (Calvetix.GCDriver.GC2030Method.GCZMethodData)new Calvetix.GCDriver.GC2030Method.GCZMethodData().CreateChangedByXML(xml);
        document.DetsMethod.Det1Method.Temp.UpdateByDoubleValue(280);
        screen.SetMethodSettings(document.GetXmlValue());
        Assert.Empty(_host.LeavePage(page));

        IPropertyStep detector = Steps(method).OfType<IPropertyStep>()
            .Single(s => s.Symbol.Name == "Nominal" && s.Symbol.Parent.Name == "Temperature" && s.Symbol.Parent.Parent.Name == "Detector_1");
        Assert.Equal(280, ((Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue)detector.SymbolValue).Value);
    }

    private static List<ISymbolStep> Steps(IEditMethod method)
    {
        return method.Stages.SelectMany(s => s.TimeSteps).SelectMany(t => t.SymbolSteps).ToList();
    }
}
