using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.GC2030.ConfigUI;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// Part 048: the GC2030 configuration service (the object 047's configuration plug-in creates). It
// reads the data system's configuration XML, opens the wizard (new configuration: auto configuration
// through the driver's send-receive engine against 145's demo GC) or the dialog (existing one) over
// the GC2030 package it ships (GC2030_PackageInfo.xml / GC2030_PackageDefinition.xml naming 101's
// module classes), and writes the edits back into the configuration XML and its report.
[Collection("GC configuration forms")]
public class GC2030ConfigServiceTests : IDisposable
{
    // The dialog timers of this test: stopped when it ends, so that none acts on a later test's forms.
    private readonly List<Timer> _timers = new List<Timer>();
    // The demo GC takes one connection per address name: this class uses its own.
    private const string DemoAddress = "127.0.0.48";
    private const string ShippedKey = "GC2030";

    // The operator's entries on the auto-configuration page for the demo GC, in place of the
    // package's GC2030AutoConfigUI, whose fields an operator fills by hand.
    public class DemoGCAutoConfigUI : UserControl, IUCUIAutoConfig
    {
        public void GetAutoConfigInfo(out string xml)
        {
            var info = new GCZAutoConfigInfo();
            info.SystemID.UpdateByStringValue("DALTENIXDEMO");
            info.CommunicationType.UpdateByEnum(EGCCommunicationType.TCPIP);
            info.IPAddress.UpdateByStringValue(DemoAddress);
            info.IsDemoMode.UpdateByBoolValue(true);
            xml = info.GetXmlValue();
        }
        public bool ValidateAutoConfigInfo() { return true; }
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = null; }
        public void ShowHelp() { }
    }

    // The data system's side of the exchange: it answers whether a timebase may be created and hands
    // every other command to the driver's send-receive engine (046), as the driver plug-in does.
    private sealed class DataSystem : ISendReceiveService
    {
        public readonly List<string> Asked = new List<string>();
        public readonly List<string> Taken = new List<string>();
        public bool MayCreate = true;
        private readonly SendReceivePerformer _driver;

        public DataSystem(string key) { _driver = new SendReceivePerformer(key, DriverLogger.CreateConfigLogger()); }

        public string SendReceive(string input)
        {
            var command = new SendReceiveCommand(input);
            Asked.Add(command.Command + ":" + command.Argument);
            if (command.Command == SendReceiveCommandType.CanCreate)
                return MayCreate ? "True" : "False";
            if (command.Command == SendReceiveCommandType.CheckCanCreate)
                return Taken.Contains(command.Argument) ? "False" : "True";
            return _driver.DoSendReceive(input);
        }
    }

    private readonly string _testKey = "C48" + Guid.NewGuid().ToString("N");
    private readonly List<string> _files = new List<string>();
    private Exception _dialogError;

    public GC2030ConfigServiceTests()
    {
        // The runner shadow-copies each assembly into its own folder: the package is laid beside the
        // copied infrastructure assembly and names the copied GC2030 module, under a key of this
        // class's own (the factory caches a package per key for the process).
        string infoDir = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        string built = Path.GetDirectoryName(new Uri(typeof(UCCreator).Assembly.CodeBase).LocalPath);
        string moduleDir = Path.GetDirectoryName(typeof(Calvetix.GCDriver.GC2030.GC2030ConfigUI).Assembly.Location);
        string shipped = File.ReadAllText(Path.Combine(built, ShippedKey + "_PackageDefinition.xml"));
        Assert.Equal("GC2030_PackageDefinition.xml", (string)XElement.Load(Path.Combine(built, ShippedKey + "_PackageInfo.xml")).Element("PackageDefinition"));

        // The shipped GC2030 package with the operator's auto-configuration page.
        Write(Path.Combine(moduleDir, _testKey + "_Definition.xml"), Regex.Replace(shipped, "<AutoConfigUI>.*?</AutoConfigUI>",
            "<AutoConfigUI><RelativeAssemblyPath>" + typeof(DemoGCAutoConfigUI).Assembly.Location + "</RelativeAssemblyPath><ClassName>" +
            typeof(DemoGCAutoConfigUI).FullName + "</ClassName></AutoConfigUI>"));
        Write(Path.Combine(infoDir, _testKey + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>" + _testKey + "_Definition.xml</PackageDefinition><Path>" + moduleDir + "</Path></PackageInfo>");
    }

    private void Write(string path, string text)
    {
        File.WriteAllText(path, text);
        _files.Add(path);
    }

    public void Dispose()
    {
        foreach (Timer one in _timers)
            one.Dispose();
        foreach (string path in _files)
            File.Delete(path);
    }

    // ---- the data system's configuration XML ----

    // Timebase mask 2: this instrument is timebase 1 (GC_A); GC_B and GC_C are other timebases.
    private static XElement HostXml(string key, bool isDefault, bool simulation)
    {
        var driver = new XElement("Driver", new XAttribute("timebase", 2));
        string[] names = { "", "GC_A", "GC_B", "GC_C" };
        for (int i = 0; i < 16; i++)
            driver.Add(new XAttribute("timebaseName" + i, i < names.Length ? names[i] : ""));
        driver.Add(new XElement("PackageKey", key), new XElement("IsSimulationMode", simulation), new XElement("DeviceName", "GC_A"),
            new XElement("IsDefault", isDefault), new XElement("ConnectionType", "TCPIP"), new XElement("ConnectionInfo", ""),
            new XElement("Line1", 0), new XElement("Line2", 0));
        return new XElement("Configuration", driver);
    }

    private static Dictionary<int, string> Map()
    {
        return new Dictionary<int, string> { { 0, "None" }, { 1, "GC_A" }, { 2, "GC_B" }, { 4, "GC_C" } };
    }

    // An existing configuration: the GC (104's tests' GC, set to the demo GC) as the data system keeps it.
    private string ExistingXml()
    {
        GCZConfigData gc = GC2030DirectControlTests.Configured();
        var comm = gc.CommunicationSettings;
        comm.SystemID.UpdateByStringValue("DALTENIXDEMO");
        comm.CommunicationType.UpdateByEnum(EGCCommunicationType.TCPIP);
        comm.IPAddress.UpdateByStringValue(DemoAddress);
        comm.Demo.UpdateByBoolValue(true);
        gc.UpdateMetaData();
        var config = new Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig();
        Assert.True(config.UpdateByXML(HostXml(_testKey, true, false).ToString()));
        config.UpdateDeviceSettings(new List<IDeviceSettings> { new AutoConfigDeviceSettings(_testKey, "GC2030", gc.GetXmlValue(), 0) });
        return config.CrateXML();
    }

    private static List<XElement> Signals(string configurationXml)
    {
        return XElement.Parse(configurationXml).Descendants().Where(e => e.Name.LocalName.Contains("Signal") && e.Element("Name") != null).ToList();
    }

    // ---- the dialog loop ----

    private static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    private static T FindType<T>(Control root) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T) return (T)c;
            T inner = FindType<T>(c);
            if (inner != null) return inner;
        }
        return null;
    }

    // Runs the action on the first visible form of type F a modal loop shows; a failure is kept and
    // the form aborted; a form still open after 60 s is aborted.
    private void OnDialog<F>(Action<F> action) where F : Form
    {
        var timer = new Timer { Interval = 50 };
        var guard = new Timer { Interval = 60000 };
        _timers.Add(timer);
        _timers.Add(guard);
        timer.Tick += delegate
        {
            F dialog = Application.OpenForms.OfType<F>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            timer.Stop();
            try { action(dialog); }
            catch (Exception ex) { _dialogError = _dialogError ?? ex; dialog.DialogResult = DialogResult.Abort; }
        };
        guard.Tick += delegate
        {
            guard.Stop();
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                open.DialogResult = DialogResult.Abort;
            _dialogError = _dialogError ?? new TimeoutException(typeof(F).Name + " stayed open");
        };
        timer.Start();
        guard.Start();
    }

    // The plug-in's call: the service opens its view over the data system's window.
    private bool Show(GCConfigService service, ISendReceiveService dataSystem)
    {
        using (var host = new Form())
        {
            host.Show();
            bool accepted = service.ShowConfigurationDialog((int)host.Handle, dataSystem);
            if (_dialogError != null)
                throw new Exception("in the dialog", _dialogError);
            return accepted;
        }
    }

    private static void CloseMessageBoxes(Form owner)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != owner && f.Visible && f.Modal && !(f is ConfigWizardView) && !(f is ConfigDialogView));
            if (box == null) return;
            timer.Stop();
            box.Close();
        };
        timer.Start();
    }

    // ---- jobs ----

    // A new instrument: the wizard's Next on the general page auto-configures the demo GC through
    // the driver; the detected GC, its lines and signals pages follow; Finish writes the
    // configuration the data system reads back, with its report.
    [Fact]
    public void NewConfiguration_WizardAutoConfiguresTheDemoGC_AndTheServiceReturnsIt()
    {
        var service = new GCConfigService();
        service.SetConfiguration(HostXml(_testKey, true, false).ToString());
        service.SetMap(Map());
        var dataSystem = new DataSystem(_testKey);
        var pagesSeen = new List<string>();
        int signalRows = -1;

        OnDialog<ConfigWizardView>(wizard =>
        {
            var pages = Find<UltraTabControl>(wizard, "ultraTabControl_Pages");
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            pagesSeen.Add(pages.SelectedTab.Key);
            for (int i = 0; i < 3; i++)
            {
                next.PerformClick();
                pagesSeen.Add(pages.SelectedTab.Key);
            }
            signalRows = ((DataTable)Find<DataGridView>(wizard, "_grid").DataSource).Rows.Count;
            next.PerformClick();
        });
        Assert.True(Show(service, dataSystem), "finished " + string.Join(",", pagesSeen));

        Assert.Equal(new[] { "General", "Modules", "Lines", "Signal" }, pagesSeen);
        Assert.Contains(dataSystem.Asked, a => a.StartsWith("AutoConfig:"));
        string xml = service.GetConfiguration();
        var read = new Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig();
        Assert.True(read.UpdateByXML(xml), "read back");
        Assert.False(read.IsDefault);
        Assert.Equal(DemoAddress, read.ConnectionInfo);
        IDeviceSettings gc = Assert.Single(read.DeviceSettingsList);
        Assert.Equal("GC2030", gc.ModuleID);
        Assert.Contains(DemoAddress, gc.CBMConfiguration);
        Assert.Equal(read.DeviceSettingsList.Sum(d => d.GetSignalSettingsList().Count), signalRows);
        Assert.Equal(DemoAddress, service.GetConnectInfo());
        Assert.Contains("Lines", service.GetConfigurationReport());
    }

    // An existing configuration opens as the dialog with its signals page; a signal renamed there is
    // written back into the configuration on OK.
    [Fact]
    public void ExistingConfiguration_DialogShowsTheSignals_AndWritesAChangedNameBack()
    {
        var service = new GCConfigService();
        service.SetConfiguration(ExistingXml());
        service.SetMap(Map());
        string caption = null, tabs = null, before = null;

        OnDialog<ConfigDialogView>(dialog =>
        {
            caption = dialog.Text;
            var pages = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            tabs = string.Join(",", pages.Tabs.Select(t => t.Key));
            pages.Tabs["Signal"].Selected = true;
            var page = FindType<GCSignalsConfigPage>(dialog);
            var table = (DataTable)Find<DataGridView>(page, "_grid").DataSource;
            before = (string)table.Rows[0]["Name"];
            table.Rows[0]["Name"] = "FID_Front";
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        });
        Assert.True(Show(service, new DataSystem(_testKey)));

        Assert.Equal("GC2030 Configuration", caption);
        Assert.Equal("General,Modules,Lines,Signal", tabs);
        string xml = service.GetConfiguration();
        Assert.DoesNotContain(before, Signals(xml).Select(s => (string)s.Element("Name")));
        Assert.Contains("FID_Front", Signals(xml).Select(s => (string)s.Element("Name")));
        var read = new Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig();
        Assert.True(read.UpdateByXML(xml));
        Assert.Equal("FID_Front", read.GetDDKSignalName(read.GetExtractedDeviceSettingsList().SelectMany(d => d.GetSignalSettingsList()).First().SignalID));
    }

    // ---- the rules and error paths those jobs rest on ----

    // A new configuration whose timebase the data system will not create is refused with a message
    // and no view; an existing one is never asked about.
    [Fact]
    public void ShowDialog_RefusesANewConfigurationTheDataSystemCannotCreate()
    {
        var service = new GCConfigService();
        service.SetConfiguration(HostXml(_testKey, true, false).ToString());
        service.SetMap(Map());
        var dataSystem = new DataSystem(_testKey) { MayCreate = false };

        using (var host = new Form())
        {
            host.Show();
            CloseMessageBoxes(host);
            Assert.False(service.ShowConfigurationDialog((int)host.Handle, dataSystem));
        }
        Assert.Equal(new[] { "CanCreate:GC_A" }, dataSystem.Asked);
        Assert.Empty(Application.OpenForms.OfType<ConfigWizardView>());
    }

    // Before the view opens, the other timebases the data system says are taken leave the shared
    // map (the lines offered and the report's labels); this instrument's own name is never asked.
    [Fact]
    public void ShowDialog_DropsTakenTimebasesFromTheMap_KeepingTheInstrumentsOwn()
    {
        var service = new GCConfigService();
        service.SetConfiguration(ExistingXml());
        var map = Map();
        service.SetMap(map);
        var dataSystem = new DataSystem(_testKey);
        dataSystem.Taken.Add("GC_B");
        string[] offered = null;

        OnDialog<ConfigDialogView>(dialog =>
        {
            var line1 = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(dialog, "_cbxLine1");
            offered = ((List<KeyValuePair<string, long>>)line1.DataSource).Select(kv => kv.Key).ToArray();
            Find<UltraButton>(dialog, "ultraButton_Cancel").PerformClick();
        });
        Assert.False(Show(service, dataSystem));

        Assert.Equal(new[] { "CheckCanCreate:GC_B", "CheckCanCreate:GC_C" }, dataSystem.Asked);
        Assert.Equal(new[] { 0, 1, 4 }, map.Keys.OrderBy(k => k).ToArray());
        Assert.Equal(new[] { "GC_A", "GC_C" }, offered);
    }

    // The signals page accepts only valid rows (name rules, unique names, factor range); a bad row
    // blocks OK and leaves the configuration as it was.
    [Fact]
    public void SignalsPage_InvalidOrDuplicateValues_BlockOK_AndKeepTheConfiguration()
    {
        var service = new GCConfigService();
        string original = ExistingXml();
        service.SetConfiguration(original);
        service.SetMap(Map());
        var results = new List<bool>();

        OnDialog<ConfigDialogView>(dialog =>
        {
            var pages = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            pages.Tabs["Signal"].Selected = true;
            var page = FindType<GCSignalsConfigPage>(dialog);
            var table = (DataTable)Find<DataGridView>(page, "_grid").DataSource;
            string name = (string)table.Rows[0]["Name"];
            table.Rows[0]["Name"] = "1FID";
            results.Add(page.ValidatePage());
            table.Rows[0]["Name"] = name;
            table.Rows[0]["Factor"] = "5000";
            results.Add(page.ValidatePage());
            table.Rows[0]["Factor"] = "2.5";
            if (table.Rows.Count > 1)
            {
                table.Rows[1]["Name"] = name.ToLower();
                results.Add(page.ValidatePage());
            }
            table.Rows[0]["Name"] = "1FID";
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            Find<UltraButton>(dialog, "ultraButton_Cancel").PerformClick();
        });
        Assert.False(Show(service, new DataSystem(_testKey)));

        Assert.All(results, r => Assert.False(r));
        Assert.Equal(Signals(original).Select(s => s.ToString()), Signals(service.GetConfiguration()).Select(s => s.ToString()));
    }

    // The timebase this driver uses is the lowest bit set in the mask; missing Line elements are line 0;
    // a Driver element without all sixteen timebase names is refused.
    [Fact]
    public void DriverInfo_ReadsTheLowestTimebaseBit_DefaultsLines_AndNeedsAllNames()
    {
        XElement xml = HostXml(ShippedKey, true, false);
        xml.Element("Driver").SetAttributeValue("timebase", 12);
        xml.Element("Driver").Element("Line1").Remove();
        xml.Element("Driver").Element("Line2").Value = "4";
        var info = new DriverInfo(xml.ToString());
        Assert.Equal("GC_B", info.TimebaseName);
        Assert.Equal(0, info.Line1);
        Assert.Equal(4, info.Line2);
        Assert.Equal(16, info.TimebaseNames.Length);

        xml.Element("Driver").Attribute("timebaseName9").Remove();
        Assert.Throws<NullReferenceException>(() => new DriverInfo(xml.ToString()));
    }

    // The report lists the GC's module section, the lines by the map's names (an unknown line as
    // blank) and the used signals under the device that owns them.
    [Fact]
    public void Report_NamesTheLinesFromTheMap_AndListsTheSignalsUnderTheirDevice()
    {
        var service = new GCConfigService();
        XElement xml = XElement.Parse(ExistingXml());
        xml.Element("Driver").Element("Line1").Value = "4";
        xml.Element("Driver").Element("Line2").Value = "8";
        service.SetConfiguration(xml.ToString());
        service.SetMap(Map());

        string report = service.GetConfigurationReport();

        Assert.Contains("GC_C", report);
        Assert.Contains("Used signals", report);
        Assert.Contains("Model:", report);
        Assert.Contains("DET1", report);
    }

    // Help for a page opens the package's help file by the page's topic; a package that the
    // installation does not know opens nothing.
    [Fact]
    public void PageHelp_NeedsAKnownPackage()
    {
        using (var parent = new Form())
        {
            Assert.False(new GC2030PageHelpService("NoSuchPackage" + Guid.NewGuid().ToString("N")).ShowHelp(parent, "Signal"));
        }
    }
}
