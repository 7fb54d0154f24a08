namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    partial class GCGeneralConfigPage
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._chkDemoMode = new System.Windows.Forms.CheckBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._lbDeviceName = new System.Windows.Forms.Label();
            this._txDevcieName = new System.Windows.Forms.TextBox();
            this._pnlDeviceName = new System.Windows.Forms.Panel();
            this._embeddedAutoConfigUI = new Calvetix.ChromeleonGCDriver.ConfigUI.EmbeddedAutoConfigUI();
            this._flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._pnlDeviceName.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._flowLayoutPanel.AutoScroll = true;
            this._flowLayoutPanel.AutoSize = true;
            this._flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flowLayoutPanel.Controls.Add(this._pnlDeviceName);
            this._flowLayoutPanel.Controls.Add(this._embeddedAutoConfigUI);
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanel.Location = new System.Drawing.Point(6, 6);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(431, 76);
            this._flowLayoutPanel.TabIndex = 0;
            this._flowLayoutPanel.WrapContents = false;
            // 
            // _chkDemoMode
            // 
            this._chkDemoMode.AutoSize = true;
            this._chkDemoMode.Location = new System.Drawing.Point(5, 5);
            this._chkDemoMode.Name = "_chkDemoMode";
            this._chkDemoMode.Size = new System.Drawing.Size(84, 16);
            this._chkDemoMode.TabIndex = 0;
            this._chkDemoMode.Text = "Demo mode";
            this._chkDemoMode.UseVisualStyleBackColor = true;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _lbDeviceName
            // 
            this._lbDeviceName.AutoSize = true;
            this._lbDeviceName.Location = new System.Drawing.Point(3, 6);
            this._lbDeviceName.Name = "_lbDeviceName";
            this._lbDeviceName.Size = new System.Drawing.Size(73, 12);
            this._lbDeviceName.TabIndex = 0;
            this._lbDeviceName.Text = "Device name:";
            // 
            // _txDevcieName
            // 
            this._txDevcieName.Location = new System.Drawing.Point(82, 3);
            this._txDevcieName.Name = "_txDevcieName";
            this._txDevcieName.Size = new System.Drawing.Size(220, 19);
            this._txDevcieName.TabIndex = 1;
            // 
            // _pnlDeviceName
            // 
            this._pnlDeviceName.Controls.Add(this._txDevcieName);
            this._pnlDeviceName.Controls.Add(this._lbDeviceName);
            this._pnlDeviceName.Location = new System.Drawing.Point(3, 3);
            this._pnlDeviceName.Name = "_pnlDeviceName";
            this._pnlDeviceName.Size = new System.Drawing.Size(425, 26);
            this._pnlDeviceName.TabIndex = 0;
            // 
            // _embeddedAutoConfigUI
            // 
            this._embeddedAutoConfigUI.AutoSize = true;
            this._embeddedAutoConfigUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._embeddedAutoConfigUI.Location = new System.Drawing.Point(3, 35);
            this._embeddedAutoConfigUI.Name = "_embeddedAutoConfigUI";
            this._embeddedAutoConfigUI.Size = new System.Drawing.Size(331, 38);
            this._embeddedAutoConfigUI.TabIndex = 1;
            // 
            // GCGeneralConfigPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "GCGeneralConfigPage";
            this.Size = new System.Drawing.Size(441, 86);
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._pnlDeviceName.ResumeLayout(false);
            this._pnlDeviceName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private System.Windows.Forms.CheckBox _chkDemoMode;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.Panel _pnlDeviceName;
        private System.Windows.Forms.TextBox _txDevcieName;
        private System.Windows.Forms.Label _lbDeviceName;
        private Calvetix.ChromeleonGCDriver.ConfigUI.EmbeddedAutoConfigUI _embeddedAutoConfigUI;
    }
}
