/*
 * Holds the current instrument configuration and exposes it as XML, as report text built from that
 * XML, and as connection info. Changes arrive either as XML through the Configuration setter or
 * through a modal dialog created by the view factory. Both paths replace the held configuration
 * only when TryCreateChanged succeeds; otherwise the current one stays unchanged.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI.Properties;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public class ConfigurationPlugIn
    {
        IConfiguration _configuration;
        IReportCreator _reportFactory;
        IConfigViewFactory _configViewFactory;

        public ConfigurationPlugIn(
            IConfigViewFactory configViewFactory,
            IReportCreator reportFactory,
            IConfiguration initialConfiguration
        )
        {
            _configViewFactory = configViewFactory;
            _reportFactory = reportFactory;
            _configuration = initialConfiguration;
        }

        public string Configuration
        {
            get
            {
                return _configuration.ToXMLString();
            }
            set
            {
                IConfiguration newConfig;
                if (_configuration.TryCreateChanged(value, out newConfig))
                {
                    _configuration = newConfig;
                }
            }
        }

        public string ConfigurationReport
        {
            get
            {
                var xml = _configuration.ToXMLString();
                return _reportFactory.CreateReportText(xml);
            }
        }

        public string ConnectInfo
        {
            get
            {
                // In simulation mode the stored connection info is not returned; a resource label
                // is shown in its place.
                if (!_configuration.IsSimulationMode)
                {
                    return _configuration.ConnectionInfo;
                }
                else
                {
                    return Resources.SimulationModeLabel;
                }
            }
        }

        public bool ShowConfigurationDialog(int parentWindowHandle, ISendReceiveService sendRecieveService)
        {
            var view = _configViewFactory.Create(_configuration.ToXMLString(), sendRecieveService, _configuration.IsDefault);
            // Only a view that is a Form can be shown; any other view makes the method return
            // false without opening anything.
            if (view is Form dialog)
            {
                // The integer handle is wrapped so the caller's window becomes the owner of the
                // modal dialog.
                if (dialog.ShowDialog(new Wind32WindowImpl(parentWindowHandle))
                    == DialogResult.OK)
                {
                    // Cancelling, or a configuration that TryCreateChanged rejects, leads to false
                    // and keeps the current configuration.
                    if (_configuration.TryCreateChanged(
                        (view as IConfigView).Configuration,
                        out IConfiguration newConfiguration))
                    {
                        _configuration = newConfiguration;
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsDefault
        {
            get
            {
                // A null configuration reads as not default rather than throwing.
                if (_configuration == null)
                    return false;
                return _configuration.IsDefault;
            }
        }
    }
}
