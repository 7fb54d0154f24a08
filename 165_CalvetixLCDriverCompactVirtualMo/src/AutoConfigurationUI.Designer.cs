namespace Calvetix.LCDriver.CompactVirtualMode
{
    partial class AutoConfigurationUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel_Scroll = new Infragistics.Win.Misc.UltraPanel();
            this.lcModulesSettingsView = new Calvetix.LCDriver.CompactVirtualMode.LCModulesSettingsView();
            this.pdaDetectorSettingsView = new Calvetix.LCDriver.CompactVirtualMode.PDADetectorSettingsView();
            this.systemControllerSettingsView = new Calvetix.LCDriver.CompactVirtualMode.SystemControllerSettingsView();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel_Scroll.ClientArea.SuspendLayout();
            this.ultraPanel_Scroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanel1.AutoScroll = true;
            this.ultraPanel1.AutoSize = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lcModulesSettingsView);
            this.ultraPanel1.ClientArea.Controls.Add(this.pdaDetectorSettingsView);
            this.ultraPanel1.ClientArea.Controls.Add(this.systemControllerSettingsView);
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(290, 197);
            this.ultraPanel1.TabIndex = 3;
            // 
            // ultraPanel_Scroll
            // 
            this.ultraPanel_Scroll.AutoScroll = true;
            // 
            // ultraPanel_Scroll.ClientArea
            // 
            this.ultraPanel_Scroll.ClientArea.Controls.Add(this.ultraPanel1);
            this.ultraPanel_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel_Scroll.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel_Scroll.Name = "ultraPanel_Scroll";
            this.ultraPanel_Scroll.Size = new System.Drawing.Size(290, 197);
            this.ultraPanel_Scroll.TabIndex = 3;
            // 
            // lcModulesSettingsView
            // 
            this.lcModulesSettingsView.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcModulesSettingsView.Location = new System.Drawing.Point(0, 100);
            this.lcModulesSettingsView.Name = "lcModulesSettingsView";
            this.lcModulesSettingsView.Size = new System.Drawing.Size(290, 97);
            this.lcModulesSettingsView.TabIndex = 2;
            // 
            // pdaDetectorSettingsView
            // 
            this.pdaDetectorSettingsView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pdaDetectorSettingsView.Location = new System.Drawing.Point(0, 50);
            this.pdaDetectorSettingsView.Name = "pdaDetectorSettingsView";
            this.pdaDetectorSettingsView.Size = new System.Drawing.Size(290, 50);
            this.pdaDetectorSettingsView.TabIndex = 1;
            // 
            // systemControllerSettingsView
            // 
            this.systemControllerSettingsView.Dock = System.Windows.Forms.DockStyle.Top;
            this.systemControllerSettingsView.Location = new System.Drawing.Point(0, 0);
            this.systemControllerSettingsView.Name = "systemControllerSettingsView";
            this.systemControllerSettingsView.Size = new System.Drawing.Size(290, 50);
            this.systemControllerSettingsView.TabIndex = 0;
            // 
            // AutoConfigurationUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel_Scroll);
            this.Name = "AutoConfigurationUI";
            this.Size = new System.Drawing.Size(290, 197);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            this.ultraPanel_Scroll.ClientArea.ResumeLayout(false);
            this.ultraPanel_Scroll.ClientArea.PerformLayout();
            this.ultraPanel_Scroll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private SystemControllerSettingsView systemControllerSettingsView;
        private PDADetectorSettingsView pdaDetectorSettingsView;
        private LCModulesSettingsView lcModulesSettingsView;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel_Scroll;
    }
}
