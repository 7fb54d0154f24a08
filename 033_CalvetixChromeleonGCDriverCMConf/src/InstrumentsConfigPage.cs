/*
 * Wraps an IInstrumentsControlUI as a configuration page. The constructor hands the configuration
 * to the control UI. InitializeUCConfigUI docks that UI into the panel, and UpdateInternalValue
 * tells it to write its values back. Skip starts as the inverse of the wizard flag.
 * InitializeUCConfigUI later recomputes Skip from the configuration's simulation mode.
 */
using System.Windows.Forms;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public partial class InstrumentsConfigPage : UserControl, IConfigPageUC, IConfigPage
    {
        Calvetix.ChromeleonGCDriver.AbstructInstrument.IConfiguration _configuration;
        IInstrumentsControlUI _contorlUI;
        bool _skip;

        public InstrumentsConfigPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skip is set before Initialize, so a page built outside the wizard starts out skipped.
        /// </summary>
        public InstrumentsConfigPage(Calvetix.ChromeleonGCDriver.AbstructInstrument.IConfiguration configuration, IInstrumentsControlUI controlUI, bool isWizard)
        {
            InitializeComponent();

            _configuration = configuration;
            _contorlUI = controlUI;
            _skip = !isWizard;

            this.Initialize();
        }

        private void Initialize()
        {
            // A page built without a control UI skips initialization.
            if (_contorlUI == null)
                return;

            _contorlUI.Initialize(
                _configuration
                );
        }

        #region IConfigPageUC

        public void InitializeUCConfigUI()
        {
            // Replaces the constructor's value, so once this runs the page is skipped unless the
            // configuration is in simulation mode.
            _skip = !_configuration.IsSimulationMode;

            // Clearing first means repeated calls leave only one copy of the control in the panel.
            _ultraPanel.ClientArea.Controls.Clear();
            Control uc = _contorlUI as Control;
            uc.Dock = DockStyle.Fill;
            _ultraPanel.ClientArea.Controls.Add(uc);
        }

        public void UpdateInternalValue()
        {
            // Pushes the control UI's current values into the shared configuration.
            _contorlUI.UpdateConfiguration();
        }

        public string Caption
        {
            get
            {
                return CMConfigurationUI.Properties.Resources.CaptionInstrumentsPage;
            }
        }

        public bool Skip
        {
            get { return _skip; }
            set { _skip = value; }
        }

        public bool ValidatePage()
        {
            // No page-level checks; any input is accepted.
            return true;
        }
        #endregion
    }
}
