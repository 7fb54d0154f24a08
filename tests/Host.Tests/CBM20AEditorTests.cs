using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver;
using Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Xunit;

// The CBM20A family's program editor (073 on 077) as the example host opens it (its "editor" request): the
// driver (071) is started with the stored configuration host/config/Calvetix.CBM20A.xml, then the editor
// plug-in is initialized with the controller's device; its UV detector is a device under the controller.
public class CBM20AEditorTests : IDisposable
{
    private static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(CBM20AEditorTests).Assembly.CodeBase).LocalPath);
    private readonly DDKHost _host = new DDKHost("CBM" + Guid.NewGuid().ToString("N"));
    private readonly CBM20ADriverPlugIn _driver = new CBM20ADriverPlugIn();

    public CBM20AEditorTests()
    {
        _driver.Configuration = File.ReadAllText(Path.Combine(Folder, "..", "..", "host", "config", "Calvetix.CBM20A.xml"));
        _driver.InitPorts(_host);
        _driver.Init(_host);
    }

    public void Dispose()
    {
        _driver.Exit();
    }

    [Fact]
    public void AValueChangedOnTheSubDevicesUVPageIsSavedIntoTheMethodAndThePageValidates()
    {
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.CBM20A", _host.Devices.First());
        new CBM20APGMEditorPlugIn().Initialize(plugIn);
        IPage page = plugIn.DeviceModels.SelectMany(m => m.EditorDeviceViews).SelectMany(v => v.Pages).Single(p => p.Caption == "UV");
        IEditMethod method = _host.CreateMethod(EditMode.Edit);

        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        // The user types 280 nm and an acquisition end of 5 min on the detector's screen.
        string xml;
        screen.GetMethodSettings(out xml);
        XElement settings = XElement.Parse(xml);
        settings.Element("Wavelength1").Value = "280";
        settings.Element("UseAcquisitionStopTime").Value = "true";
        settings.Element("AcquisitionStopTime").Value = "5";
        screen.SetMethodSettings(settings.ToString());
        // The detector's values are written for its channel, with the acquisition the validators require.
        Assert.Empty(_host.LeavePage(page));

        Dictionary<string, string> steps = Steps(method);
        Assert.Equal("280", steps["CBM20A.UV_VIS_1.Wavelength@Init"]);
        Assert.True(steps.ContainsKey("CBM20A.UV_VIS_1.AcqOn@0"), string.Join(", ", steps.Keys));
        Assert.True(steps.ContainsKey("CBM20A.UV_VIS_1.AcqOff@5"), string.Join(", ", steps.Keys));
    }

    // The steps of the method: "Device.Symbol@time" -> value (empty for a command); LCiEditorTests reads them too.
    internal static Dictionary<string, string> Steps(IEditMethod method)
    {
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (ISymbolStep step in time.SymbolSteps)
                    steps.Add(step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString()), (step as IPropertyStep)?.ValueExpression.ValueAsConstantString ?? string.Empty);
        return steps;
    }
}
