namespace Calvetix.GCDriver.HS10 {
    partial class HS10StatusUI_VialForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._pnlOutline = new Infragistics.Win.Misc.UltraPanel();
            this._pnlVialCollection = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._btClose = new Infragistics.Win.Misc.UltraButton();
            this._pnlOutline.ClientArea.SuspendLayout();
            this._pnlOutline.SuspendLayout();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlOutline
            // 
            this._pnlOutline.AutoSize = true;
            this._pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _pnlOutline.ClientArea
            // 
            this._pnlOutline.ClientArea.Controls.Add(this._pnlVialCollection);
            this._pnlOutline.ClientArea.Controls.Add(this._ultraPanelHeader);
            this._pnlOutline.ClientArea.Controls.Add(this._btClose);
            this._pnlOutline.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlOutline.Location = new System.Drawing.Point(0, 0);
            this._pnlOutline.Margin = new System.Windows.Forms.Padding(0);
            this._pnlOutline.Name = "_pnlOutline";
            this._pnlOutline.Size = new System.Drawing.Size(372, 265);
            this._pnlOutline.TabIndex = 31;
            // 
            // _pnlVialCollection
            // 
            this._pnlVialCollection.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._pnlVialCollection.Location = new System.Drawing.Point(0, 20);
            this._pnlVialCollection.Margin = new System.Windows.Forms.Padding(0);
            this._pnlVialCollection.Name = "_pnlVialCollection";
            this._pnlVialCollection.Size = new System.Drawing.Size(370, 199);
            this._pnlVialCollection.TabIndex = 34;
            // 
            // _ultraPanelHeader
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._ultraPanelHeader.Appearance = appearance5;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
            this._ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelHeader.MaximumSize = new System.Drawing.Size(0, 19);
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            this._ultraPanelHeader.Size = new System.Drawing.Size(370, 19);
            this._ultraPanelHeader.TabIndex = 32;
            // 
            // _ultraLabelTitle
            // 
            appearance1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = appearance1;
            this._ultraLabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraLabelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelTitle.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.Size = new System.Drawing.Size(370, 19);
            this._ultraLabelTitle.TabIndex = 2;
            this._ultraLabelTitle.Text = "Parameter settings";
            this._ultraLabelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseDown);
            this._ultraLabelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseMove);
            // 
            // _btClose
            // 
            this._btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.Appearance = appearance2;
            this._btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.HotTrackAppearance = appearance3;
            this._btClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btClose.Location = new System.Drawing.Point(284, 229);
            this._btClose.Name = "_btClose";
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.PressedAppearance = appearance4;
            this._btClose.ShowOutline = false;
            this._btClose.Size = new System.Drawing.Size(75, 23);
            this._btClose.TabIndex = 1;
            this._btClose.Text = "Close";
            this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // HS10StatusUI_VialForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(372, 265);
            this.Controls.Add(this._pnlOutline);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HS10StatusUI_VialForm";
            this.Text = "HS10StatusUI_VialForm";
            this._pnlOutline.ClientArea.ResumeLayout(false);
            this._pnlOutline.ResumeLayout(false);
            this._pnlOutline.PerformLayout();
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _pnlOutline;
        private Infragistics.Win.Misc.UltraButton _btClose;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private System.Windows.Forms.FlowLayoutPanel _pnlVialCollection;
    }
}
