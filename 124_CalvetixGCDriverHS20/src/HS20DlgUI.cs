/*
 * Places a content control supplied through IHS20DlgContents in a fixed-size dialog, sets the
 * title and the button captions, and turns the OK, Cancel and Help actions into dialog results or
 * help calls. The constructor must call InitializeComponent before SetDlgContents, because the
 * table panel that receives the content is created there. OK closes the dialog only after the
 * child controls pass validation. The Help button and F1 both forward to the same contents object.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20 {
    public partial class HS20DlgUI : Form {

        #region Member variables.

        /// <summary>
        /// Assigned once, by SetDlgContents; both help handlers call through it.
        /// </summary>
        private IHS20DlgContents    _dlgContents;

        #endregion // Member variables.

        public HS20DlgUI( IHS20DlgContents Contents ) {
            InitializeComponent();
            this.SetDlgContents( Contents );
            this.Text = Contents.DlgTitle;
            this._ok.Text       = HS20UIResource.OK;
            this._cancel.Text   = HS20UIResource.Cancel;
            this._help.Text     = HS20UIResource.Help;
        }

        ///------------------------------------------------------------------
        /// <summary>
        /// ユーザコントロールのセットUpを行います.
        /// </summary>
        ///------------------------------------------------------------------
        private void SetDlgContents( IHS20DlgContents Contents ) {
            _dlgContents = Contents;

            // Only a contents object that is also a UserControl gets shown, in cell (0,0) above
            // the button panel at (0,1); otherwise the dialog shows just the buttons, but help
            // still goes to the object.
            System.Windows.Forms.Control contents = _dlgContents as System.Windows.Forms.UserControl;
            if( contents != null ) {
                this._tablePanel.Controls.Add( (Control)contents, 0, 0 ) ;
            }
        }

        ///------------------------------------------------------------------
        /// <summary>
        /// OKボタンを押下します.
        /// </summary>
        ///------------------------------------------------------------------
        private void _ok_Click(object sender, System.EventArgs e) {
            bool isValid = false;
            
            // ValidateChildren raises Validating on the child controls and returns false if any of
            // them cancels, so the dialog stays open with the user's input intact.
            isValid = this.ValidateChildren();

            if( isValid ) {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        ///------------------------------------------------------------------
        /// <summary>
        /// Cancelボタンを押下します.
        /// </summary>
        ///------------------------------------------------------------------
        private void _cancel_Click(object sender, System.EventArgs e) {
            // Escape reaches this handler too, because _cancel is the form's CancelButton.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        ///------------------------------------------------------------------
        /// <summary>
        /// Helpボタンを押下します.
        /// </summary>
        ///------------------------------------------------------------------
        private void _help_Click(object sender, System.EventArgs e) {
            _dlgContents.ShowHelp();
        }

        ///------------------------------------------------------------------
        /// <summary>
        /// キー押下(F1)でヘルプを表示します.
        /// </summary>
        ///------------------------------------------------------------------
        private void HS20DlgUI_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Handled takes ShowHelp's result, so a false return leaves the request unhandled.
            hlpevent.Handled = _dlgContents.ShowHelp();
        }
    }
}
