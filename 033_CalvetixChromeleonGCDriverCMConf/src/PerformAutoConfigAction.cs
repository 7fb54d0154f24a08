using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Reprezents an action which should be executed during page transition between general contents settings and device tabs
    /// Update all general contents setting -> get auto configure information -> send get auto configure information command 
    /// -> update configuration -> change to first device tab
    /// </summary>
    public class PerformAutoConfigAction : IPageTransitionAction
    {
        DriverLogger _logger;
        IConfigPageAutoConfig _configPage;
        IConfiguration _configToBeUpdated;
        ISendReceiveService _sendReceiveService;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configPage">config page</param>
        /// <param name="sendReceiveService">send receive service</param>
        /// <param name="configToBeUpdated">configuration</param>
        /// <param name="converter">signal converter</param>
        /// <param name="rackSettingsFactory">rack settings factory</param>
        public PerformAutoConfigAction(IConfigPageAutoConfig configPage,
            ISendReceiveService sendReceiveService, 
            IConfiguration configToBeUpdated,
            IConverterSignalSettings converter,
            IRackSettingsFactory rackSettingsFactory)
        {
            this._logger = new DriverLogger(this, string.Empty);

            this._sendReceiveService = sendReceiveService;
            this._configToBeUpdated = configToBeUpdated;

            this._configPage = configPage;
        }

        /// <summary>
        /// Executes an action
        /// </summary>
        /// <returns>excution result</returns>
        public bool Execute()
        {
            // Without a page there is nothing to store or query, so the transition is refused.
            if (this._configPage == null)
            {
                return false;
            }

            // Update all general contents settings.
            this._configPage.UpdateGeneralSettings();

            // In simulation mode no instrument is contacted; the stored general settings are the
            // whole result.
            if (this._configToBeUpdated.IsSimulationMode)
            {
                return true;
            }

            // Get an auto configuration info.
            SendReceiveCommand sendReceivercommand = 
                SendReceiveCommand.CreateAutoConfigCommand(this._configPage.GetAutoConfigInfoXML());

            // Send an auto configure information command to the device.
            string responseXML = _sendReceiveService.SendReceive(sendReceivercommand.GetCommandXml());

            // Interprets the response from the instrument.
            AutoConfigResponse autoConfigResponse = new AutoConfigResponse(responseXML);

            // Check success or not.
            if (!autoConfigResponse.IsSuccess())
            {
                // On failure the user is warned and the configuration is left unchanged, and
                // returning false stops the page change.
                System.Windows.Forms.MessageBox.Show(autoConfigResponse.GetErrorMessage(),
                    "Auto Configuration",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);

                return false;
            }

            // Update device configuration
            autoConfigResponse.UpdateConfigData(this._configToBeUpdated);

            return true;
        }
    }
}
