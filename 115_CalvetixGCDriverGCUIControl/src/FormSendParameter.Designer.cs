namespace Calvetix.GCDriver.GCUIControl
{
    partial class FormSendParameter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._pnlOutline = new Infragistics.Win.Misc.UltraPanel();
            this._btOK = new Infragistics.Win.Misc.UltraButton();
            this._btCancel = new Infragistics.Win.Misc.UltraButton();
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._pnlOutline.ClientArea.SuspendLayout();
            this._pnlOutline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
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
            this._ultraPanelHeader.TabIndex = 2;
            // 
            // _ultraLabelTitle
            // 
            appearance2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = appearance2;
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
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _pnlOutline
            // 
            this._pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _pnlOutline.ClientArea
            // 
            this._pnlOutline.ClientArea.Controls.Add(this._btOK);
            this._pnlOutline.ClientArea.Controls.Add(this._btCancel);
            this._pnlOutline.ClientArea.Controls.Add(this._txValue);
            this._pnlOutline.ClientArea.Controls.Add(this._lbName);
            this._pnlOutline.ClientArea.Controls.Add(this._lbUnit);
            this._pnlOutline.Location = new System.Drawing.Point(0, 19);
            this._pnlOutline.Name = "_pnlOutline";
            this._pnlOutline.Size = new System.Drawing.Size(170, 91);
            this._pnlOutline.TabIndex = 23;
            // 
            // _btOK
            // 
            this._btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btOK.Appearance = appearance3;
            this._btOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btOK.HotTrackAppearance = appearance4;
            this._btOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btOK.Location = new System.Drawing.Point(6, 57);
            this._btOK.Name = "_btOK";
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btOK.PressedAppearance = appearance5;
            this._btOK.ShowOutline = false;
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 26;
            this._btOK.Text = "OK";
            this._btOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btCancel.Appearance = appearance6;
            this._btCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btCancel.HotTrackAppearance = appearance7;
            this._btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btCancel.Location = new System.Drawing.Point(87, 57);
            this._btCancel.Name = "_btCancel";
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btCancel.PressedAppearance = appearance8;
            this._btCancel.ShowOutline = false;
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 27;
            this._btCancel.Text = "Cancel";
            this._btCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _txValue
            // 
            appearance9.TextHAlignAsString = "Right";
            this._txValue.Appearance = appearance9;
            this._txValue.Location = new System.Drawing.Point(11, 24);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(73, 24);
            this._txValue.TabIndex = 23;
            // 
            // _lbName
            // 
            this._lbName.AutoSize = true;
            this._lbName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbName.Location = new System.Drawing.Point(11, 5);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(34, 17);
            this._lbName.TabIndex = 24;
            this._lbName.Text = "Name";
            this._lbName.UseMnemonic = false;
            // 
            // _lbUnit
            // 
            this._lbUnit.AutoSize = true;
            this._lbUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbUnit.Location = new System.Drawing.Point(89, 26);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(24, 17);
            this._lbUnit.TabIndex = 25;
            this._lbUnit.Text = "unit";
            // 
            // FormSendParameter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(170, 110);
            this.Controls.Add(this._pnlOutline);
            this.Controls.Add(this._ultraPanelHeader);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSendParameter";
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._pnlOutline.ClientArea.ResumeLayout(false);
            this._pnlOutline.ClientArea.PerformLayout();
            this._pnlOutline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPanel _pnlOutline;
        private Infragistics.Win.Misc.UltraButton _btOK;
        private Infragistics.Win.Misc.UltraButton _btCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
    }
}
