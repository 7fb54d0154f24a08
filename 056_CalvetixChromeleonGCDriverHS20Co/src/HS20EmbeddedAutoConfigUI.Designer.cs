namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    partial class HS20EmbeddedAutoConfigUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._lbInform_A = new System.Windows.Forms.Label();
            this._lbInform_B = new System.Windows.Forms.Label();
            this._btChange = new System.Windows.Forms.Button();
            this._pnlAutoConfigUI = new System.Windows.Forms.Panel();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._pnlConnectionSettings = new System.Windows.Forms.Panel();
            this._txConnectionSettings = new System.Windows.Forms.TextBox();
            this._lbConnectionSettings = new System.Windows.Forms.Label();
            this._flowLayoutPanel.SuspendLayout();
            this._pnlConnectionSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbInform_A
            // 
            this._lbInform_A.AutoSize = true;
            this._lbInform_A.Location = new System.Drawing.Point(4, 3);
            this._lbInform_A.Margin = new System.Windows.Forms.Padding(3);
            this._lbInform_A.Name = "_lbInform_A";
            this._lbInform_A.Size = new System.Drawing.Size(302, 12);
            this._lbInform_A.TabIndex = 2;
            this._lbInform_A.Text = "Please specify the HS-20 Headspace Sampler to be used.";
            // 
            // _lbInform_B
            // 
            this._lbInform_B.Location = new System.Drawing.Point(4, 227);
            this._lbInform_B.Margin = new System.Windows.Forms.Padding(3);
            this._lbInform_B.Name = "_lbInform_B";
            this._lbInform_B.Size = new System.Drawing.Size(322, 30);
            this._lbInform_B.TabIndex = 4;
            this._lbInform_B.Text = "When you click Next, the HS-20 Headspace Sampler will be queried for the installed" +
                " components. Please be patient.";
            // 
            // _btChange
            // 
            this._btChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btChange.Location = new System.Drawing.Point(225, 3);
            this._btChange.Name = "_btChange";
            this._btChange.Size = new System.Drawing.Size(71, 23);
            this._btChange.TabIndex = 2;
            this._btChange.Text = "Change...";
            this._btChange.UseVisualStyleBackColor = true;
            this._btChange.Click += new System.EventHandler(this._btChange_Click);
            // 
            // _pnlAutoConfigUI
            // 
            this._pnlAutoConfigUI.AutoSize = true;
            this._pnlAutoConfigUI.Location = new System.Drawing.Point(209, 3);
            this._pnlAutoConfigUI.MinimumSize = new System.Drawing.Size(10, 25);
            this._pnlAutoConfigUI.Name = "_pnlAutoConfigUI";
            this._pnlAutoConfigUI.Size = new System.Drawing.Size(10, 25);
            this._pnlAutoConfigUI.TabIndex = 3;
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.AutoSize = true;
            this._flowLayoutPanel.Controls.Add(this._pnlConnectionSettings);
            this._flowLayoutPanel.Controls.Add(this._pnlAutoConfigUI);
            this._flowLayoutPanel.Controls.Add(this._btChange);
            this._flowLayoutPanel.Location = new System.Drawing.Point(6, 21);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(325, 35);
            this._flowLayoutPanel.TabIndex = 5;
            // 
            // _pnlConnectionSettings
            // 
            this._pnlConnectionSettings.AutoSize = true;
            this._pnlConnectionSettings.Controls.Add(this._txConnectionSettings);
            this._pnlConnectionSettings.Controls.Add(this._lbConnectionSettings);
            this._pnlConnectionSettings.Location = new System.Drawing.Point(3, 3);
            this._pnlConnectionSettings.MinimumSize = new System.Drawing.Size(200, 25);
            this._pnlConnectionSettings.Name = "_pnlConnectionSettings";
            this._pnlConnectionSettings.Size = new System.Drawing.Size(200, 25);
            this._pnlConnectionSettings.TabIndex = 4;
            // 
            // _txConnectionSettings
            // 
            this._txConnectionSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._txConnectionSettings.Location = new System.Drawing.Point(87, 2);
            this._txConnectionSettings.Name = "_txConnectionSettings";
            this._txConnectionSettings.ReadOnly = true;
            this._txConnectionSettings.Size = new System.Drawing.Size(110, 19);
            this._txConnectionSettings.TabIndex = 1;
            // 
            // _lbConnectionSettings
            // 
            this._lbConnectionSettings.AutoSize = true;
            this._lbConnectionSettings.Location = new System.Drawing.Point(3, 5);
            this._lbConnectionSettings.Name = "_lbConnectionSettings";
            this._lbConnectionSettings.Size = new System.Drawing.Size(35, 12);
            this._lbConnectionSettings.TabIndex = 0;
            this._lbConnectionSettings.Text = "label1";
            // 
            // HS20EmbeddedAutoConfigUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._lbInform_B);
            this.Controls.Add(this._flowLayoutPanel);
            this.Controls.Add(this._lbInform_A);
            this.Name = "HS20EmbeddedAutoConfigUI";
            this.Size = new System.Drawing.Size(334, 260);
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this._pnlConnectionSettings.ResumeLayout(false);
            this._pnlConnectionSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label _lbInform_A;
        private System.Windows.Forms.Label _lbInform_B;
        private System.Windows.Forms.Button _btChange;
        private System.Windows.Forms.Panel _pnlAutoConfigUI;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private System.Windows.Forms.Panel _pnlConnectionSettings;
        private System.Windows.Forms.TextBox _txConnectionSettings;
        private System.Windows.Forms.Label _lbConnectionSettings;
    }
}
