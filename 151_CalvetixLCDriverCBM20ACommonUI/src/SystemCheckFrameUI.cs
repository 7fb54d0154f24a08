using System;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// Class of main frame at the time of system check setting function
    /// </summary>
    public partial class SystemCheckFrameUI : Form
    {
        #region [Define]

        // Module name
        private string _moduleName = "";
        // SystemCheck Base UI
        private SystemCheckBaseUI _systemCheckUI = null;

        #endregion

        #region [Public Method]

        /// <summary>
        /// Display form method at the time of system check setting function
        /// </summary>
        /// <param name="systemCheckUI">SystemCheck Base User Control</param>
        /// <param name="moduleName">Module name</param>
        /// <param name="isReadOnly">Determine whether read only mode</param>
        /// <returns>Display result</returns>
        public static DialogResult ShowSystemCheckUI(SystemCheckBaseUI systemCheckUI, string moduleName, bool isReadOnly)
        {
            // If detect controls of null, return
            if (systemCheckUI == null)
            {
                // A null control returns Cancel without building a form, so the caller cannot tell
                // it apart from the user cancelling.
                return DialogResult.Cancel;
            }
            // The control must be set before SetReadOnlyMode, because that method calls into the
            // hosted control and would throw if the control were still null.
            SystemCheckFrameUI form = new SystemCheckFrameUI();
            // Set control
            form.SystemCheckUI = systemCheckUI;
            // Set read only mode
            form.SetReadOnlyMode(isReadOnly);
            // Set module name
            form.ModuleName = moduleName;
            // Show forms in modal mode
            return form.ShowDialog();
        }

        #endregion

        #region [Property]

        //# Module name of System check setting
        public string ModuleName
        {
            // This property can only be set. The title is rebuilt from the resource format string
            // each time it is assigned.
            set
            {
                _moduleName = value;
                this.Text = String.Format(Properties.Resources.SystemCheckSettingsTitle, _moduleName);

            }
        }

        //# System check display base UI
        public SystemCheckBaseUI SystemCheckUI
        {
            // This property can only be set. Assigning a control swaps it into the panel, so the
            // panel hosts at most one settings control at a time.
            set
            {
                _systemCheckUI = value;
                if( value != null )
                {
                    // Replace the displayed control
                    _ultraPanelUI.ClientArea.Controls.Clear();
                    _ultraPanelUI.ClientArea.Controls.Add(_systemCheckUI);
                }
            }
        }

        #endregion

        #region [Contractor]

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemCheckFrameUI()
        {
            // The designer makes the Cancel button the form's CancelButton, so Esc closes the
            // dialog with Cancel, the same as a click.
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Push Initialize button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Parameter</param>
        private void _ultraButtonInitialize_Click(object sender, EventArgs e)
        {
            // Initialization of data
            _systemCheckUI.InitializeData();
        }

        /// <summary>
        /// Push OK button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Parameter</param>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // If validation fails, return
            if (!_systemCheckUI.ValidateData()) return;

            // Update Data
            _systemCheckUI.UpdateValue();
            // Set Display result
            this.DialogResult = DialogResult.OK;
            // Close a form
            this.Close();
        }

        /// <summary>
        /// Push Cancel button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Parameter</param>
        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // Set Display result
            this.DialogResult = DialogResult.Cancel;
            // Close a form
            this.Close();
        }

        /// <summary>
        /// Push help button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event</param>
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            // Display help
            _systemCheckUI.ShowHelp(this);
        }

        /// <summary>
        /// F1 Key Event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="hlpevent">Event</param>
        private void SystemCheckFrameUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Display help
            hlpevent.Handled = _systemCheckUI.ShowHelp(this);
        }

        #endregion

        #region [Public Method]

        /// <summary>
        /// Readonly mode setting
        /// </summary>
        /// <param name="isReadOnly">Determine read-only</param>
        public virtual void SetReadOnlyMode(bool isReadOnly)
        {
            // In read-only mode, Initialize is disabled because it would reset values. The hosted
            // control locks its own fields.
            _ultraButtonInitialize.Enabled = !(isReadOnly);
            _systemCheckUI.SetReadOnlyMode(isReadOnly);
        }

        #endregion

        /// <summary>
        /// This runs once before the first display, after ShowSystemCheckUI has set the hosted
        /// control, read-only mode and title.
        /// </summary>
        private void SystemCheckFrameUI_Load(object sender, EventArgs e)
        {
            // Change style
            AppStyleProcedure.SetStyle(this);
        }
    }
}
