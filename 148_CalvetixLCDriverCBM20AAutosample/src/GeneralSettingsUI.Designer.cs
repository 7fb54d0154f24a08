using Calvetix.LCDriver.CBM20A.CommonUI;
namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class GeneralSettingsUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelInjectionVolume = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelInjectionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInjectionVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSamplingSpeed = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSamplingSpeed = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSamplingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSampleDischarge = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelDischarge = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDischargeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericInjectionVolume = new CalvetixNumericEditor();
            this._ultraNumericSamplingSpeed = new CalvetixNumericEditor();
            this._ultraNumericDischarge = new CalvetixNumericEditor();
            this._temperatureSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.TemperatureSettingsUI();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            this._ultraPanelInjectionVolume.ClientArea.SuspendLayout();
            this._ultraPanelInjectionVolume.SuspendLayout();
            this._ultraPanelSamplingSpeed.ClientArea.SuspendLayout();
            this._ultraPanelSamplingSpeed.SuspendLayout();
            this._ultraPanelSampleDischarge.ClientArea.SuspendLayout();
            this._ultraPanelSampleDischarge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInjectionVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSamplingSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDischarge)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupBox
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBox.Appearance = appearance2;
            this._ultraGroupBox.Controls.Add(this._flowLayoutPanel);
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this._ultraGroupBox.HeaderAppearance = appearance3;
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // _flowLayoutPanel
            // 
            resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Controls.Add(this._ultraPanelInjectionVolume);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelSamplingSpeed);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelSampleDischarge);
            this._flowLayoutPanel.Controls.Add(this._temperatureSettingsUI);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            // 
            // _ultraPanelInjectionVolume.ClientArea
            // 
            this._ultraPanelInjectionVolume.ClientArea.Controls.Add(this._ultraLabelInjectionVolume);
            this._ultraPanelInjectionVolume.ClientArea.Controls.Add(this._ultraLabelInjectionVolumeUnit);
            this._ultraPanelInjectionVolume.ClientArea.Controls.Add(this._ultraNumericInjectionVolume);
            resources.ApplyResources(this._ultraPanelInjectionVolume, "_ultraPanelInjectionVolume");
            this._ultraPanelInjectionVolume.Name = "_ultraPanelInjectionVolume";
            // 
            // _ultraLabelInjectionVolume
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance2");
            this._ultraLabelInjectionVolume.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelInjectionVolume, "_ultraLabelInjectionVolume");
            this._ultraLabelInjectionVolume.Name = "_ultraLabelInjectionVolume";
            // 
            // _ultraLabelInjectionVolumeUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance3");
            this._ultraLabelInjectionVolumeUnit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelInjectionVolumeUnit, "_ultraLabelInjectionVolumeUnit");
            this._ultraLabelInjectionVolumeUnit.Name = "_ultraLabelInjectionVolumeUnit";
            // 
            // _ultraPanelSamplingSpeed.ClientArea
            // 
            this._ultraPanelSamplingSpeed.ClientArea.Controls.Add(this._ultraLabelSamplingSpeed);
            this._ultraPanelSamplingSpeed.ClientArea.Controls.Add(this._ultraLabelSamplingSpeedUnit);
            this._ultraPanelSamplingSpeed.ClientArea.Controls.Add(this._ultraNumericSamplingSpeed);
            resources.ApplyResources(this._ultraPanelSamplingSpeed, "_ultraPanelSamplingSpeed");
            this._ultraPanelSamplingSpeed.Name = "_ultraPanelSamplingSpeed";
            // 
            // _ultraLabelSamplingSpeed
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance5");
            this._ultraLabelSamplingSpeed.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelSamplingSpeed, "_ultraLabelSamplingSpeed");
            this._ultraLabelSamplingSpeed.Name = "_ultraLabelSamplingSpeed";
            // 
            // _ultraLabelSamplingSpeedUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance6");
            this._ultraLabelSamplingSpeedUnit.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelSamplingSpeedUnit, "_ultraLabelSamplingSpeedUnit");
            this._ultraLabelSamplingSpeedUnit.Name = "_ultraLabelSamplingSpeedUnit";
            // 
            // _ultraPanelSampleDischarge.ClientArea
            // 
            this._ultraPanelSampleDischarge.ClientArea.Controls.Add(this._ultraLabelDischarge);
            this._ultraPanelSampleDischarge.ClientArea.Controls.Add(this._ultraNumericDischarge);
            this._ultraPanelSampleDischarge.ClientArea.Controls.Add(this._ultraLabelDischargeUnit);
            resources.ApplyResources(this._ultraPanelSampleDischarge, "_ultraPanelSampleDischarge");
            this._ultraPanelSampleDischarge.Name = "_ultraPanelSampleDischarge";
            // 
            // _ultraLabelDischarge
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance8");
            this._ultraLabelDischarge.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelDischarge, "_ultraLabelDischarge");
            this._ultraLabelDischarge.Name = "_ultraLabelDischarge";
            // 
            // _ultraLabelDischargeUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelDischargeUnit.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelDischargeUnit, "_ultraLabelDischargeUnit");
            this._ultraLabelDischargeUnit.Name = "_ultraLabelDischargeUnit";
            // 
            // _ultraNumericInjectionVolume
            // 
            resources.ApplyResources(appearance12, "appearance4");
            this._ultraNumericInjectionVolume.Appearance = appearance12;
            this._ultraNumericInjectionVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericInjectionVolume, "_ultraNumericInjectionVolume");
            this._ultraNumericInjectionVolume.MaskInput = "nn.n";
            this._ultraNumericInjectionVolume.MaxLength = 15;
            this._ultraNumericInjectionVolume.MaxValue = null;
            this._ultraNumericInjectionVolume.MinValue = null;
            this._ultraNumericInjectionVolume.Name = "_ultraNumericInjectionVolume";
            this._ultraNumericInjectionVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericInjectionVolume.PromptChar = ' ';
            this._ultraNumericInjectionVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericInjectionVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericInjectionVolume.EnabledChanged += new System.EventHandler(this.Numeric_EnabledChanged);
            this._ultraNumericInjectionVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSamplingSpeed
            // 
            resources.ApplyResources(appearance13, "appearance7");
            this._ultraNumericSamplingSpeed.Appearance = appearance13;
            this._ultraNumericSamplingSpeed.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSamplingSpeed, "_ultraNumericSamplingSpeed");
            this._ultraNumericSamplingSpeed.MaskInput = "nn.n";
            this._ultraNumericSamplingSpeed.MaxLength = 15;
            this._ultraNumericSamplingSpeed.MaxValue = null;
            this._ultraNumericSamplingSpeed.MinValue = null;
            this._ultraNumericSamplingSpeed.Name = "_ultraNumericSamplingSpeed";
            this._ultraNumericSamplingSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSamplingSpeed.PromptChar = ' ';
            this._ultraNumericSamplingSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSamplingSpeed.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSamplingSpeed.EnabledChanged += new System.EventHandler(this.Numeric_EnabledChanged);
            this._ultraNumericSamplingSpeed.Enter += new System.EventHandler(this._ultraNumericSamplingSpeed_Enter);
            this._ultraNumericSamplingSpeed.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericDischarge
            // 
            resources.ApplyResources(appearance14, "appearance9");
            this._ultraNumericDischarge.Appearance = appearance14;
            this._ultraNumericDischarge.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericDischarge, "_ultraNumericDischarge");
            this._ultraNumericDischarge.MaskInput = "nn.n";
            this._ultraNumericDischarge.MaxLength = 15;
            this._ultraNumericDischarge.MaxValue = null;
            this._ultraNumericDischarge.MinValue = null;
            this._ultraNumericDischarge.Name = "_ultraNumericDischarge";
            this._ultraNumericDischarge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericDischarge.PromptChar = ' ';
            this._ultraNumericDischarge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericDischarge.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericDischarge.EnabledChanged += new System.EventHandler(this.Numeric_EnabledChanged);
            this._ultraNumericDischarge.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _temperatureSettingsUI
            // 
            resources.ApplyResources(this._temperatureSettingsUI, "_temperatureSettingsUI");
            this._temperatureSettingsUI.IsDirty = false;
            this._temperatureSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.Unknown;
            this._temperatureSettingsUI.Name = "_temperatureSettingsUI";
            this._temperatureSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._temperatureSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.UserControlUI_AddErrorEvent);
            // 
            // GeneralSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraGroupBox);
            this.Name = "GeneralSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this._ultraPanelInjectionVolume.ClientArea.ResumeLayout(false);
            this._ultraPanelInjectionVolume.ClientArea.PerformLayout();
            this._ultraPanelInjectionVolume.ResumeLayout(false);
            this._ultraPanelSamplingSpeed.ClientArea.ResumeLayout(false);
            this._ultraPanelSamplingSpeed.ClientArea.PerformLayout();
            this._ultraPanelSamplingSpeed.ResumeLayout(false);
            this._ultraPanelSampleDischarge.ClientArea.ResumeLayout(false);
            this._ultraPanelSampleDischarge.ClientArea.PerformLayout();
            this._ultraPanelSampleDischarge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInjectionVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSamplingSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDischarge)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionVolumeUnit;
        private CalvetixNumericEditor _ultraNumericInjectionVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSamplingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingSpeedUnit;
        private CalvetixNumericEditor _ultraNumericSamplingSpeed;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSampleDischarge;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDischarge;
        private CalvetixNumericEditor _ultraNumericDischarge;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDischargeUnit;
        private TemperatureSettingsUI _temperatureSettingsUI;
    }
}
