namespace Calvetix.LCDriver.CBM20A.UVD
{
    partial class GeneralSettingsUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// サンプリング
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        /// <summary>
        /// セル温度
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCellTemperature;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemperature;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboResponse;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPolarity;
        private WavelengthSettingsUI _wavelengthSettingsUI;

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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelResponse;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelResponmseUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPolarity;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperatureUnit;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraCheckCellTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraComboResponse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboPolarity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericCellTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._wavelengthSettingsUI = new Calvetix.LCDriver.CBM20A.UVD.WavelengthSettingsUI();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponse = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelResponmseUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPolarity = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelCellTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPolarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelSampling
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelSampling.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelsamplingHzUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSamplingTimeUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelResponse
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelResponse.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelResponse, "_ultraLabelResponse");
            _ultraLabelResponse.Name = "_ultraLabelResponse";
            // 
            // _ultraLabelResponmseUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelResponmseUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelResponmseUnit, "_ultraLabelResponmseUnit");
            _ultraLabelResponmseUnit.Name = "_ultraLabelResponmseUnit";
            // 
            // _ultraLabelPolarity
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelPolarity.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelPolarity, "_ultraLabelPolarity");
            _ultraLabelPolarity.Name = "_ultraLabelPolarity";
            // 
            // _ultraLabelCellTemperatureUnit
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelCellTemperatureUnit.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelCellTemperatureUnit, "_ultraLabelCellTemperatureUnit");
            _ultraLabelCellTemperatureUnit.Name = "_ultraLabelCellTemperatureUnit";
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraOptionSetSampling.CheckedIndex = 0;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "Hz";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "time";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetSampling.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this.OptionSetSampling_ValueChanged);
            // 
            // _ultraCheckCellTemperature
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckCellTemperature.Appearance = appearance8;
            this._ultraCheckCellTemperature.Checked = true;
            this._ultraCheckCellTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckCellTemperature, "_ultraCheckCellTemperature");
            this._ultraCheckCellTemperature.Name = "_ultraCheckCellTemperature";
            this._ultraCheckCellTemperature.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckCellTemperature.CheckedChanged += new System.EventHandler(this.CheckCellTemperature_CheckedChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraComboResponse
            // 
            this._ultraComboResponse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboResponse, "_ultraComboResponse");
            this._ultraComboResponse.Name = "_ultraComboResponse";
            this._ultraComboResponse.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboPolarity
            // 
            this._ultraComboPolarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPolarity, "_ultraComboPolarity");
            this._ultraComboPolarity.Name = "_ultraComboPolarity";
            this._ultraComboPolarity.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraNumericCellTemperature
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericCellTemperature.Appearance = appearance9;
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaskInput = "nnn";
            this._ultraNumericCellTemperature.MaxLength = 15;
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this._ultraNumericCellTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericCellTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _wavelengthSettingsUI
            // 
            this._wavelengthSettingsUI.IsDirty = false;
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumUvdType.SPD20A;
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            this._wavelengthSettingsUI.DirtyEvent += new LCBaseUI.CommonEvent.DirtyEventHandler(this.WavelengthUI_DirtyEvent);
            this._wavelengthSettingsUI.AddErrorEvent += new LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.UserControlUI_AddErrorEvent);
            // 
            // GeneralSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._wavelengthSettingsUI);
            this.Controls.Add(this._ultraComboPolarity);
            this.Controls.Add(this._ultraComboResponse);
            this.Controls.Add(this._ultraComboSamplingTime);
            this.Controls.Add(this._ultraComboSamplingHz);
            this.Controls.Add(this._ultraCheckCellTemperature);
            this.Controls.Add(_ultraLabelCellTemperatureUnit);
            this.Controls.Add(_ultraLabelPolarity);
            this.Controls.Add(this._ultraNumericCellTemperature);
            this.Controls.Add(_ultraLabelResponmseUnit);
            this.Controls.Add(_ultraLabelResponse);
            this.Controls.Add(_ultraLabelSamplingTimeUnit);
            this.Controls.Add(_ultraLabelsamplingHzUnit);
            this.Controls.Add(this._ultraOptionSetSampling);
            this.Controls.Add(_ultraLabelSampling);
            this.Name = "GeneralSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPolarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
