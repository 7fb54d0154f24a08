namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    partial class SystemCheckFrameUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckFrameUI));
            this._ultraPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonInitialize = new Infragistics.Win.Misc.UltraButton();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelButtons.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelButtons
            // 
            resources.ApplyResources(this._ultraPanelButtons, "_ultraPanelButtons");
            this._ultraPanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelButtons.Name = "_ultraPanelButtons";
            // 
            // ultraButtonHelp
            // 
            resources.ApplyResources(this.ultraButtonHelp, "ultraButtonHelp");
            this.ultraButtonHelp.Name = "ultraButtonHelp";
            this.ultraButtonHelp.Click += new System.EventHandler(this.ultraButtonHelp_Click);
            // 
            // _ultraButtonCancel
            // 
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            this._ultraButtonCancel.Click += new System.EventHandler(this._ultraButtonCancel_Click);
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonInitialize
            // 
            resources.ApplyResources(this._ultraButtonInitialize, "_ultraButtonInitialize");
            this._ultraButtonInitialize.Name = "_ultraButtonInitialize";
            this._ultraButtonInitialize.Click += new System.EventHandler(this._ultraButtonInitialize_Click);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelButtons, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._tableLayoutPanel);
            this.ultraPanel1.MinimumSize = new System.Drawing.Size(334, 25);
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // SystemCheckFrameUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ultraButtonCancel;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._ultraButtonInitialize);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this.ultraButtonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SystemCheckFrameUI";
            this.Load += new System.EventHandler(this.SystemCheckFrameUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemCheckFrameUI_HelpRequested);
            this._ultraPanelButtons.ResumeLayout(false);
            this._ultraPanelButtons.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        protected Infragistics.Win.Misc.UltraButton ultraButtonHelp;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        protected Infragistics.Win.Misc.UltraButton _ultraButtonInitialize;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelButtons;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    }
}
