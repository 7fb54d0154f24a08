using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CompactVirtualMode.Properties;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// SystemControllerSettingsViewControl .
    /// </summary>
    internal partial class SystemControllerSettingsView : UserControl
    {
        #region # Fields

        /// <summary> View model </summary>
        private SystemControllerSettingsViewModel _viewModel;

        #endregion

        #region # Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemControllerSettingsView()
        {
            this.InitializeComponent();
            Calvetix.LCDriver.LCBaseUI.AppStyleProcedure.SetStyle(this);

            //Create View model beforehand.
            //Due to exception while setting binding source at the control, set initial value to each property using dummy view model.
            this.systemControllerSettingsViewModelBindingSource.DataSource = new SystemControllerSettingsViewModel(null);
        }
        #endregion
        /// <summary>
        /// Call this before the panel can be clicked. The dummy view model bound in the constructor
        /// is never stored in _viewModel.
        /// </summary>
        public void SetViewModel(SystemControllerSettingsViewModel viewModel)
        {
            this._viewModel = viewModel;
            this.systemControllerSettingsViewModelBindingSource.DataSource = viewModel;
        }

        #region *** Control events *******************************

        /// <summary>
        /// Event for left-click to open the SystemControllerSettingsEditView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemControllerSettingsView_Click(object sender, EventArgs e)
        {
            // The whole panel and both labels share this handler, so a click anywhere opens the
            // editor.
            this._viewModel.EditSetting(this);
        }

        /// <summary>
        /// Event for mouse entering in the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            // The labels share these handlers, so hovering over a label highlights the panel too.
            this.BackColor = Color.FromArgb(0xE2, 0xE2, 0xE2);
        }

        /// <summary>
        /// Event for mouse leaving out of the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Restores white, which this handler treats as the panel's normal background.
            this.BackColor = Color.White;
        }
        #endregion
    }
}   // namespace Calvetix.LCDriver.CompactVirtualMode
