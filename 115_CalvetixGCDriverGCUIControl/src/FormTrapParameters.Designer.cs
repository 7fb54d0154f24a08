namespace Calvetix.GCDriver.GCUIControl
{
    partial class FormTrapParameters
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private Infragistics.Win.Misc.UltraPanel _pnlOutline;
        private Infragistics.Win.Misc.UltraButton _btClose;
        private Infragistics.Win.Misc.UltraLabel _lbUnitWait;
        private Infragistics.Win.Misc.UltraLabel _lbSettingsWait;
        private Infragistics.Win.Misc.UltraLabel _lbNameWait;
        private Infragistics.Win.Misc.UltraLabel _lbUnitHeating;
        private Infragistics.Win.Misc.UltraLabel _lbMonitorHeating;
        private Infragistics.Win.Misc.UltraLabel _lbNameHeating;
        private Infragistics.Win.Misc.UltraLabel _lbUnitCooling;
        private Infragistics.Win.Misc.UltraLabel _lbMonitorCooling;
        private Infragistics.Win.Misc.UltraLabel _lbNameCooling;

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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._pnlOutline = new Infragistics.Win.Misc.UltraPanel();
            this._btClose = new Infragistics.Win.Misc.UltraButton();
            this._lbUnitWait = new Infragistics.Win.Misc.UltraLabel();
            this._lbSettingsWait = new Infragistics.Win.Misc.UltraLabel();
            this._lbNameWait = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnitHeating = new Infragistics.Win.Misc.UltraLabel();
            this._lbMonitorHeating = new Infragistics.Win.Misc.UltraLabel();
            this._lbNameHeating = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnitCooling = new Infragistics.Win.Misc.UltraLabel();
            this._lbMonitorCooling = new Infragistics.Win.Misc.UltraLabel();
            this._lbNameCooling = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this._pnlOutline.ClientArea.SuspendLayout();
            this._pnlOutline.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelHeader
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._ultraPanelHeader.Appearance = appearance1;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
            this._ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelHeader.MaximumSize = new System.Drawing.Size(0, 19);
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            this._ultraPanelHeader.Size = new System.Drawing.Size(170, 19);
            this._ultraPanelHeader.TabIndex = 3;
            // 
            // _ultraLabelTitle
            // 
            appearance5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = appearance5;
            this._ultraLabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraLabelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelTitle.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.Size = new System.Drawing.Size(170, 19);
            this._ultraLabelTitle.TabIndex = 2;
            this._ultraLabelTitle.Text = "Parameter settings";
            this._ultraLabelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseDown);
            this._ultraLabelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseMove);
            // 
            // _pnlOutline
            // 
            this._pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _pnlOutline.ClientArea
            // 
            this._pnlOutline.ClientArea.Controls.Add(this._btClose);
            this._pnlOutline.ClientArea.Controls.Add(this._lbUnitWait);
            this._pnlOutline.ClientArea.Controls.Add(this._lbSettingsWait);
            this._pnlOutline.ClientArea.Controls.Add(this._lbNameWait);
            this._pnlOutline.ClientArea.Controls.Add(this._lbUnitHeating);
            this._pnlOutline.ClientArea.Controls.Add(this._lbMonitorHeating);
            this._pnlOutline.ClientArea.Controls.Add(this._lbNameHeating);
            this._pnlOutline.ClientArea.Controls.Add(this._lbUnitCooling);
            this._pnlOutline.ClientArea.Controls.Add(this._lbMonitorCooling);
            this._pnlOutline.ClientArea.Controls.Add(this._lbNameCooling);
            this._pnlOutline.Location = new System.Drawing.Point(0, 19);
            this._pnlOutline.Name = "_pnlOutline";
            this._pnlOutline.Size = new System.Drawing.Size(170, 140);
            this._pnlOutline.TabIndex = 29;
            // 
            // _btClose
            // 
            this._btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.Appearance = appearance8;
            this._btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.HotTrackAppearance = appearance2;
            this._btClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btClose.Location = new System.Drawing.Point(85, 105);
            this._btClose.Name = "_btClose";
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.PressedAppearance = appearance7;
            this._btClose.ShowOutline = false;
            this._btClose.Size = new System.Drawing.Size(75, 23);
            this._btClose.TabIndex = 29;
            this._btClose.Text = "Close";
            this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // _lbUnitWait
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextVAlignAsString = "Bottom";
            this._lbUnitWait.Appearance = appearance19;
            this._lbUnitWait.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbUnitWait.Location = new System.Drawing.Point(64, 85);
            this._lbUnitWait.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbUnitWait.Name = "_lbUnitWait";
            this._lbUnitWait.Size = new System.Drawing.Size(40, 16);
            this._lbUnitWait.TabIndex = 21;
            this._lbUnitWait.Text = "C";
            // 
            // _lbSettingsWait
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this._lbSettingsWait.Appearance = appearance14;
            this._lbSettingsWait.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbSettingsWait.Location = new System.Drawing.Point(-1, 85);
            this._lbSettingsWait.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbSettingsWait.Name = "_lbSettingsWait";
            this._lbSettingsWait.Size = new System.Drawing.Size(65, 16);
            this._lbSettingsWait.TabIndex = 20;
            this._lbSettingsWait.Text = "80.0";
            this._lbSettingsWait.Click += new System.EventHandler(this._lbSettingsWait_Click);
            this._lbSettingsWait.MouseLeave += new System.EventHandler(this._lbSettingsWait_MouseLeave);
            this._lbSettingsWait.MouseMove += new System.Windows.Forms.MouseEventHandler(this._lbSettingsWait_MouseMove);
            // 
            // _lbNameWait
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextVAlignAsString = "Middle";
            this._lbNameWait.Appearance = appearance15;
            this._lbNameWait.Location = new System.Drawing.Point(-1, 67);
            this._lbNameWait.Margin = new System.Windows.Forms.Padding(0);
            this._lbNameWait.Name = "_lbNameWait";
            this._lbNameWait.Size = new System.Drawing.Size(170, 16);
            this._lbNameWait.TabIndex = 19;
            this._lbNameWait.Text = "Name";
            // 
            // _lbUnitHeating
            // 
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Bottom";
            this._lbUnitHeating.Appearance = appearance20;
            this._lbUnitHeating.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbUnitHeating.Location = new System.Drawing.Point(64, 51);
            this._lbUnitHeating.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbUnitHeating.Name = "_lbUnitHeating";
            this._lbUnitHeating.Size = new System.Drawing.Size(40, 16);
            this._lbUnitHeating.TabIndex = 18;
            this._lbUnitHeating.Text = "C";
            // 
            // _lbMonitorHeating
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this._lbMonitorHeating.Appearance = appearance13;
            this._lbMonitorHeating.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbMonitorHeating.Location = new System.Drawing.Point(-1, 51);
            this._lbMonitorHeating.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbMonitorHeating.Name = "_lbMonitorHeating";
            this._lbMonitorHeating.Size = new System.Drawing.Size(65, 16);
            this._lbMonitorHeating.TabIndex = 17;
            this._lbMonitorHeating.Text = "230.0";
            // 
            // _lbNameHeating
            // 
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this._lbNameHeating.Appearance = appearance16;
            this._lbNameHeating.Location = new System.Drawing.Point(-1, 33);
            this._lbNameHeating.Margin = new System.Windows.Forms.Padding(0);
            this._lbNameHeating.Name = "_lbNameHeating";
            this._lbNameHeating.Size = new System.Drawing.Size(170, 16);
            this._lbNameHeating.TabIndex = 16;
            this._lbNameHeating.Text = "Name";
            // 
            // _lbUnitCooling
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextVAlignAsString = "Bottom";
            this._lbUnitCooling.Appearance = appearance21;
            this._lbUnitCooling.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbUnitCooling.Location = new System.Drawing.Point(64, 17);
            this._lbUnitCooling.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbUnitCooling.Name = "_lbUnitCooling";
            this._lbUnitCooling.Size = new System.Drawing.Size(40, 16);
            this._lbUnitCooling.TabIndex = 15;
            this._lbUnitCooling.Text = "C";
            // 
            // _lbMonitorCooling
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            appearance12.TextHAlignAsString = "Right";
            appearance12.TextVAlignAsString = "Middle";
            this._lbMonitorCooling.Appearance = appearance12;
            this._lbMonitorCooling.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbMonitorCooling.Location = new System.Drawing.Point(-1, 17);
            this._lbMonitorCooling.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbMonitorCooling.Name = "_lbMonitorCooling";
            this._lbMonitorCooling.Size = new System.Drawing.Size(65, 16);
            this._lbMonitorCooling.TabIndex = 14;
            this._lbMonitorCooling.Text = "-30.0";
            // 
            // _lbNameCooling
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextVAlignAsString = "Middle";
            this._lbNameCooling.Appearance = appearance17;
            this._lbNameCooling.Location = new System.Drawing.Point(-1, -1);
            this._lbNameCooling.Margin = new System.Windows.Forms.Padding(0);
            this._lbNameCooling.Name = "_lbNameCooling";
            this._lbNameCooling.Size = new System.Drawing.Size(170, 16);
            this._lbNameCooling.TabIndex = 13;
            this._lbNameCooling.Text = "Name";
            // 
            // FormTrapParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(170, 160);
            this.Controls.Add(this._pnlOutline);
            this.Controls.Add(this._ultraPanelHeader);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTrapParameters";
            this.Text = "FormTrapParameters";
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this._pnlOutline.ClientArea.ResumeLayout(false);
            this._pnlOutline.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
