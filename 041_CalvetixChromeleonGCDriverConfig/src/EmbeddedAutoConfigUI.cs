using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public partial class EmbeddedAutoConfigUI : UserControl
    {
        private IUCUIAutoConfig _autoConfigUI;
        private bool _isWizard;
        private IConfiguration _configuration;
        private ISendReceiveService _sendRecieveService;
        private bool _isSimulationMode;

        private string _packageKey = string.Empty;


        public EmbeddedAutoConfigUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The configurations are set.
        /// </summary>
        /// <param name="isWizard">true if the configuration is carried out in the wizard. Otherwise, false.</param>
        /// <param name="sendRecieveService">The interface of the communication with the instrument simulator.</param>
        /// <param name="configuration">The configuration of AutoConfig.</param>
        public void Initialize(
            bool isWizard,
            ISendReceiveService sendRecieveService,
            IConfiguration configuration)
        {
            // A null configuration throws here, before any field is assigned.
            this._packageKey = configuration.PackageKey;

            this._isWizard = isWizard;
            this._sendRecieveService = sendRecieveService;
            this._configuration = configuration;
            this.UpdateUI();
        }

        /// <summary>
        /// The UI is updated.
        /// </summary>
        private void UpdateUI()
        {
            // Every call builds a new auto-config control and overwrites _autoConfigUI. If
            // creation yields nothing that implements IUCUIAutoConfig, visibility and connection
            // text stay as they were.
            UCCreator creator = new UCCreator(this._configuration.PackageKey);
            this._autoConfigUI = creator.CreateAutoConfigUI() as IUCUIAutoConfig;
            if (this._autoConfigUI == null)
            {
                return;
            }

            // Only a UserControl can be hosted in the panel. Other implementations still serve
            // validation, XML and resources without being shown.
            UserControl uc = this._autoConfigUI as UserControl;
            if (uc != null)
            {
                this._pnlAutoConfigUI.Controls.Add(uc);
            }

            // In the wizard the embedded control is shown. Otherwise the read-only connection text
            // and the Change button are shown instead.
            this._pnlAutoConfigUI.Visible = this._isWizard;
            this._btChange.Visible = !this._isWizard;
            this._pnlConnectionSettings.Visible = !this._isWizard;

            this._lbConnectionSettings.Text = this._configuration.GetConnectionInfoDisplayItemName();
            this._txConnectionSettings.Text = this._configuration.ConnectionInfo;
        }

        /// <summary>
        /// An event handler when the _btChange is clicked.
        /// </summary>
        private void _btChange_Click(object sender, EventArgs e)
        {
            AutoConfigForm dialog = new AutoConfigForm(
                this._autoConfigUI,
                this._sendRecieveService,
                this._configuration);
            // ShowDialog blocks until the form closes. The UI is then refreshed whatever the
            // dialog result was.
            dialog.ShowDialog();

            this.UpdateUI();
        }

        /// <summary>
        /// The configuration is validated.
        /// </summary>
        /// <returns>False if the configuration is not valid. True if the configuration is valid.</returns>
        public bool ValidateControl()
        {
            // Validation passes without asking the control outside the wizard, when no control was
            // created, or in simulation mode.
            if (this._isWizard == false ||
                this._autoConfigUI == null ||
                this._isSimulationMode != false ||
                this._isSimulationMode != false)
            {
                return true;
            }

            return this._autoConfigUI.ValidateAutoConfigInfo();
        }

        /// <summary>
        /// Returns Auto-Config information.
        /// </summary>
        /// <returns>Auto-Config information.</returns>
        public string GetAutoConfigInfoXML()
        {
            // Outside the wizard or without a control, an empty string stands for no auto-config
            // information.
            if (this._isWizard == false ||
                this._autoConfigUI == null)
            {
                return string.Empty;
            }

            string autoConfigInfo;
            this._autoConfigUI.GetAutoConfigInfo(out autoConfigInfo);
            return autoConfigInfo;
        }

        /// <summary>
        /// The simulation mode is set.
        /// </summary>
        public void SetSimulationMode(bool isSimulationMode)
        {
            this._isSimulationMode = isSimulationMode;
            // Simulation mode blocks editing but leaves the displayed values untouched.
            this._pnlAutoConfigUI.Enabled = !this._isSimulationMode;
            this._btChange.Enabled = !this._isSimulationMode;
        }

        /// <summary>
        /// IUCResources is acquired.
        /// </summary>
        /// <param name="identification">An identifier for IUCResources.</param>
        /// <returns>IUCResources.</returns>
        public IUCResources GetResources(string identification)
        {
            // Returns null when there is no control or it does not provide resources.
            IUCResourcesProvider provider = this._autoConfigUI as IUCResourcesProvider;
            if (provider == null)
            {
                return null;
            }

            IUCResources resource;
            provider.GetResourceInterface(identification, out resource);
            return resource;
        }
    }
}
