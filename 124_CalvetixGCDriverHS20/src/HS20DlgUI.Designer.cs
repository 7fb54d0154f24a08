namespace Calvetix.GCDriver.HS20 {
    partial class HS20DlgUI {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HS20DlgUI));
            this._ok = new Infragistics.Win.Misc.UltraButton();
            this._cancel = new Infragistics.Win.Misc.UltraButton();
            this._help = new Infragistics.Win.Misc.UltraButton();
            this._tablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._tablePanel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancel.Name = "_cancel";
            this._cancel.Click += new System.EventHandler(this._cancel_Click);
            // 
            // _help
            // 
            resources.ApplyResources(this._help, "_help");
            this._help.Name = "_help";
            this._help.Click += new System.EventHandler(this._help_Click);
            // 
            // _tablePanel
            // 
            resources.ApplyResources(this._tablePanel, "_tablePanel");
            this._tablePanel.Controls.Add(this.ultraPanel1, 0, 1);
            this._tablePanel.Name = "_tablePanel";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._ok);
            this.ultraPanel1.ClientArea.Controls.Add(this._cancel);
            this.ultraPanel1.ClientArea.Controls.Add(this._help);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // HS20DlgUI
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
            this.Name = "HS20DlgUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HS20DlgUI_HelpRequested);
            this._tablePanel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _ok;
        private Infragistics.Win.Misc.UltraButton _cancel;
        private Infragistics.Win.Misc.UltraButton _help;
        private System.Windows.Forms.TableLayoutPanel _tablePanel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    }
}
