namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    partial class GeneralSettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
            Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraPanel _ultraPanelLine;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._temperatureSettingsUI = new Calvetix.BELRARO.CBM20A.Autosampler.TemperatureSettingsUI();
            this._ultraLabelDischarge = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDischargeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSamplingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericDischarge = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSamplingSpeed = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelSamplingSpeed = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            _ultraPanelLine = new Infragistics.Win.Misc.UltraPanel();
            _ultraPanelGeneral.ClientArea.SuspendLayout();
            _ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDischarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSamplingSpeed)).BeginInit();
            _ultraPanelLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelGeneral
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            _ultraPanelGeneral.Appearance = appearance1;
            resources.ApplyResources(_ultraPanelGeneral, "_ultraPanelGeneral");
            _ultraPanelGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _ultraPanelGeneral.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            _ultraPanelGeneral.ClientArea.Controls.Add(this._temperatureSettingsUI);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelDischarge);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelDischargeUnit);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelSamplingSpeedUnit);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraNumericDischarge);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraNumericSamplingSpeed);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelSamplingSpeed);
            _ultraPanelGeneral.ClientArea.Controls.Add(_ultraPanelLine);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelTitle);
            _ultraPanelGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            _ultraPanelGeneral.Name = "_ultraPanelGeneral";
            // 
            // _temperatureSettingsUI
            // 
            resources.ApplyResources(this._temperatureSettingsUI, "_temperatureSettingsUI");
            this._temperatureSettingsUI.IsDirty = false;
            this._temperatureSettingsUI.Model = Calvetix.BELRARO.CBM20A.CommonData.EnumSamplerType.SIL20A;
            this._temperatureSettingsUI.Name = "_temperatureSettingsUI";
            this._temperatureSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._temperatureSettingsUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.UserControlUI_AddErrorEvent);
            // 
            // _ultraLabelDischarge
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelDischarge.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelDischarge, "_ultraLabelDischarge");
            this._ultraLabelDischarge.Name = "_ultraLabelDischarge";
            // 
            // _ultraLabelDischargeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelDischargeUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelDischargeUnit, "_ultraLabelDischargeUnit");
            this._ultraLabelDischargeUnit.Name = "_ultraLabelDischargeUnit";
            // 
            // _ultraLabelSamplingSpeedUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelSamplingSpeedUnit.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelSamplingSpeedUnit, "_ultraLabelSamplingSpeedUnit");
            this._ultraLabelSamplingSpeedUnit.Name = "_ultraLabelSamplingSpeedUnit";
            // 
            // _ultraNumericDischarge
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericDischarge.Appearance = appearance5;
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
            this._ultraNumericDischarge.EnabledChanged += new System.EventHandler(this.NumericSampling_EnabledChanged);
            this._ultraNumericDischarge.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSamplingSpeed
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericSamplingSpeed.Appearance = appearance6;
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
            this._ultraNumericSamplingSpeed.EnabledChanged += new System.EventHandler(this.NumericSampling_EnabledChanged);
            this._ultraNumericSamplingSpeed.Enter += new System.EventHandler(this._ultraNumericSamplingSpeed_Enter);
            this._ultraNumericSamplingSpeed.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelSamplingSpeed
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelSamplingSpeed.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelSamplingSpeed, "_ultraLabelSamplingSpeed");
            this._ultraLabelSamplingSpeed.Name = "_ultraLabelSamplingSpeed";
            // 
            // _ultraPanelLine
            // 
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            _ultraPanelLine.Appearance = appearance9;
            _ultraPanelLine.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            _ultraPanelLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(_ultraPanelLine, "_ultraPanelLine");
            _ultraPanelLine.Name = "_ultraPanelLine";
            // 
            // _ultraLabelTitle
            // 
            appearance10.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance9");
            this._ultraLabelTitle.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelTitle, "_ultraLabelTitle");
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // GeneralSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(_ultraPanelGeneral);
            this.Name = "GeneralSettingsUI";
            _ultraPanelGeneral.ClientArea.ResumeLayout(false);
            _ultraPanelGeneral.ClientArea.PerformLayout();
            _ultraPanelGeneral.ResumeLayout(false);
            _ultraPanelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDischarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSamplingSpeed)).EndInit();
            _ultraPanelLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSamplingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingSpeed;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericDischarge;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDischarge;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDischargeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingSpeedUnit;
        private TemperatureSettingsUI _temperatureSettingsUI;
    }
}
