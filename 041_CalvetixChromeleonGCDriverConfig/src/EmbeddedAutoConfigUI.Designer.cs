namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    partial class EmbeddedAutoConfigUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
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
            this._flowLayoutPanel.Location = new System.Drawing.Point(3, 0);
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
            this._txConnectionSettings.Location = new System.Drawing.Point(90, 2);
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
            // EmbeddedAutoConfigUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "EmbeddedAutoConfigUI";
            this.Size = new System.Drawing.Size(331, 38);
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this._pnlConnectionSettings.ResumeLayout(false);
            this._pnlConnectionSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button _btChange;
        private System.Windows.Forms.Panel _pnlAutoConfigUI;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private System.Windows.Forms.Panel _pnlConnectionSettings;
        private System.Windows.Forms.TextBox _txConnectionSettings;
        private System.Windows.Forms.Label _lbConnectionSettings;
    }
}
