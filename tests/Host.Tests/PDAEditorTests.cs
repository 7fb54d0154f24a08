using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.PDA.Configuration;
using Calvetix.ChromeleonDriver.PDA.Driver;
using Calvetix.ChromeleonDriver.PDA.MethodEditor;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Microsoft.Win32;
using Xunit;

// The PDA family's method editor (029) as the example host opens it (its "editor" request): the driver
// (028) is started with the stored configuration host/config/Calvetix.PDA.xml (the stand-alone PDA
// module 197 in simulation mode), then the editor plug-in is initialized with the driver's device and its
// page entered with a method and left. The package is found as the installer registers it
// (CmDriver2\Packages\PDA naming this folder's PDA_PackageDefinition.xml).
public class PDAEditorTests : IDisposable
{
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\PDA";
    private static readonly string Folder = Path.GetDirectoryName(new Uri(typeof(PDAEditorTests).Assembly.CodeBase).LocalPath);
    private readonly DDKHost _host = new DDKHost("Instrument1");
    private readonly IDriver _driver = new PDASystemDriver();
    private readonly object[] _registered;

    public PDAEditorTests()
    {
        using (RegistryKey old = Registry.LocalMachine.OpenSubKey(Packages))
        {
            _registered = old == null ? null : new[] { old.GetValue("Path"), old.GetValue("PackageDefinition") };
        }
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages))
        {
            reg.SetValue("Path", Folder);
            reg.SetValue("PackageDefinition", "PDA_PackageDefinition.xml");
        }
        try
        {
            var config = new ConfigurationPlugin();
            config.Configuration = File.ReadAllText(Path.Combine(Folder, "..", "..", "host", "config", "Calvetix.PDA.xml"));
            _driver.Configuration = config.Configuration;
            _driver.Init(_host);
        }
        catch
        {
            Unregister();
            throw;
        }
    }

    public void Dispose()
    {
        _driver.Exit();
        Unregister();
    }

    private void Unregister()
    {
        if (_registered == null)
        {
            Registry.LocalMachine.DeleteSubKeyTree(Packages, false);
            return;
        }
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages))
        {
            reg.SetValue("Path", _registered[0]);
            reg.SetValue("PackageDefinition", _registered[1]);
        }
    }

    [Fact]
    public void TheEditorOpensThePDAPageWithTheStoredConfigurationAndSavesAChangedValueIntoTheMethod()
    {
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.PDA", _host.Devices.First());
        new MethodEditorPlugIn().Initialize(plugIn);
        IPage page = plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
        IEditMethod method = _host.CreateMethod(EditMode.Edit);

        _host.EnterPage(page, method);
        IUCUIMethodBase screen = page.Control.Controls.OfType<IUCUIMethodBase>().Single();
        Assert.Equal("254", Channel1(screen).Element("Wavelength").Value);
        // The user types 300 nm for the first channel on the module's screen.
        string xml;
        screen.GetMethodSettings(out xml);
        XElement root = XElement.Parse(xml);
        root.Element("WavelengthSetting2DList").Elements("MethodWavelengthSetting2D").First().Element("Wavelength").Value = "300";
        screen.SetMethodSettings(root.ToString());
        // Leaving, the method holds every detector setting the validators require: it can be saved.
        Assert.Empty(_host.LeavePage(page));

        Dictionary<string, string> steps = Steps(method);
        Assert.Equal("300", steps["PDA.PDA_1.Wavelength@Init"]);
        Assert.Equal("254", steps["PDA.PDA_2.Wavelength@Init"]);
        Assert.Equal("2", steps["PDA.SlitWidth@Init"]);

        // Entered again, the page shows the value the method now holds.
        _host.EnterPage(page, method);
        Assert.Equal("300", Channel1(screen).Element("Wavelength").Value);
    }

    private static XElement Channel1(IUCUIMethodBase screen)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        return XElement.Parse(xml).Element("WavelengthSetting2DList").Elements("MethodWavelengthSetting2D").First();
    }

    // The property steps of the method: "Device.Symbol@time" -> value.
    private static Dictionary<string, string> Steps(IEditMethod method)
    {
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (IPropertyStep step in time.SymbolSteps.OfType<IPropertyStep>())
                    steps.Add(step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString()), step.ValueExpression.ValueAsConstantString);
        return steps;
    }
}
