/*
 * Shows a caller-supplied UserControl inside a fixed dialog frame with OK, Cancel and Help
 * buttons. SetControl replaces whatever the panel holds. When OK is clicked, the first hosted
 * control that implements IValdiateSettings decides whether the dialog may close, and a failed
 * check keeps it open. Help opens the offline auto-configuration help topic.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// AutoConfigurationFrameUI の概要の説明です。
    /// </summary>
    public class VirtualAutoConfigurationFrameUI : Form
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public VirtualAutoConfigurationFrameUI()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// 引数の UserControl のインスタンスを表示用パネルに設定します。
        /// </summary>
        /// <param name="control">UserControl のインスタンス</param>
        public void SetControl( UserControl control )
        {
            // Clearing first means a null argument just empties the panel. The previous control is
            // removed but not disposed here.
            _ultraPanel.ClientArea.Controls.Clear();
            if ( control == null )
            {
                return;
            }
            _ultraPanel.ClientArea.Controls.Add( control );
            // Fill docking makes the control follow the panel's client area size.
            control.Dock = DockStyle.Fill;
        }
        #endregion

        #region ボタンイベント

        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            foreach ( var control in _ultraPanel.ClientArea.Controls )
            {
                var validateControl = control as IValdiateSettings;
                if ( validateControl != null )
                {
                    // Only the first validating control is checked, and its result settles the
                    // dialog, so any later controls are skipped. The OK button's DialogResult is
                    // OK, so setting None here stops the automatic close.
                    if ( validateControl.ValidateSettings() == false )
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    this.DialogResult = DialogResult.OK;
                    return;
                }
            }
            // With no validating control hosted, OK closes the dialog without any checks.
            this.DialogResult = DialogResult.OK;
        }

        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            CommonUI.UIHelpProcedure.ShowHelp( this, CommonUI.UIHelpProcedure.EnumHelpID.RC_Config_General_AutoConfiguration_Offline );
        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( VirtualAutoConfigurationFrameUI ) );
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // _ultraPanel
            //
            resources.ApplyResources( this._ultraPanel, "_ultraPanel" );
            this._ultraPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._ultraPanel.Name = "_ultraPanel";
            //
            // _ultraButtonOK
            //
            resources.ApplyResources( this._ultraButtonOK, "_ultraButtonOK" );
            this._ultraButtonOK.DialogResult = DialogResult.OK;
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new EventHandler( this._ultraButtonOK_Click );
            //
            // _ultraButtonHelp
            //
            resources.ApplyResources( this._ultraButtonHelp, "_ultraButtonHelp" );
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            this._ultraButtonHelp.Click += new EventHandler( this._ultraButtonHelp_Click );
            //
            // _ultraButtonCancel
            //
            resources.ApplyResources( this._ultraButtonCancel, "_ultraButtonCancel" );
            this._ultraButtonCancel.DialogResult = DialogResult.Cancel;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            //
            // VirtualAutoConfigurationFrameUI
            //
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources( this, "$this" );
            this.ControlBox = false;
            this.Controls.Add( this._ultraButtonCancel );
            this.Controls.Add( this._ultraButtonHelp );
            this.Controls.Add( this._ultraButtonOK );
            this.Controls.Add( this._ultraPanel );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "VirtualAutoConfigurationFrameUI";
            this._ultraPanel.ResumeLayout( false );
            this._ultraPanel.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
