using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.CBM20A.ConfigPlugin;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver;
using Dionex.Chromeleon.Hosting;
using Xunit;

// A new CBM20A instrument as the example host configures it (its --dialog start without --config): the data
// system hands the configuration service (068, which 067's plug-in creates in a domain of its own) the plug-in's new
// configuration with its driver element's instrument attributes; the service asks through the driver (071) whether
// the instrument may be created and opens its wizard on the auto configuration page.
public class CBM20ANewInstrumentDialogTests
{
    [Fact]
    public void TheWizardOpensOnANewInstrumentAndCancelLeavesItNew()
    {
        var host = new DDKHost("CBM" + Guid.NewGuid().ToString("N"));
        var service = new ConfigurationService();
        service.SetConfiguration(host.NewConfiguration(service.GetConfiguration()));

        Tuple<bool, List<string>> shown = PDAConfigurationDialogTests.ShowAndCancel(() =>
            service.ShowConfigurationDialog(0, new DDKSendReceiveService(host.CreateConfigDriverExchange(new CBM20ADriverPlugIn(), null))));

        Assert.False(shown.Item1);
        Assert.Contains("Simulation mode", shown.Item2);
        Assert.Equal("True", (string)XElement.Parse(service.GetConfiguration()).Element("Driver").Element("IsDefault"));
    }
}
