using System;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    /// <summary>
    /// The HS-20 configuration service that the configuration plug-in creates by name in its loader
    /// domain: the common configuration plug-in over the HS-20 configuration, views and report.
    /// </summary>
    public class HS20ConfigurationService : MarshalByRefObject, IHS20ConfigurationService
    {
        private readonly ConfigurationPlugIn _plugIn;

        public HS20ConfigurationService()
        {
            HS20Config config = new HS20Config();
            _plugIn = new ConfigurationPlugIn(new HS20ConfigViewFactory(config), new HS20ReportCreator(), config);
        }

        public void SetConfiguration(string configuration)
        {
            _plugIn.Configuration = configuration;
        }

        public string GetConfiguration()
        {
            return _plugIn.Configuration;
        }

        public string GetConfigurationReport()
        {
            return _plugIn.ConfigurationReport;
        }

        public bool ShowConfigurationDialog(int parentWindowHandle, IHS20SendReceiveService sendReceiveService)
        {
            return _plugIn.ShowConfigurationDialog(parentWindowHandle, new SendReceiveService(sendReceiveService));
        }

        public string GetConnectInfo()
        {
            return _plugIn.ConnectInfo;
        }

        /// <summary>
        /// Passes the pages' commands on to the host's send/receive service.
        /// </summary>
        private class SendReceiveService : ISendReceiveService
        {
            private readonly IHS20SendReceiveService _service;

            public SendReceiveService(IHS20SendReceiveService service)
            {
                _service = service;
            }

            public string SendReceive(string input)
            {
                return _service.SendReceive(input);
            }
        }
    }
}
