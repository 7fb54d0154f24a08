namespace Calvetix.GCDriver.GCUIControl
{
    partial class IndicateControlParameterUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance _lbNameUI_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _lbMonitorUI_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _lbUnitUI_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _lbSettingsUI_Appearance = new Infragistics.Win.Appearance();
            this._lbName = new Infragistics.Win.Misc.UltraLabel();
            this._lbMonitor = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this._lbSettings = new Infragistics.Win.Misc.UltraLabel();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _lbName
            // 
            _lbNameUI_Appearance.TextHAlignAsString = "Left";
            _lbNameUI_Appearance.TextVAlignAsString = "Middle";
            this._lbName.Appearance = _lbNameUI_Appearance;
            this._lbName.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbName.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbName.Location = new System.Drawing.Point(0, 0);
            this._lbName.Margin = new System.Windows.Forms.Padding(0);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(160, 16);
            this._lbName.TabIndex = 0;
            this._lbName.Text = "Name";
            this._lbName.UseMnemonic = false;
            // 
            // _lbMonitor
            // 
            _lbMonitorUI_Appearance.BackColor = System.Drawing.Color.Transparent;
            _lbMonitorUI_Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            _lbMonitorUI_Appearance.TextHAlignAsString = "Right";
            _lbMonitorUI_Appearance.TextVAlignAsString = "Middle";
            this._lbMonitor.Appearance = _lbMonitorUI_Appearance;
            this._lbMonitor.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbMonitor.Location = new System.Drawing.Point(0, 18);
            this._lbMonitor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbMonitor.Name = "_lbMonitor";
            this._lbMonitor.Size = new System.Drawing.Size(65, 16);
            this._lbMonitor.TabIndex = 1;
            this._lbMonitor.Text = "3.1415";
            // 
            // _lbUnit
            // 
            _lbUnitUI_Appearance.TextHAlignAsString = "Left";
            _lbUnitUI_Appearance.TextVAlignAsString = "Bottom";
            this._lbUnit.Appearance = _lbUnitUI_Appearance;
            this._lbUnit.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbUnit.Location = new System.Drawing.Point(65, 18);
            this._lbUnit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(45, 16);
            this._lbUnit.TabIndex = 2;
            this._lbUnit.Text = "mL/min";
            // 
            // _lbSettings
            // 
            _lbSettingsUI_Appearance.BackColor = System.Drawing.Color.White;
            _lbSettingsUI_Appearance.TextHAlignAsString = "Right";
            _lbSettingsUI_Appearance.TextVAlignAsString = "Middle";
            this._lbSettings.Appearance = _lbSettingsUI_Appearance;
            this._lbSettings.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._lbSettings.Location = new System.Drawing.Point(110, 18);
            this._lbSettings.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._lbSettings.Name = "_lbSettings";
            this._lbSettings.Size = new System.Drawing.Size(50, 16);
            this._lbSettings.TabIndex = 3;
            this._lbSettings.Text = "3.1415";
            this._lbSettings.Click += new System.EventHandler(this._lbSettings_Click);
            this._lbSettings.MouseLeave += new System.EventHandler(this._lbSettings_MouseLeave);
            this._lbSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this._lbSettings_MouseMove);
            // 
            // IndicateControlParameterUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._lbSettings);
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this._lbMonitor);
            this.Controls.Add(this._lbName);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IndicateControlParameterUI";
            this.Size = new System.Drawing.Size(160, 38);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _lbName;
        private Infragistics.Win.Misc.UltraLabel _lbMonitor;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel _lbSettings;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
