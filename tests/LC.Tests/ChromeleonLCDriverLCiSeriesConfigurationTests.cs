/*
 * Drives the LCi configuration service through its public calls, the way a host would.
 * SetConfiguration takes instrument XML built by SystemXml, and GetConfiguration and
 * GetConnectInfo read it back. ShowConfigurationDialog opens modal forms, which WhenShown answers
 * from a timer while the dialog's message loop runs. Host stands in for the send/receive channel
 * and records every message, so a test can tell whether the service spoke to it. The last two
 * tests call the name filter and the report table formatter directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration;
using Xunit;

// The LCi series configuration (part 090) as the family's configuration plug-in (089) joins it: it creates
// ConfigurationService by name in its own domain, hands it the instrument XML, opens its dialog with an
// IRemoteSeriesSendReceiveService and reads back the XML, the connection info and the report.
public class ChromeleonLCDriverLCiSeriesConfigurationTests
{
    /// <summary>
    /// Records each request and answers every one with Reply. The new-instrument test sets Reply to
    /// "true" to show that the answer is compared case-sensitively.
    /// </summary>
    sealed class Host : IRemoteSeriesSendReceiveService
    {
        public string Reply = "True";
        public readonly List<string> Sent = new List<string>();
        public string SendReceive(string input) { Sent.Add(input); return Reply; }
    }

    // The XML the data system hands over: its Driver element carries the timebase attributes.
    private static string SystemXml(bool isDefault, string name = "LCi_1", string connection = "10.0.0.7", string timebase = "TB_A")
    {
        var driver = new XElement("Driver", new XAttribute("timebase", "1"),
            new XElement("PackageKey", "iSeries"), new XElement("IsSimulationMode", "False"), new XElement("DeviceName", name),
            new XElement("IsDefault", isDefault ? "True" : "False"), new XElement("ConnectionInfo", connection),
            new XElement("ConnectionType", "IP Address:"), new XElement("DeviceList"));
        // Adds sixteen attributes, timebaseName0 to timebaseName15. Only timebaseName0 takes the
        // timebase argument, so a test can look for that one value in what the service sends.
        for (int i = 0; i < 16; i++) driver.Add(new XAttribute("timebaseName" + i, i == 0 ? timebase : "TB_" + i));
        return new XElement("Configuration", driver).ToString();
    }

    private static XElement Driver(string xml)
    {
        return XElement.Parse(xml).Element("Driver");
    }

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Searches all nested controls. Single throws when the name matches no control or several,
        // so a renamed control fails the test at once.
        return (T)root.Controls.Find(name, true).Single();
    }

    private static void Click(Control button)
    {
        // Raises Click through the protected OnClick, so any Control type can be pressed without
        // being focused or selectable.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
    }

    // Acts on the next shown form that matches; a form still open after the action is cancelled so no test hangs.
    private static void WhenShown(Func<Form, bool> which, Action<Form> act)
    {
        // A Windows Forms timer ticks only while a message loop runs, and ShowDialog provides that
        // loop. WhenShown must therefore be called before the blocking call that opens the form.
        var timer = new Timer { Interval = 50 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
            if (form == null)
            {
                // Stops after 200 empty ticks, about ten seconds at 50 ms, so a form that never
                // appears leaves no timer running.
                if (++ticks > 200) timer.Stop();
                return;
            }
            timer.Stop();
            try
            {
                act(form);
            }
            finally
            {
                // Cancels only a form that is still visible and has no result. Setting the result
                // ends the modal loop, which lets the blocking call in the test return.
                if (form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
    }

    // ---- jobs ----

    [Fact]
    public void ServiceGivesANewDefaultLCiConfiguration()
    {
        var service = new ConfigurationService();

        // A service that was never given XML still yields a full Driver element: a default entry
        // with Demo as its connection and an empty device list.
        var driver = Driver(service.GetConfiguration());

        Assert.Equal(new[] { "iSeries", "True", "Demo" },
            new[] { (string)driver.Element("PackageKey"), (string)driver.Element("IsDefault"), (string)driver.Element("ConnectionInfo") });
        Assert.Empty(driver.Element("DeviceList").Elements());
        Assert.Equal("Demo", service.GetConnectInfo());
    }

    [Fact]
    public void InstrumentXmlIsTakenAndGivenBack()
    {
        var service = new ConfigurationService();

        service.SetConfiguration(SystemXml(false));

        var driver = Driver(service.GetConfiguration());
        Assert.Equal(new[] { "LCi_1", "False" }, new[] { (string)driver.Element("DeviceName"), (string)driver.Element("IsDefault") });
        Assert.Equal("10.0.0.7", service.GetConnectInfo());
    }

    // The rack page reads the rack types of unit iSeries from the shared RackDefs.xml.
    [Fact]
    public void DialogOpensOnTheConfigurationAndAnEditedNameReachesIt()
    {
        var service = new ConfigurationService();
        service.SetConfiguration(SystemXml(false));
        string[] tabs = null;
        string caption = null;
        // Registered before ShowConfigurationDialog, which blocks until the dialog closes. The
        // lambda stores what it sees in locals that are checked afterwards.
        WhenShown(f => f is ConfigDialogView, dialog =>
        {
            caption = dialog.Text;
            tabs = Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(dialog, "ultraTabControl_Pages").Tabs
                .Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Select(t => t.Key).ToArray();
            Find<TextBox>(dialog, "_txDevcieName").Text = "LCi_2";
            Click(Find<Control>(dialog, "ultraButton_OK"));
        });
        var host = new Host();

        // The instrument is not a default one, so the dialog opens straight away and nothing is
        // sent to the host.
        Assert.True(service.ShowConfigurationDialog(0, host));

        Assert.Equal("i-Series HPLC System", caption);
        Assert.Equal(new[] { "General", "Instruments", "Modules", "Rack", "Signal" }, tabs);
        Assert.Equal("LCi_2", (string)Driver(service.GetConfiguration()).Element("DeviceName"));
        Assert.Empty(host.Sent);
    }

    [Fact]
    public void ReportDescribesTheConfiguration()
    {
        var service = new ConfigurationService();
        service.SetConfiguration(SystemXml(false, "LCi_R"));

        string report = service.GetConfigurationReport();

        Assert.Contains("LCi_R", report);
    }

    // ---- rules ----

    [Fact]
    public void ANewInstrumentOpensOnlyWhenTheHostAnswersExactlyTrue()
    {
        var service = new ConfigurationService();
        service.SetConfiguration(SystemXml(true, timebase: "TB_A"));
        var host = new Host { Reply = "true" };
        bool warned = false;
        // Matches any visible form other than the wizard and the dialog, which here is the warning
        // box shown after the host's reply is rejected.
        WhenShown(f => !(f is ConfigWizardView) && !(f is ConfigDialogView), box => { warned = true; box.Close(); });

        Assert.False(service.ShowConfigurationDialog(0, host));

        Assert.True(warned);
        // With IsDefault True the service sends exactly one request to the host, and that request
        // carries the value of timebaseName0.
        Assert.Contains("TB_A", Assert.Single(host.Sent));
    }

    [Theory]
    [InlineData("LC2030Plus", null, "LC-2030+")]
    [InlineData("LC2040C3DMT", null, "LC-2040C 3D MT")]
    [InlineData("LC2040_QGE", null, "LC2040_QGE")]
    [InlineData(null, null, "")]
    [InlineData("LC2030_CTR", "", "HPLC_System")]
    [InlineData("LC2030_CTR", "LCi_1", "LCi_1")]
    [InlineData("LC2030_UVD", "LCi_1", "UV")]
    public void ModuleCodesBecomeDisplayNamesAndTheSystemTakesTheControllerName(string moduleID, string controller, string shown)
    {
        // A null controller selects the one-argument overload. With a controller, the LC2030_CTR
        // code yields the controller name, or HPLC_System when that name is empty. Other codes
        // keep their display name.
        Assert.Equal(shown, controller == null ? DeviceNameFilter.Filter(moduleID) : DeviceNameFilter.Filter(moduleID, controller));
    }

    [Fact]
    public void ReportTablesHeadRowsBySignalNameAndJoinValueAndUnit()
    {
        var table = new TableType
        {
            Name = "Signals",
            Row = new[] { new RowType { Parameter = new[] {
                new ParameterType { ID = "SignalName", Value = "UV_VIS_1" },
                new ParameterType { ID = "Wavelength", Name = "Wavelength", Value = "254", Unit = "nm" } } } }
        };

        string text = new TableFormat().FormatTableType(1, table);

        // At level 1 the table name is indented two tabs, and each row three tabs, headed by its
        // SignalName value. Every other parameter is indented four tabs as "Name: Value", with the
        // unit appended and no space.
        Assert.Equal("\t\tSignals" + Environment.NewLine + "\t\t\tUV_VIS_1" + Environment.NewLine + "\t\t\t\tWavelength: 254nm" + Environment.NewLine, text);
    }
}
