/*
 * Hosts the shared needle stroke editor in a scrolling panel as a fixed-size modal dialog. OK
 * closes the dialog only after the editor's ValidateData succeeds; it then records the editor's
 * dirty state and calls GetNeedleStrokeData. Callers read IsDirty and NeedleStrokeCommonUI after
 * it closes.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class NeedleStrokeUI : Form
    {
        /// <summary>
        /// Stays false unless OK passes validation.
        /// </summary>
        private bool _isDirty;

        public NeedleStrokeCommonUI NeedleStrokeCommonUI { get { return this._needleStroke; } }
        public bool IsDirty { get { return this._isDirty; } }

        public NeedleStrokeUI()
        {
            InitializeComponent();
        }

        internal void SetReadOnlyMode( bool isReadOnly )
        {
            this._needleStroke.SetReadOnlyMode( isReadOnly );
        }

        private bool ShowHelp( Control parent )
        {
            return UIHelpProcedure.ShowHelp( parent, UIHelpProcedure.EnumHelpID.RC_Config_Modules_Autosampler_NeedleStroke );
        }

        private void _ultraButtonOK_Click( object sender, EventArgs e )
        {
            // On failure DialogResult is left unset, so the dialog stays open.
            bool isTrue = this._needleStroke.ValidateData();
            if ( isTrue == true )
            {
                // Read before GetNeedleStrokeData runs.
                this._isDirty = this._needleStroke.IsDirty();
                this._needleStroke.GetNeedleStrokeData();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void _ultraButtonHelp_Click( object sender, EventArgs e )
        {
            this.ShowHelp( this );
        }

        private void NeedleStrokeUI_Load( object sender, EventArgs e )
        {
            this._needleStroke.UpdateUI();
            this._needleStroke.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private void NeedleStrokeUI_HelpRequested( object sender, HelpEventArgs hlpevent )
        {
            Control c = sender as Control;
            // Handled follows whether help was shown, so unhandled requests fall through.
            hlpevent.Handled = this.ShowHelp( c );
        }
    }
}
