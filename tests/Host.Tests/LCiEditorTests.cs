using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver;
using Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Xunit;

// The LCi series' program editor (092 on 077) as the example host opens it (its "editor" request): the driver (091)
// is started with the stored configuration host/config/Calvetix.LCiSeries.xml, then the editor plug-in is initialized
// with the LCi device; its UV-VIS detector is a device under it.
public class LCiEditorTests : IDisposable
{
    private static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(LCiEditorTests).Assembly.CodeBase).LocalPath);
    private readonly DDKHost _host = new DDKHost("LCi" + Guid.NewGuid().ToString("N"));
    private readonly LCiDriverPlugIn _driver = new LCiDriverPlugIn();

    public LCiEditorTests()
    {
        _driver.Configuration = File.ReadAllText(Path.Combine(Folder, "..", "..", "host", "config", "Calvetix.LCiSeries.xml"));
        _driver.Init(_host);
    }

    public void Dispose()
    {
        _driver.Exit();
    }

    [Fact]
    public void TheUVDetectorsWavelengthAndAcquisitionAreSavedIntoTheWizardsMethodAndThePageValidates()
    {
        List<IPage> pages = Pages(m => m.EditorDeviceViews.SelectMany(v => v.Pages));
        IPage pump = pages.Single(p => p.Caption == "Quaternary gradient pump");
        IPage page = pages.Single(p => p.Caption == "UV-VIS detector");
        // The wizard goes through the pages on one new method, the pump's before the detector's.
        IEditMethod method = _host.CreateMethod(EditMode.Wizard);
        _host.EnterPage(pump, method);
        Assert.Empty(_host.LeavePage(pump));

        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        // The user types 280 nm on the detector's screen, its data acquisition on.
        string xml;
        screen.GetMethodSettings(out xml);
        XElement settings = XElement.Parse(xml);
        settings.Element("Wavelength1").Value = "280";
        settings.Element("DataAcquisition").Value = "true";
        screen.SetMethodSettings(settings.ToString());
        Assert.Empty(_host.LeavePage(page));

        // The channel's acquisition runs from 0 to the pump's stop time (10 min in a new method).
        Dictionary<string, string> steps = CBM20AEditorTests.Steps(method);
        Assert.Equal("280", steps["LCi.UV_VIS_1.Wavelength@Init"]);
        Assert.True(steps.ContainsKey("LCi.UV_VIS_1.AcqOn@0"), string.Join(", ", steps.Keys));
        Assert.True(steps.ContainsKey("LCi.UV_VIS_1.AcqOff@10"), string.Join(", ", steps.Keys));
    }

    [Fact]
    public void TheEditPagesValidateOnTheMethodTheWizardMade()
    {
        // As the example host's "editor": the wizard's pages one after another on one new method,
        IEditMethod wizard = _host.CreateMethod(EditMode.Wizard);
        foreach (IPage page in Pages(m => m.WizardPages))
        {
            _host.EnterPage(page, wizard);
            Assert.Empty(_host.LeavePage(page));
        }
        // then the editor's pages on that method opened in Edit mode, where the editor also checks its time program's steps
        // (the UV-VIS channel's AcqOff at 10 min is a command, allowed in the time program).
        IEditMethod method = _host.OpenMethod(wizard, EditMode.Edit);
        Assert.True(CBM20AEditorTests.Steps(method).ContainsKey("LCi.UV_VIS_1.AcqOff@10"));
        foreach (IPage page in Pages(m => m.EditorDeviceViews.SelectMany(v => v.Pages)))
        {
            _host.EnterPage(page, method);
            Assert.Empty(_host.LeavePage(page));
        }
    }

    // The pages of one session of the editor plug-in (the wizard's or the editor's).
    private List<IPage> Pages(Func<IDeviceModel, IEnumerable<IPage>> pages)
    {
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.LCiSeries", _host.Devices.First());
        new LCiPGMEditoPlugIn().Initialize(plugIn);
        return plugIn.DeviceModels.SelectMany(pages).ToList();
    }
}
