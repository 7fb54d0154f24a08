/*
 * Drives the HS-20 configuration service through its real wizard and dialog forms, which are
 * modal, by acting on them from WinForms timers that tick inside the service's own modal loop. The
 * constructor writes a copy of the package definition into the temp folder, package info beside
 * two infrastructure assemblies, a default configuration and a demo ini. Put records each file's
 * earlier text so that Dispose can put it back. Each test calls ShowDialog, which arms OnDialog
 * with the clicks and assertions to run and then calls the service. An exception raised inside a
 * form is held in _dialogError and rethrown once the modal call returns. HostExchange keeps every
 * command the forms send, so tests can count auto-configuration round trips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.HS20.Configuration;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.UniversalControl.ConfigInterfaces;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// The HS-20 configuration (part 056) as its configuration plug-in (055) creates it: the service over
// the HS-20 configuration, its wizard and dialog pages and its report, on the HS-20 module (124)
// through the data system's driver-side auto configuration (035). The demo HS-20 is the one the
// HS-20 controller's ini file switches on. The package key HS20, DefaultConfiguration.xml and
// HS20Ctrl.ini are shared names in the output folder: they are put in place for each test and the
// files found there before are put back.
[Collection("GC configuration forms")]
public class HS20ConfigurationTests : IDisposable
{
    // The dialog timers of this test: stopped when it ends, so that none acts on a later test's forms.
    private readonly List<Timer> _timers = new List<Timer>();
    // The data system's channel to the driver: the driver's own send/receive service for the HS20 package.
    private class HostExchange : IHS20SendReceiveService
    {
        /// <summary>
        /// Parsed commands in the order they were sent; several tests assert a single AutoConfig
        /// here to show that a dialog talks to the instrument exactly once.
        /// </summary>
        public readonly List<XElement> Sent = new List<XElement>();

        public string SendReceive(string input)
        {
            // Parsing comes before forwarding, so a command that is not well-formed XML throws
            // here and is never passed on.
            Sent.Add(XElement.Parse(input));
            // A new driver send service is made for each call, and its answer goes back to the
            // form unchanged.
            return new DefaultCMControlSendService(HS20Config.PACKAGE_KEY).DoSendReceive(null, input);
        }
    }

    /// <summary>
    /// Maps each path that Put touched to its original text, or to null if the file did not exist.
    /// Only the first Put for a path records, so a test that rewrites the ini again still gets the
    /// file back as it was before the constructor ran.
    /// </summary>
    private readonly Dictionary<string, string> _saved = new Dictionary<string, string>();
    /// <summary>
    /// A GUID in the name keeps parallel or leftover runs from sharing the file; Dispose deletes
    /// it, because it is not tracked through Put.
    /// </summary>
    private readonly string _definition = Path.Combine(Path.GetTempPath(), "T056_" + Guid.NewGuid().ToString("N") + "_Definition.xml");
    /// <summary>
    /// The controller ini lives beside the assembly that holds HS20CtrlINI, so it is written there.
    /// </summary>
    private readonly string _ini = Path.Combine(Path.GetDirectoryName(typeof(HS20CtrlINI).Assembly.Location), "HS20Ctrl.ini");
    /// <summary>
    /// The first error from any dialog callback or timeout; the ?? in the writers keeps later
    /// errors from replacing it.
    /// </summary>
    private Exception _dialogError;

    /// <summary>
    /// Writes text to path, or deletes the file when text is null, after recording what was there
    /// first.
    /// </summary>
    private void Put(string path, string text)
    {
        if (!_saved.ContainsKey(path))
            _saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
        if (text == null)
            File.Delete(path);
        else
            File.WriteAllText(path, text);
    }

    // Installs the HS20 package (the HS-20 sampler module and its auto configuration), the driver's
    // default configuration and the demo HS-20.
    public HS20ConfigurationTests()
    {
        // The shipped HS20 package, its module paths pointing into the build output folder (the
        // driver's tests install the same one).
        string output = Path.GetDirectoryName(new Uri(typeof(HS20ConfigIF).Assembly.CodeBase).LocalPath);
        // The definition names the module assembly by bare file name; replacing it with the
        // absolute path in the output folder lets the module load whatever the current directory
        // is.
        File.WriteAllText(_definition, File.ReadAllText(Path.Combine(output, "HS20_PackageDefinition.xml"))
            .Replace(">Calvetix.GCDriver.HS20.dll<", ">" + Path.Combine(output, "Calvetix.GCDriver.HS20.dll") + "<"));
        // The same package info goes beside both UCCreator assemblies, which may load from
        // different folders. It names the definition by file name only and gives the temp folder
        // as Path, and the two together locate _definition.
        foreach (Type beside in new[] { typeof(UCCreator), typeof(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator) })
            Put(Path.Combine(Path.GetDirectoryName(beside.Assembly.Location), "HS20_PackageInfo.xml"),
                "<PackageInfo><PackageDefinition>" + Path.GetFileName(_definition) + "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
        // A default configuration with IsDefault True and an empty DeviceList; a fresh service
        // reads it, as the first test checks and the module-less report test relies on.
        Put(Path.Combine(Path.GetDirectoryName(typeof(Calvetix.ChromeleonGCDriver.InstrumentDomain.DDKConfiguration).Assembly.Location), "DefaultConfiguration.xml"),
            "<Configuration><Driver><PackageKey>HS20</PackageKey><IsSimulationMode>False</IsSimulationMode><DeviceName>HS20</DeviceName>" +
            "<IsDefault>True</IsDefault><ConnectionInfo /><ConnectionType /><DeviceList /></Driver></Configuration>");
        // Demo=1 makes the controller answer as its demo HS-20, whose serial DemoMode the auto
        // configuration then reports.
        Put(_ini, "[Mode]\r\nDemo=1\r\nInstrumentType=1\r\n");
    }

    /// <summary>
    /// Timers are disposed first, so none fires against forms after the files change or in a later
    /// test. Recorded files are then restored: ones that did not exist are deleted, and the rest
    /// get their original text back.
    /// </summary>
    public void Dispose()
    {
        foreach (Timer one in _timers)
            one.Dispose();
        File.Delete(_definition);
        foreach (var pair in _saved.Reverse())
        {
            if (pair.Value == null)
                File.Delete(pair.Key);
            else
                File.WriteAllText(pair.Key, pair.Value);
        }
    }

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Single throws when the search, which covers all descendants, finds no control or more
        // than one, so a renamed or duplicated control fails the test at once.
        return (T)root.Controls.Find(name, true).Single();
    }

    private static T FindType<T>(Control root) where T : Control
    {
        // Depth-first and pre-order: returns the first control of type T in child order, or null,
        // which lets callers also assert that a control is absent.
        foreach (Control c in root.Controls)
        {
            if (c is T) return (T)c;
            T inner = FindType<T>(c);
            if (inner != null) return inner;
        }
        return null;
    }

    // Runs the action on the form of type F once the next modal loop shows it; an assertion that fails
    // inside is kept and the form aborted, and forms still open after 60 s are aborted.
    private void OnDialog<F>(Action<F> action) where F : Form
    {
        // Polls every 50 ms. The ticks run on the UI thread through the modal message loop, so the
        // action runs while ShowConfigurationDialog is still blocked.
        var timer = new Timer { Interval = 50 };
        var guard = new Timer { Interval = 60000 };
        _timers.Add(timer);
        _timers.Add(guard);
        timer.Tick += delegate
        {
            // Only a visible form counts, so a form that is created but not yet shown is picked up
            // on a later tick.
            F dialog = Application.OpenForms.OfType<F>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            // Stopped before the action, so the action runs only once even when its clicks open
            // nested modal loops.
            timer.Stop();
            // A failed assertion sets DialogResult to Abort, so the modal call returns instead of
            // hanging, and ShowDialog rethrows the error.
            try { action(dialog); }
            catch (Exception ex) { _dialogError = _dialogError ?? ex; dialog.DialogResult = DialogResult.Abort; }
        };
        guard.Tick += delegate
        {
            guard.Stop();
            // Aborts every modal form, newest first. The guard is not stopped when the action
            // succeeds; Dispose stops it.
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
                open.DialogResult = DialogResult.Abort;
            _dialogError = _dialogError ?? new TimeoutException(typeof(F).Name + " stayed open");
        };
        timer.Start();
        guard.Start();
    }

    // The data system shows the configuration dialog over its own window.
    private bool ShowDialog<F>(HS20ConfigurationService service, IHS20SendReceiveService exchange, Action<F> action) where F : Form
    {
        // A shown owner window gives the service a real handle to parent its dialog to; using
        // disposes it once the dialog returns.
        using (var host = new Form())
        {
            host.Show();
            OnDialog(action);
            bool accepted = service.ShowConfigurationDialog((int)host.Handle, exchange);
            // Checked only after the modal call, because an exception in a timer callback cannot
            // reach the test through the modal loop.
            if (_dialogError != null)
                throw new Exception("in the dialog", _dialogError);
            return accepted;
        }
    }

    private static XElement DriverEntry(string configurationXml)
    {
        // Returns null when there is no Driver element, so the element lookups that callers make
        // on the result would then throw.
        return XElement.Parse(configurationXml).Element("Driver");
    }

    // The configuration of the demo HS-20 as the wizard makes it.
    private string ConfiguredXml(HostExchange exchange)
    {
        var service = new HS20ConfigurationService();
        // The first Next leaves General for Modules and the second finishes, as the wizard test
        // shows; the result must be true.
        Assert.True(ShowDialog<HS20ConfigWizardView>(service, exchange, wizard =>
        {
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            // A valid name is typed before leaving the General page.
            Find<TextBox>(wizard, "_txDevcieName").Text = "HS20_Front";
            next.PerformClick();
            next.PerformClick();
        }));
        return service.GetConfiguration();
    }

    // ---- Jobs ----

    [Fact]
    public void NewInstrument_WizardAutoConfiguresTheDemoHS20_AndFinishesWithItsSampler()
    {
        var service = new HS20ConfigurationService();
        // Precondition: a new service starts from the default configuration installed by the
        // constructor.
        Assert.Equal("True", (string)DriverEntry(service.GetConfiguration()).Element("IsDefault"));
        var exchange = new HostExchange();

        bool accepted = ShowDialog<HS20ConfigWizardView>(service, exchange, wizard =>
        {
            var tabs = Find<UltraTabControl>(wizard, "ultraTabControl_Pages");
            var next = Find<UltraButton>(wizard, "ultraButton_Next");
            // The wizard opens on General with Back disabled and embeds the auto-configuration
            // control.
            Assert.Equal("General", tabs.SelectedTab.Key);
            Assert.False(Find<UltraButton>(wizard, "ultraButton_Back").Enabled);
            Assert.NotNull(FindType<HS20AutoConfigUI>(wizard));

            Find<TextBox>(wizard, "_txDevcieName").Text = "HS20_Front";
            // This Next runs the auto configuration; it is the only command sent during the whole
            // wizard.
            next.PerformClick();
            Assert.Equal("Modules", tabs.SelectedTab.Key);
            var modules = Find<UltraGrid>(wizard, "_ultraModuleGrid");
            // The demo instrument yields exactly one module row, whose first cell holds the
            // driver-mode name.
            Assert.Equal(HS20ConfigModuleList.DRIVER_MODE_NAME, Assert.Single(modules.Rows.Cast<UltraGridRow>()).Cells[0].Value);
            // On the last page the Next button reads Finish, so the following click accepts the
            // wizard.
            Assert.Equal("&Finish", next.Text);
            next.PerformClick();
        });

        Assert.True(accepted);
        var command = Assert.Single(exchange.Sent);
        Assert.Equal("AutoConfig", (string)command.Element("Command").Attribute("id"));
        var written = DriverEntry(service.GetConfiguration());
        // The typed name is written, IsDefault changes from True to False, and simulation mode
        // stays False.
        Assert.Equal(new[] { "HS20_Front", "False", "False" },
            new[] { "DeviceName", "IsSimulationMode", "IsDefault" }.Select(n => (string)written.Element(n)));
        var device = Assert.Single(written.Element("DeviceList").Elements("Device"));
        Assert.Equal("DemoMode", service.GetConnectInfo());
        Assert.Equal("USB", (string)written.Element("ConnectionType"));
        Assert.Equal("Calvetix_HS20", (string)device.Element("ModuleID"));
        // CBMConfiguration holds the module's own XML as text, so it is parsed a second time.
        var sampler = XElement.Parse((string)device.Element("CBMConfiguration"));
        Assert.Equal(new[] { "DemoMode", "Loop" }, new[] { (string)sampler.Element("SerialNo"), (string)sampler.Element("ModelType") });
    }

    [Fact]
    public void Report_HeadsWithTheNameSerialAndRomOfTheSampler_AndListsItsSettingsUnderTheSampler()
    {
        var service = new HS20ConfigurationService();
        service.SetConfiguration(ConfiguredXml(new HostExchange()));

        // Lines are trimmed and blank ones dropped, so layout whitespace and line endings do not
        // affect the assertions.
        string[] lines = service.GetConfigurationReport().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();

        // The header's fixed order; "Unit ID:" has no value, so after trimming nothing follows the
        // colon.
        Assert.Equal(new[] { "Device Name: HS20_Front", "Serial number: DemoMode", "ROM version: DEMO", "Unit ID:", "Components:", "Sampler: HS-20" },
            lines.Take(6));
        Assert.Contains("Model: Loop", lines);
        // The serial appears only once, in the header, and is not repeated in the sampler section.
        Assert.Single(lines, l => l.StartsWith("Serial number"));
    }

    [Fact]
    public void Report_OfAConfigurationWithoutModules_IsEmpty()
    {
        // With an empty DeviceList the report is the empty string, not a header without modules.
        Assert.Equal(string.Empty, new HS20ConfigurationService().GetConfigurationReport());
    }

    [Fact]
    public void ConfiguredInstrument_DialogShowsItsSettings_AndWritesAChangedNameBack()
    {
        var exchange = new HostExchange();
        var service = new HS20ConfigurationService();
        service.SetConfiguration(ConfiguredXml(exchange));
        // Captured before the dialog opens, to compare with the connection field the dialog shows.
        string connection = service.GetConnectInfo();

        bool accepted = ShowDialog<ConfigDialogView>(service, exchange, dialog =>
        {
            Assert.Equal("HS-20 Configuration", dialog.Text);
            var tabs = Find<UltraTabControl>(dialog, "ultraTabControl_Pages");
            // The dialog has exactly these two tabs, in this order.
            Assert.Equal(new[] { "General", "Modules" }, tabs.Tabs.Cast<UltraTab>().Select(t => t.Key));
            var name = Find<TextBox>(dialog, "_txDevcieName");
            Assert.Equal("HS20_Front", name.Text);
            Assert.Equal("Serial Number", Find<Label>(dialog, "_lbConnectionSettings").Text);
            Assert.Equal(connection, Find<TextBox>(dialog, "_txConnectionSettings").Text);
            // Unlike the wizard, the dialog does not embed the auto-configuration control.
            Assert.Null(FindType<HS20AutoConfigUI>(dialog));
            name.Text = "HS20_Rear";
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
        });

        Assert.True(accepted);
        Assert.Equal("HS20_Rear", (string)DriverEntry(service.GetConfiguration()).Element("DeviceName"));
        // The same exchange also served ConfiguredXml, so its single AutoConfig came from there:
        // changing only the name sends nothing.
        Assert.Single(exchange.Sent);
    }

    // ---- what the pages check ----

    [Fact]
    public void Dialog_KeepsAnInvalidDeviceNameFromClosingWithOK_AndCancelLeavesTheConfiguration()
    {
        var service = new HS20ConfigurationService();
        service.SetConfiguration(ConfiguredXml(new HostExchange()));
        string before = service.GetConfiguration();
        string error = null;

        bool accepted = ShowDialog<ConfigDialogView>(service, new HostExchange(), dialog =>
        {
            var name = Find<TextBox>(dialog, "_txDevcieName");
            // A name that starts with a digit.
            name.Text = "1HS20";
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
            // None means OK was refused and the dialog is still open.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            // The general page keeps its ErrorProvider in a private field, which is read by
            // reflection to get the message shown next to the name box.
            error = ((ErrorProvider)typeof(HS20GeneralConfigPage).GetField("_errorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(FindType<HS20GeneralConfigPage>(dialog))).GetError(name);
            Find<UltraButton>(dialog, "ultraButton_Cancel").PerformClick();
        });

        Assert.False(accepted);
        Assert.Equal("The first char must be alphabetical", error);
        // Cancel leaves the configuration identical, string for string.
        Assert.Equal(before, service.GetConfiguration());
    }

    [Fact]
    public void Wizard_WhenNoHS20Answers_WarnsAndStaysOnGeneral_AndCancelKeepsTheNewConfiguration()
    {
        // With Demo=0 and the connection settings file removed, no instrument answers the auto
        // configuration; these Puts are restored like the constructor's.
        Put(_ini, "[Mode]\r\nDemo=0\r\n");
        Put(Path.Combine(Path.GetDirectoryName(typeof(HS20Ctrl).Assembly.Location), "Calvetix.HS20Driver.ConnectionSettings.xml"), null);
        var service = new HS20ConfigurationService();
        var exchange = new HostExchange();
        string warning = null;

        bool accepted = ShowDialog<HS20ConfigWizardView>(service, exchange, wizard =>
        {
            // Next blocks inside PerformClick while the warning box is modal. This inner timer,
            // started before the click, reads the box's caption and closes it so that the click
            // returns.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Any visible modal form other than the wizard is taken to be the warning.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != wizard && f.Visible && f.Modal);
                if (box == null) return;
                timer.Stop();
                warning = box.Text;
                box.Close();
            };
            timer.Start();
            Find<UltraButton>(wizard, "ultraButton_Next").PerformClick();
            Assert.Equal("Auto Configuration", warning);
            Assert.Equal("General", Find<UltraTabControl>(wizard, "ultraTabControl_Pages").SelectedTab.Key);
            Find<UltraButton>(wizard, "ultraButton_Cancel").PerformClick();
        });

        Assert.False(accepted);
        // The failed attempt still sends exactly one AutoConfig.
        Assert.Single(exchange.Sent);
        // IsDefault remains True, so the cancelled wizard wrote nothing over the default
        // configuration.
        Assert.Equal("True", (string)DriverEntry(service.GetConfiguration()).Element("IsDefault"));
    }

    [Fact]
    public void Dialog_ChangeAutoConfiguresTheSamplerAgain_AndShowsItsConnection()
    {
        var service = new HS20ConfigurationService();
        var first = XElement.Parse(ConfiguredXml(new HostExchange()));
        // A connection value that differs from the demo's, so the test can see Change replace it.
        first.Element("Driver").Element("ConnectionInfo").Value = "HS20-0001";
        service.SetConfiguration(first.ToString());
        var exchange = new HostExchange();

        bool accepted = ShowDialog<ConfigDialogView>(service, exchange, dialog =>
        {
            var connection = Find<TextBox>(dialog, "_txConnectionSettings");
            Assert.Equal("HS20-0001", connection.Text);
            // Registered before the click, because Change blocks in the auto-configuration form's
            // modal loop until that form's OK is clicked.
            OnDialog<HS20AutoConfigForm>(form =>
            {
                Assert.NotNull(FindType<HS20AutoConfigUI>(form));
                Find<Button>(form, "_btOK").PerformClick();
            });
            Find<Button>(dialog, "_btChange").PerformClick();
            // After the form's OK the field shows the demo's serial in place of HS20-0001.
            Assert.Equal("DemoMode", connection.Text);
            Find<UltraButton>(dialog, "ultraButton_OK").PerformClick();
        });

        Assert.True(accepted);
        // The exchange used for this dialog saw exactly one command, the new AutoConfig.
        Assert.Equal("AutoConfig", (string)Assert.Single(exchange.Sent).Element("Command").Attribute("id"));
        Assert.Equal("DemoMode", service.GetConnectInfo());
    }
}
