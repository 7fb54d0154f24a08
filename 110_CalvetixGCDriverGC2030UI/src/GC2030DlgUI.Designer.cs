using System;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI
{
    public class GC2030DlgUI : Form
    {
        private IGC2030DlgContents _dlgContents;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton _ok;
        private Infragistics.Win.Misc.UltraButton _cancel;
        private Infragistics.Win.Misc.UltraButton _help;
        private System.Windows.Forms.TableLayoutPanel _tablePanel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GC2030DlgUI));
            _ok = new Infragistics.Win.Misc.UltraButton();
            _cancel = new Infragistics.Win.Misc.UltraButton();
            _help = new Infragistics.Win.Misc.UltraButton();
            _tablePanel = new System.Windows.Forms.TableLayoutPanel();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._tablePanel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ok
            // 
            resources.ApplyResources(_ok, "_ok");
            this._ok.Name = "_ok";
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // _cancel
            // 
            resources.ApplyResources(_cancel, "_cancel");
            this._cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancel.Name = "_cancel";
            this._cancel.Click += new System.EventHandler(this._cancel_Click);
            // 
            // _help
            // 
            resources.ApplyResources(_help, "_help");
            this._help.Name = "_help";
            this._help.Click += new System.EventHandler(this._help_Click);
            // 
            // _tablePanel
            // 
            resources.ApplyResources(_tablePanel, "_tablePanel");
            this._tablePanel.Controls.Add(this.ultraPanel1, 0, 1);
            this._tablePanel.Name = "_tablePanel";
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(ultraPanel1, "ultraPanel1");
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._ok);
            this.ultraPanel1.ClientArea.Controls.Add(this._cancel);
            this.ultraPanel1.ClientArea.Controls.Add(this._help);
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // GC2030DlgUI
            // 
            this.AcceptButton = this._ok;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this._cancel;
            this.Controls.Add(this._tablePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GC2030DlgUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GC2030DlgUI_HelpRequested);
            this._tablePanel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public GC2030DlgUI(IGC2030DlgContents Contents)
        {
            InitializeComponent();

            SetDlgContents(Contents);

            this.Text = Contents.DlgTitle;

            // ローカライズ
            _ok.Text = GC2030UIResource.OK;
            _cancel.Text = GC2030UIResource.Cancel;
            _help.Text = GC2030UIResource.Help;
        }

        /// <summary>
        ///  UserControlを保持するためのTableLayoutPanelにUserControlを配置する
        /// </summary>
        private void SetDlgContents(IGC2030DlgContents Contents)
        {
            this._dlgContents = Contents;

            UserControl ucontents = this._dlgContents as UserControl;
            if (ucontents != null)
            {
                this._tablePanel.Controls.Add(ucontents, 0, 0);
            }
        }

        private void _ok_Click(object sender, EventArgs e)
        {
            bool ValidateResult = _dlgContents.ValidateUI();
            if (ValidateResult == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void _cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _help_Click(object sender, EventArgs e)
        {
            _dlgContents.ShowHelp();
        }

        private void GC2030DlgUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            hlpevent.Handled = _dlgContents.ShowHelp();
        }
    }
}
