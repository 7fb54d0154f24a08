using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.CBM20A.ConfigPlugin;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Xunit;

// A new CBM20A instrument as the example host configures it (its --dialog start without --config): the data
// system hands the configuration service (068, which 067's plug-in creates in a domain of its own) the plug-in's new
// configuration with its driver element's instrument attributes; the service asks through a driver (071) of the data
// system's own, which ends with the dialog, whether the instrument may be created and opens its wizard on the auto
// configuration page. Finished, the wizard's configuration starts the instrument's own driver.
public class CBM20ANewInstrumentDialogTests
{
    [Fact]
    public void TheWizardOpensOnANewInstrumentCancelLeavesItNewAndTheFinishedOneStarts()
    {
        var host = new DDKHost("CBM" + Guid.NewGuid().ToString("N"));
        var service = new ConfigurationService();
        service.SetConfiguration(host.NewConfiguration(service.GetConfiguration()));

        Tuple<bool, List<string>> shown = PDAConfigurationDialogTests.ShowAndAnswer(() => ShowWizard(host, service));

        Assert.False(shown.Item1);
        Assert.Contains("Simulation mode", shown.Item2);
        Assert.Equal("True", (string)XElement.Parse(service.GetConfiguration()).Element("Driver").Element("IsDefault"));

        // Simulation mode, Next on each page, Finish on the last.
        Assert.True(PDAConfigurationDialogTests.ShowAndAnswer(() => ShowWizard(host, service), wizard =>
        {
            ((CheckBox)wizard.Controls.Find("_chkDemoMode", true)[0]).Checked = true;
            for (int page = 0; page < 10 && wizard.DialogResult == DialogResult.None; page++) wizard.AcceptButton.PerformClick();
        }).Item1);
        var driver = new CBM20ADriverPlugIn { Configuration = service.GetConfiguration() };
        driver.InitPorts(host);
        driver.Init(host);
        driver.Connect();
        driver.Disconnect();
        driver.Exit();

        Assert.Contains(host.Devices, device => device.Name == "CBM20A");
    }

    // As the example host opens it: the exchange's own driver answers the wizard and ends with it.
    private static bool ShowWizard(DDKHost host, ConfigurationService service)
    {
        IConfigDriverExchange exchange = host.CreateConfigDriverExchange(typeof(CBM20ADriverPlugIn), null);
        try
        {
            return service.ShowConfigurationDialog(0, new DDKSendReceiveService(exchange));
        }
        finally
        {
            ((IDisposable)exchange).Dispose();
        }
    }
}
