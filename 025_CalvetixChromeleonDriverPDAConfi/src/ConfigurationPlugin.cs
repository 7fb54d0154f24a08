/*
 * Implements the Chromeleon configuration plugin for the PDA driver. It keeps the current
 * configuration as a DDKConfig, exposes it as XML, builds a text report from it and opens the
 * configuration window. The dialog works on an XML copy, and the stored configuration is replaced
 * only when the user confirms with OK. The connection text given to Chromeleon comes from the same
 * stored configuration unless simulation mode is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK;

using Calvetix.ChromeleonDriver.CMConfigurationUI;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
    [DriverID("Calvetix.PDA")]
    [CustomIcon("PDA.bmp")]
    public class ConfigurationPlugin : IConfigurationPlugin, IConfigurationDescriptors
    {
        private readonly DriverLogger _logger;
        private DDKConfig _configuration;

        public ConfigurationPlugin()
        {
            // The resolver is attached before anything else in the constructor, so assembly loads
            // triggered by the later lines, such as creating the configuration or the logger, can
            // go through it.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(PDAAssemblyResolver.ResolveEventHandler);
            _configuration = new DDKConfig();
            _logger = new DriverLogger(this, "");
            _logger.LogMessage(EAuditLevel.Message, "Configuration plugin start");
        }
        #region IConfigurationPlugin メンバ

        public string Configuration
        {
            get
            {
                return _configuration.ToXMLString();
            }
            set
            {
                _configuration = new DDKConfig(value);
            }
        }

        public string ConfigurationReport
        {
            get
            {
                ReportCreator reportCreator = new ReportCreator(_configuration.ToXMLString());
                return reportCreator.CreateReportText();
            }
        }

        public bool ShowConfigurationDialog(IConfigDriverExchange configDriverExchange)
        {
            // The wizard is chosen when the connection-info text has fewer than five characters;
            // for example, an empty connection string counts 0 and opens the wizard.
            bool firstTime = _configuration.GetConnectionInfo().Count() < 5;
            ConfigViewFactory configViewFactory =
                new ConfigViewFactory(_configuration.ToXMLString(), configDriverExchange, firstTime);
            IConfigView configView = configViewFactory.Create();
            try
            {
                if (((Form)configView).ShowDialog(configDriverExchange.ParentWindow) == DialogResult.OK)
                {
                    _configuration = new DDKConfig(configView.Configuration);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception while the dialog is shown is logged and treated like a cancel, so
                // the stored configuration stays unchanged.
                _logger.LogMessage(EAuditLevel.Error, "Not Handled Exception during ShowDialog.", ex);
                return false;
            }
        }

        public string ConnectInfo
        {
            get 
            {
                if (!_configuration.IsSimulationMode)
                {
                    return _configuration.GetConnectionInfo();
                }
                else
                {
                    return Properties.Resources.SimulationModeLabel;
                }
            }
        }

        #endregion

        #region IDeviceInformation メンバ

        public string InstrumentInfo(InstrumentID Instrument)
        {
            return "";
        }

        #endregion
    }
}
