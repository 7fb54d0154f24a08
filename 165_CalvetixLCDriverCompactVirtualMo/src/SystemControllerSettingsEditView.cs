using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CompactVirtualMode.Properties;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// SystemControllerSettingsEditViewControl of UI logic.
    /// </summary>
    internal partial class SystemControllerSettingsEditView : Form
    {
        #region # Fields

        /// <summary> View model </summary>
        private SystemControllerSettingsEditViewModel _viewModel;

        #endregion


        #region # Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SystemControllerSettingsEditView()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">view model</param>
        public SystemControllerSettingsEditView(SystemControllerSettingsEditViewModel viewModel)
        {
            this.InitializeComponent();
            Calvetix.LCDriver.LCBaseUI.AppStyleProcedure.SetStyle(this);

            //Screen changes depending on whether there is an AD board or not.
            //The following does updates, which will reflect changes of private property while screen opens.
            this.ultraPanelADBoard.DataBindings.Add( new Binding("Visible", this.systemControllerSettingsEditViewModelBindingSource
                                                                     , "ADBoardVisible"
                                                                     , true));
            // The parameterless constructor passes null. The form then keeps only the AD panel
            // binding, with no data source, no combo lists and no _viewModel.
            if (viewModel == null) { return; }
            this._viewModel = viewModel;

            //Set binding source.
            this.systemControllerSettingsEditViewModelBindingSource.DataSource = this._viewModel;
            //Model ID.
            this.ultraComboEditorModel.DataSource    = this._viewModel.ModelTypes;
            // The Model combo shows each entry's Text, and its bound Value, which is ModelID,
            // takes the entry's ID.
            this.ultraComboEditorModel.DisplayMember = "Text";
            this.ultraComboEditorModel.ValueMember   = "ID";
            //ROM version.
            // The ROM combo opens on the stored version, which its binding to ROMVersion selects.
            this.ultraComboEditorRomVersion.DataSource   = this._viewModel.ROMVerisions;

            this._viewModel = viewModel;
        }
        #endregion


        #region ◆Control events

        /// <summary>
        /// Event to click OK button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // With no change that needs confirming, settings are applied at once and no message
            // box is shown.
            if (this._viewModel.ConfirmRequired() == false)
            {
                //If there is no setting change, parameters are applied.
                this._viewModel.EditCompleted();

                //ダイアログを閉じる
                this.DialogResult = DialogResult.OK;
                // DialogResult is set before Close so the caller of ShowDialog reads OK.
                this.Close();
                return;
            }

            // Any answer other than OK leaves the dialog open with the edits kept and nothing
            // applied.
            if (MessageBox.Show(Resources.InitializeOfflineSettingsMessage,
                                Resources.MessageBox_Confirm,
                                MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }

            //If there is parameter setting change, parameters are applied.
            this._viewModel.EditCompleted();

            //Close the dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Event to click Cancel button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes without EditCompleted, so the view model is not applied. The designer also
            // gives this button DialogResult.Cancel, and the caller reads that.
            this.Close();
        }
        #endregion

    }
}
