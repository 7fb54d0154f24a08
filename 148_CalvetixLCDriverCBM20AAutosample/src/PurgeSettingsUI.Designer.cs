namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class PurgeSettingsUI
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurgeSettingsUI));
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this._ultraLabelPurgingWithR1Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPurgingWithR1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPurgingWithR0Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPurgingWithR0 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPurgingWithR2Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPurgingWithR2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinseSettings = new Infragistics.Win.Misc.UltraPanel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelR2 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericPurgingWithR2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelDefaultR = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericPurgingDefaultR0 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelR1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericPurgingWithR1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelR0 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericPurgingWithR0 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            Infragistics.Win.Misc.UltraLabel ultraLabel190;
            Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingDefaultR0;
            Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeTime;
            Infragistics.Win.Misc.UltraLabel ultraLabel63;
            Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePort;
            ultraLabel190 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPurgingDefaultR0 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPurgeTime = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel63 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRinsePort = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinseSettings.ClientArea.SuspendLayout();
            this._ultraPanelRinseSettings.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelR2.ClientArea.SuspendLayout();
            this._ultraPanelR2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingWithR2)).BeginInit();
            this._ultraPanelDefaultR.ClientArea.SuspendLayout();
            this._ultraPanelDefaultR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingDefaultR0)).BeginInit();
            this._ultraPanelR1.ClientArea.SuspendLayout();
            this._ultraPanelR1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingWithR1)).BeginInit();
            this._ultraPanelR0.ClientArea.SuspendLayout();
            this._ultraPanelR0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingWithR0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel190
            // 
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel190.Appearance = appearance23;
            resources.ApplyResources(ultraLabel190, "_ultraLabelPurgingDefaultR0Unit");
            ultraLabel190.Name = "_ultraLabelPurgingDefaultR0Unit";
            // 
            // _ultraLabelPurgingDefaultR0
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelPurgingDefaultR0.Appearance = appearance20;
            resources.ApplyResources(_ultraLabelPurgingDefaultR0, "_ultraLabelPurgingDefaultR0");
            _ultraLabelPurgingDefaultR0.Name = "_ultraLabelPurgingDefaultR0";
            // 
            // _ultraLabelPurgeTime
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelPurgeTime.Appearance = appearance21;
            resources.ApplyResources(_ultraLabelPurgeTime, "_ultraLabelPurgeTime");
            _ultraLabelPurgeTime.Name = "_ultraLabelPurgeTime";
            // 
            // ultraLabel63
            // 
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            ultraLabel63.Appearance = appearance22;
            resources.ApplyResources(ultraLabel63, "ultraLabel1");
            ultraLabel63.Name = "ultraLabel1";
            // 
            // _ultraLabelRinsePort
            // 
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelRinsePort.Appearance = appearance24;
            resources.ApplyResources(_ultraLabelRinsePort, "_ultraLabelRinsePort");
            _ultraLabelRinsePort.Name = "_ultraLabelRinsePort";
            // 
            // _ultraLabelPurgingWithR1Unit
            // 
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgingWithR1Unit.Appearance = appearance47;
            resources.ApplyResources(this._ultraLabelPurgingWithR1Unit, "_ultraLabelPurgingWithR1Unit");
            this._ultraLabelPurgingWithR1Unit.Name = "_ultraLabelPurgingWithR1Unit";
            // 
            // _ultraLabelPurgingWithR1
            // 
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgingWithR1.Appearance = appearance36;
            resources.ApplyResources(this._ultraLabelPurgingWithR1, "_ultraLabelPurgingWithR1");
            this._ultraLabelPurgingWithR1.Name = "_ultraLabelPurgingWithR1";
            // 
            // _ultraLabelPurgingWithR0Unit
            // 
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgingWithR0Unit.Appearance = appearance41;
            resources.ApplyResources(this._ultraLabelPurgingWithR0Unit, "_ultraLabelPurgingWithR0Unit");
            this._ultraLabelPurgingWithR0Unit.Name = "_ultraLabelPurgingWithR0Unit";
            // 
            // _ultraLabelPurgingWithR0
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgingWithR0.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelPurgingWithR0, "_ultraLabelPurgingWithR0");
            this._ultraLabelPurgingWithR0.Name = "_ultraLabelPurgingWithR0";
            // 
            // _ultraLabelPurgingWithR2Unit
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgingWithR2Unit.Appearance = appearance18;
            resources.ApplyResources(this._ultraLabelPurgingWithR2Unit, "_ultraLabelPurgingWithR2Unit");
            this._ultraLabelPurgingWithR2Unit.Name = "_ultraLabelPurgingWithR2Unit";
            // 
            // _ultraLabelPurgingWithR2
            // 
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelPurgingWithR2.Appearance = appearance39;
            resources.ApplyResources(this._ultraLabelPurgingWithR2, "_ultraLabelPurgingWithR2");
            this._ultraLabelPurgingWithR2.Name = "_ultraLabelPurgingWithR2";
            // 
            // _ultraPanelRinseSettings
            // 
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelRinseSettings.Appearance = appearance25;
            resources.ApplyResources(this._ultraPanelRinseSettings, "_ultraPanelRinseSettings");
            this._ultraPanelRinseSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelRinseSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidController;
            // 
            // _ultraPanelRinseSettings.ClientArea
            // 
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._tableLayoutPanel);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(_ultraLabelRinsePort);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(ultraLabel63);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(_ultraLabelPurgeTime);
            this._ultraPanelRinseSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelRinseSettings.Name = "_ultraPanelRinseSettings";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._tableLayoutPanel.Controls.Add(this._ultraPanelR2, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelDefaultR, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelR1, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelR0, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelR2
            // 
            resources.ApplyResources(this._ultraPanelR2, "_ultraPanelR2");
            this._ultraPanelR2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelR2.ClientArea
            // 
            this._ultraPanelR2.ClientArea.Controls.Add(this._ultraLabelPurgingWithR2Unit);
            this._ultraPanelR2.ClientArea.Controls.Add(this._ultraNumericPurgingWithR2);
            this._ultraPanelR2.ClientArea.Controls.Add(this._ultraLabelPurgingWithR2);
            this._ultraPanelR2.Name = "_ultraPanelR2";
            // 
            // _ultraNumericPurgingWithR2
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraNumericPurgingWithR2.Appearance = appearance13;
            this._ultraNumericPurgingWithR2.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgingWithR2, "_ultraNumericPurgingWithR2");
            this._ultraNumericPurgingWithR2.MaskInput = "nn.n";
            this._ultraNumericPurgingWithR2.MaxLength = 15;
            this._ultraNumericPurgingWithR2.MaxValue = null;
            this._ultraNumericPurgingWithR2.MinValue = null;
            this._ultraNumericPurgingWithR2.Name = "_ultraNumericPurgingWithR2";
            this._ultraNumericPurgingWithR2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericPurgingWithR2.PromptChar = ' ';
            this._ultraNumericPurgingWithR2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgingWithR2.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericPurgingWithR2.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraPanelDefaultR
            // 
            resources.ApplyResources(this._ultraPanelDefaultR, "_ultraPanelDefaultR");
            this._ultraPanelDefaultR.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelDefaultR.ClientArea
            // 
            this._ultraPanelDefaultR.ClientArea.Controls.Add(_ultraLabelPurgingDefaultR0);
            this._ultraPanelDefaultR.ClientArea.Controls.Add(this._ultraNumericPurgingDefaultR0);
            this._ultraPanelDefaultR.ClientArea.Controls.Add(ultraLabel190);
            this._ultraPanelDefaultR.Name = "_ultraPanelDefaultR";
            // 
            // _ultraNumericPurgingDefaultR0
            // 
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraNumericPurgingDefaultR0.Appearance = appearance14;
            this._ultraNumericPurgingDefaultR0.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgingDefaultR0, "_ultraNumericPurgingDefaultR0");
            this._ultraNumericPurgingDefaultR0.MaskInput = "nn.n";
            this._ultraNumericPurgingDefaultR0.MaxLength = 15;
            this._ultraNumericPurgingDefaultR0.MaxValue = null;
            this._ultraNumericPurgingDefaultR0.MinValue = null;
            this._ultraNumericPurgingDefaultR0.Name = "_ultraNumericPurgingDefaultR0";
            this._ultraNumericPurgingDefaultR0.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericPurgingDefaultR0.PromptChar = ' ';
            this._ultraNumericPurgingDefaultR0.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgingDefaultR0.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericPurgingDefaultR0.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraPanelR1
            // 
            resources.ApplyResources(this._ultraPanelR1, "_ultraPanelR1");
            this._ultraPanelR1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelR1.ClientArea
            // 
            this._ultraPanelR1.ClientArea.Controls.Add(this._ultraLabelPurgingWithR1);
            this._ultraPanelR1.ClientArea.Controls.Add(this._ultraNumericPurgingWithR1);
            this._ultraPanelR1.ClientArea.Controls.Add(this._ultraLabelPurgingWithR1Unit);
            this._ultraPanelR1.Name = "_ultraPanelR1";
            // 
            // _ultraNumericPurgingWithR1
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraNumericPurgingWithR1.Appearance = appearance15;
            this._ultraNumericPurgingWithR1.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgingWithR1, "_ultraNumericPurgingWithR1");
            this._ultraNumericPurgingWithR1.MaskInput = "nn.n";
            this._ultraNumericPurgingWithR1.MaxLength = 15;
            this._ultraNumericPurgingWithR1.MaxValue = null;
            this._ultraNumericPurgingWithR1.MinValue = null;
            this._ultraNumericPurgingWithR1.Name = "_ultraNumericPurgingWithR1";
            this._ultraNumericPurgingWithR1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericPurgingWithR1.PromptChar = ' ';
            this._ultraNumericPurgingWithR1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgingWithR1.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericPurgingWithR1.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraPanelR0
            // 
            resources.ApplyResources(this._ultraPanelR0, "_ultraPanelR0");
            this._ultraPanelR0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelR0.ClientArea
            // 
            this._ultraPanelR0.ClientArea.Controls.Add(this._ultraLabelPurgingWithR0);
            this._ultraPanelR0.ClientArea.Controls.Add(this._ultraNumericPurgingWithR0);
            this._ultraPanelR0.ClientArea.Controls.Add(this._ultraLabelPurgingWithR0Unit);
            this._ultraPanelR0.Name = "_ultraPanelR0";
            // 
            // _ultraNumericPurgingWithR0
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraNumericPurgingWithR0.Appearance = appearance16;
            this._ultraNumericPurgingWithR0.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgingWithR0, "_ultraNumericPurgingWithR0");
            this._ultraNumericPurgingWithR0.MaskInput = "nn.n";
            this._ultraNumericPurgingWithR0.MaxLength = 15;
            this._ultraNumericPurgingWithR0.MaxValue = null;
            this._ultraNumericPurgingWithR0.MinValue = null;
            this._ultraNumericPurgingWithR0.Name = "_ultraNumericPurgingWithR0";
            this._ultraNumericPurgingWithR0.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericPurgingWithR0.PromptChar = ' ';
            this._ultraNumericPurgingWithR0.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgingWithR0.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericPurgingWithR0.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // PurgeSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelRinseSettings);
            this.Name = "PurgeSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.PurgeSettingsUI_EnabledChanged);
            this._ultraPanelRinseSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelRinseSettings.ClientArea.PerformLayout();
            this._ultraPanelRinseSettings.ResumeLayout(false);
            this._ultraPanelRinseSettings.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this._ultraPanelR2.ClientArea.ResumeLayout(false);
            this._ultraPanelR2.ClientArea.PerformLayout();
            this._ultraPanelR2.ResumeLayout(false);
            this._ultraPanelR2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingWithR2)).EndInit();
            this._ultraPanelDefaultR.ClientArea.ResumeLayout(false);
            this._ultraPanelDefaultR.ClientArea.PerformLayout();
            this._ultraPanelDefaultR.ResumeLayout(false);
            this._ultraPanelDefaultR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingDefaultR0)).EndInit();
            this._ultraPanelR1.ClientArea.ResumeLayout(false);
            this._ultraPanelR1.ClientArea.PerformLayout();
            this._ultraPanelR1.ResumeLayout(false);
            this._ultraPanelR1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingWithR1)).EndInit();
            this._ultraPanelR0.ClientArea.ResumeLayout(false);
            this._ultraPanelR0.ClientArea.PerformLayout();
            this._ultraPanelR0.ResumeLayout(false);
            this._ultraPanelR0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgingWithR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonUI.CalvetixNumericEditor _ultraNumericPurgingWithR0;
        private CommonUI.CalvetixNumericEditor _ultraNumericPurgingDefaultR0;
        private CommonUI.CalvetixNumericEditor _ultraNumericPurgingWithR2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingWithR1Unit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingWithR1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingWithR0Unit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingWithR0;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingWithR2Unit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgingWithR2;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private CommonUI.CalvetixNumericEditor _ultraNumericPurgingWithR1;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelR2;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelDefaultR;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelR1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelR0;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinseSettings;
    }
}
