/*
 * Embeds the auto-configuration step for the instrument in one of two modes. In wizard mode it
 * asks UCCreator for an auto-configuration UI for the package key, docks it in a panel, and shows
 * the instruction labels. In non-wizard mode it shows the configured connection type and
 * connection info read-only, with a Change button that opens AutoConfigForm. Initialize must run
 * first, because it stores the collaborators and builds the UI. Validation and XML retrieval defer
 * to the embedded UI only in wizard mode. Simulation mode disables editing and lets validation
 * pass.
 */
using System;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public partial class EmbeddedAutoConfigUI : UserControl
    {
        /// <summary>
        /// The only connection type shown with a localized label; any other type is shown as
        /// stored.
        /// </summary>
        private const string ConnectionType_TCPIP = "TCPIP";
        private string _packageKey = string.Empty;
        private IUCUIAutoConfig _autoConfigUI;
        private bool _isWizard;
        private Calvetix.ChromeleonGCDriver.AbstructInstrument.IConfiguration _configuration;
        private IConverterSignalSettings _converter;
        private IRackSettingsFactory _rackSettingsFatory;
        private ISendReceiveService _sendRecieveService;

        /// <summary>
        /// Set only through SetSimulationMode; when true, ValidateControl skips the embedded UI's
        /// check.
        /// </summary>
        private bool _isSimulationMode;

        public EmbeddedAutoConfigUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The configuration is dereferenced at once, so it must not be null. The other services
        /// are kept only to pass on to AutoConfigForm.
        /// </summary>
        public void Initialize(
            bool isWizard, 
            ISendReceiveService sendRecieveService, 
            IConfiguration configuration,
            IConverterSignalSettings converter,
            IRackSettingsFactory rackSettingsFactory)
        {
            _packageKey = configuration.PackageKey;
            _isWizard = isWizard;
            _sendRecieveService = sendRecieveService;
            _configuration = configuration;
            _converter = converter;
            _rackSettingsFatory = rackSettingsFactory;
            this.UpdateUI();
        }

        private void UpdateUI()
        {
            // Create AutoConfig UI for Wizard
            if (_isWizard)
            {
                UCCreator creator = new UCCreator(_configuration.PackageKey);
                _autoConfigUI = creator.CreateAutoConfigUI() as IUCUIAutoConfig;

                // When creation fails, the rest of UpdateUI is skipped, so visibility and
                // connection text keep their designer values.
                if(_autoConfigUI == null)
                    return;

                UserControl uc = _autoConfigUI as UserControl;
                // A UI that implements the interface but is not a UserControl is still used for
                // validation and XML, just not displayed.
                if (uc != null)
                    _pnlAutoConfigUI.Controls.Add(uc);
            }

            _lbInform_A.Visible = _isWizard;
            _lbInform_B.Visible = _isWizard;
            _pnlAutoConfigUI.Visible = _isWizard;
            
            _btChange.Visible = !_isWizard;
            _pnlConnectionSettings.Visible = !_isWizard;

            _lbConnectionSettings.Text = this.CreateConnectionTypeLabel();
            // The connection info is shown as is; only the connection type is translated.
            _txConnectionSettings.Text = _configuration.ConnectionInfo;
        }

        private string CreateConnectionTypeLabel()
        {
            string label = "";
            string value = _configuration.ConnectionType;

            // For example, "TCPIP" yields the resource string, while any other value, including
            // null, is returned unchanged.
            switch (value)
            {
                case ConnectionType_TCPIP:
                    label = CMConfigurationUI.Properties.Resources.ConnectionType_TCPIP;
                    break;
                default:
                    label = value;
                    break;
            }

            return label;
        }

        private void _btChange_Click(object sender, EventArgs e)
        {
            AutoConfigForm autoConfigForm = new AutoConfigForm(_packageKey, _sendRecieveService, _configuration, _converter, _rackSettingsFatory);
            autoConfigForm.ShowDialog();

            // Runs after the modal dialog closes, whatever its result, so the fields show the
            // configuration's current connection type and info.
            this.UpdateUI();
        }

        public bool ValidateControl()
        {
            // In non-wizard mode, or when no UI was created, there is nothing to check, so the
            // page counts as valid.
            if ( ! _isWizard)
                return true;

            if (_autoConfigUI == null)
                return true;

            if (_isSimulationMode)
                return true;

            return _autoConfigUI.ValidateAutoConfigInfo();
        }

        public string GetAutoConfigInfoXML()
        {
            // Empty string when there is no embedded UI to ask.
            if ( ! _isWizard)
                return string.Empty;

            if (_autoConfigUI == null)
                return string.Empty;

            string configInfoXML;

            _autoConfigUI.GetAutoConfigInfo(out configInfoXML);

            return configInfoXML;
        }

        public void SetSimulationMode(bool isSimulationMode)
        {
            _isSimulationMode = isSimulationMode;
            // Disables both ways of changing the connection while simulating.
            _pnlAutoConfigUI.Enabled = ! _isSimulationMode;
            _btChange.Enabled = !_isSimulationMode;

        }
    }
}
