using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI.Properties;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
     /// The UI control which provide the function of embedded auto config UI.
     /// </summary>
    public partial class EmbeddedAutoConfigUI : UserControl
    {
        /// <summary>
         /// ConnectionType: TCP/IP
         /// </summary>
        private const string ConnectionType_TCPIP = "TCPIP";

        /// <summary>
         /// The provider if need auto config. ; In other words, it means embedded in wizard.
         /// </summary>
        private IUCUIAutoConfig _autoConfigUI;

        /// <summary>
         /// Is wizard, 'True' means the control is embedded in wizard, 'False' means it is not.
         /// </summary>
        private bool _isWizard;

        /// <summary>
         /// The _send recieve service. This is used only in case wizard, otherwise set null.
         /// </summary>
        private ISendReceiveService _sendRecieveService;

        /// <summary>
         /// The instrument configuration.
         /// </summary>
        private IConfiguration _configuration;

        /// <summary>
         /// The key of the package to be used to generate an instrument model.
         /// </summary>
        private string _packageKey = string.Empty;

        /// <summary>
         /// The list of model names to be ignored. This is used only in the case of a wizard.
         /// Otherwise null is set.
         /// </summary>
        private List<string> _ignoreModelNameList;

        /// <summary>
         /// Simulation mode. If app is simulation mode, on the AutoConfig UI can't do any process.
         /// </summary>
        private bool _isSimulationMode;

        /// <summary>
         /// Initializes a new instance of the <see cref="EmbeddedAutoConfigUI"/> class.
         /// </summary>
        public EmbeddedAutoConfigUI()
        {
            InitializeComponent();
        }

        /// <summary>
         /// Generate and initialize a new instance of autoconfig user control Called from owner user control.
         /// </summary>
         /// <param name="isWizard">Whether the control is embedded in Wizard or not.</param>
         /// <param name="sendRecieveService">The send receive service.</param>
         /// <param name="configuration">The instrument configuration, which also holds the package key used when creating autoconfig user control.</param>
         /// <param name="ignoreModelNameList">The list of model names to be ignored.</param>
        public void Initialize( bool isWizard, ISendReceiveService sendRecieveService, IConfiguration configuration, List<string> ignoreModelNameList )
        {
            // Must be called before the control is used. configuration must not be null, since it
            // is read here and throughout UpdateUI.
            _packageKey = configuration.PackageKey;
            _isWizard = isWizard;
            _sendRecieveService = sendRecieveService;
            _configuration = configuration;
            _ignoreModelNameList = ignoreModelNameList;

            UpdateUI();
        }

        /// <summary>
         /// Update the UI State.
         /// </summary>
        private void UpdateUI()
        {
            // The Change button is visible only outside wizard mode, so when UpdateUI runs again
            // after the Change dialog, this branch never adds a second auto-config control.
            if ( _isWizard )
            {
                // Set AutoUI.
                UCCreator ucCreator = new UCCreator( _configuration.PackageKey );
                // If the creator yields nothing that implements IUCUIAutoConfig, the method
                // returns and the labels keep their designer text. ValidateControl then passes and
                // GetAutoConfigInfoXML returns an empty string.
                _autoConfigUI = ucCreator.CreateAutoConfigUI() as IUCUIAutoConfig;
                if ( _autoConfigUI == null )
                {
                    return;
                }

                UserControl ucAutoConfig = _autoConfigUI as UserControl;
                if ( ucAutoConfig != null )
                {
                    _pnlAutoConfigUI.Controls.Add( ucAutoConfig );
                }
            }

            // Inform row1
            _lbInform_A.Text = string.Format( Resources.EmbeddedAutoConfigLabelAFromat, _configuration.DriverName );
            _lbInform_A.Visible = _isWizard;

            // Inform row2
            _lbInform_B.Text = string.Format( Resources.EmbeddedAutoConfigLabelBFromat, _configuration.DriverName );
            _lbInform_B.Visible = _isWizard;

            // In wizard mode the auto-config panel and its labels are shown. Otherwise only the
            // read-only connection settings and the Change button appear.
            _pnlAutoConfigUI.Visible = _isWizard;

            // Display connection settings
            _btChange.Visible = !_isWizard;
            _pnlConnectionSettings.Visible = !_isWizard;
            _lbConnectionSettings.Text = this.CreateConnectionTypeLabel();
            _txConnectionSettings.Text = _configuration.ConnectionInfo;
        }

        /// <summary>
         /// Creates the connection type label.
         /// </summary>
         /// <returns>The connection type for display.</returns>
        private string CreateConnectionTypeLabel()
        {
            var result = "";
            var conType = _configuration.ConnectionType;
            // The comparison is exact and case-sensitive. Only "TCPIP" is mapped to a localized
            // label, and any other type is shown as stored.
            if (conType == ConnectionType_TCPIP )
            {
                result = Resources.ConnectionType_TCPIP;
            }
            else
            {
                result = conType;
            }

            return result;
        }

        #region User Control Events

        /// <summary>
         /// Raises the Click event of the _btChange control to show the AutoConfig UI.
         /// </summary>
         /// <param name="sender">The source of the event.</param>
         /// <param name="e">The instance containing the event data.</param>
        private void _btChange_Click( object sender, EventArgs e )
        {
            AutoConfigForm autoConfigFrom = new AutoConfigForm( _packageKey, _sendRecieveService, _configuration, _ignoreModelNameList );
            // Modal, so the panel is refreshed from _configuration only after the dialog closes.
            autoConfigFrom.ShowDialog();
            this.UpdateUI();
        }
        #endregion

        #region Public Methods

        /// <summary>
         /// Validates the information displayed on the automatically configured UI, if this control is embedded in wizard.
         /// </summary>
         /// <returns><c>true</c> if validation is successful or not embedded in Wizard, otherwise will be <c>false</c>.</returns>
        public bool ValidateControl()
        {
            // Nothing is checked outside the wizard, when no auto-config UI was created, or in
            // simulation mode, where the panel is disabled.
            if ( !_isWizard || _autoConfigUI == null || _isSimulationMode || _isSimulationMode )
            {
                return true;
            }
            else
            {
                return _autoConfigUI.ValidateAutoConfigInfo();
            }
        }

        /// <summary>
        /// Gets the AutoConfig information that is entered in this control, if this control is embedded in wizard.
        /// </summary>
        /// <returns>If this control is embedded in wizard, a string that represents the XML of AutoConfig information, otherwise string.Empty.</returns>
        public string GetAutoConfigInfoXML()
        {
            string xml;
            // Simulation mode does not affect this: in the wizard the embedded UI is still asked
            // for its XML.
            if ( !_isWizard || _autoConfigUI == null )
            {
                return String.Empty;
            }

            _autoConfigUI.GetAutoConfigInfo( out xml );
            return xml;
        }

        /// <summary>
        /// Sets the isSimulationMode.
        /// </summary>
        /// <param name="isSimulationMode">The isSimulationMode.</param>
        public void SetSimulationMode( Boolean isSimulationMode )
        {
            this._isSimulationMode = isSimulationMode;
            // Disables both ways of editing the connection. This may be called at any time after
            // the designer has set up the controls.
            this._pnlAutoConfigUI.Enabled = !this._isSimulationMode;
            _btChange.Enabled = !_isSimulationMode;
        }
        #endregion
    }
}
