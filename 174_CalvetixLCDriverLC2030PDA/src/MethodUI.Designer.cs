namespace Calvetix.LCDriver.LC2030.PDA {
    partial class MethodUI {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._dataAcquisitionSettingUI = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.DataAcquisitionSettingUI();
            this._samplingRateUI = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.SamplingRateUI();
            this._ultraComboTimeConstantMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraNumericCellTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelTimeConstant = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._wavelengthSettingsUI = new Calvetix.LCDriver.LC2030.PDA.WavelengthSettingsUI();
            this._ultraExpandable3DDataAcquisitionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._threeDimensionalChannelSettingsUI = new Calvetix.LCDriver.LC2030.PDA.ThreeDimensionalChannelSettingsUI();
            this._ultraExpandableReferenceSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._referenceSettingUI = new Calvetix.LCDriver.LC2030.PDA.ReferenceSettingUI();
            this._ultraExpandableAnalogSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._analogSettingsUI = new Calvetix.LCDriver.LC2030.PDA.AnalogSettingsUI();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._advancedUI = new Calvetix.LCDriver.LC2030.PDA.AdvancedUI();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboTimeConstantValue = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelTimeConstantUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandable3DDataAcquisitionSettings)).BeginInit();
            this._ultraExpandable3DDataAcquisitionSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableReferenceSettings)).BeginInit();
            this._ultraExpandableReferenceSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAnalogSettings)).BeginInit();
            this._ultraExpandableAnalogSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._tableLayoutPanel1.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantValue)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.LC2030.PDA.Properties.Resources.MethodUI_PDA;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanel1);
            // 
            // _ultraPanelAdvanced
            // 
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAnalogSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableReferenceSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandable3DDataAcquisitionSettings);
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            // 
            // _dataAcquisitionSettingUI
            // 
            resources.ApplyResources(this._dataAcquisitionSettingUI, "_dataAcquisitionSettingUI");
            this._dataAcquisitionSettingUI.DataAcquisitionMode = 0;
            this._dataAcquisitionSettingUI.DataAcquisitionModeVisible = true;
            this._dataAcquisitionSettingUI.ErrorText = "";
            this._dataAcquisitionSettingUI.IsDataAcquisition = true;
            this._dataAcquisitionSettingUI.IsReadOnly = false;
            this._dataAcquisitionSettingUI.Name = "_dataAcquisitionSettingUI";
            this._dataAcquisitionSettingUI.StopTimeText = "10.00";
            // 
            // _samplingRateUI
            // 
            this._samplingRateUI.IsReadOnly = false;
            resources.ApplyResources(this._samplingRateUI, "_samplingRateUI");
            this._samplingRateUI.Mode = 0;
            this._samplingRateUI.Name = "_samplingRateUI";
            this._samplingRateUI.Value = null;
            // 
            // _ultraComboTimeConstantMode
            // 
            this._ultraComboTimeConstantMode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "TimeConstantType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboTimeConstantMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboTimeConstantMode, "_ultraComboTimeConstantMode");
            this._ultraComboTimeConstantMode.Name = "_ultraComboTimeConstantMode";
            this._ultraComboTimeConstantMode.Nullable = false;
            this._ultraComboTimeConstantMode.ValueChanged += new System.EventHandler(this._ultraComboTimeConstantMode_ValueChanged);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.PDA.MethodUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
            // 
            // _ultraNumericCellTemperature
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericCellTemperature.Appearance = appearance2;
            this._ultraNumericCellTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "CellTemperature", true));
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaskInput = "nnnn";
            this._ultraNumericCellTemperature.MaxLength = 15;
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelTimeConstant
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelTimeConstant.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelTimeConstant, "_ultraLabelTimeConstant");
            this._ultraLabelTimeConstant.Name = "_ultraLabelTimeConstant";
            // 
            // _ultraLabelTemperatureUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelTemperatureUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelTemperatureUnit, "_ultraLabelTemperatureUnit");
            this._ultraLabelTemperatureUnit.Name = "_ultraLabelTemperatureUnit";
            // 
            // _ultraCheckTemperature
            // 
            this._ultraCheckTemperature.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "UseTemperatureControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckTemperature, "_ultraCheckTemperature");
            this._ultraCheckTemperature.Name = "_ultraCheckTemperature";
            this._ultraCheckTemperature.CheckedChanged += new System.EventHandler(this._ultraCheckTemperature_CheckedChanged);
            // 
            // _wavelengthSettingsUI
            // 
            this._wavelengthSettingsUI.ErrorMessage = null;
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            // 
            // _ultraExpandable3DDataAcquisitionSettings
            // 
            this._ultraExpandable3DDataAcquisitionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandable3DDataAcquisitionSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandable3DDataAcquisitionSettings, "_ultraExpandable3DDataAcquisitionSettings");
            this._ultraExpandable3DDataAcquisitionSettings.Expanded = false;
            this._ultraExpandable3DDataAcquisitionSettings.ExpandedSize = new System.Drawing.Size(378, 128);
            this._ultraExpandable3DDataAcquisitionSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandable3DDataAcquisitionSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandable3DDataAcquisitionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandable3DDataAcquisitionSettings.Name = "_ultraExpandable3DDataAcquisitionSettings";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._threeDimensionalChannelSettingsUI);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _threeDimensionalChannelSettingsUI
            // 
            resources.ApplyResources(this._threeDimensionalChannelSettingsUI, "_threeDimensionalChannelSettingsUI");
            this._threeDimensionalChannelSettingsUI.Name = "_threeDimensionalChannelSettingsUI";
            // 
            // _ultraExpandableReferenceSettings
            // 
            this._ultraExpandableReferenceSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableReferenceSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableReferenceSettings, "_ultraExpandableReferenceSettings");
            this._ultraExpandableReferenceSettings.Expanded = false;
            this._ultraExpandableReferenceSettings.ExpandedSize = new System.Drawing.Size(378, 100);
            this._ultraExpandableReferenceSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableReferenceSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableReferenceSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableReferenceSettings.Name = "_ultraExpandableReferenceSettings";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._referenceSettingUI);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _referenceSettingUI
            // 
            resources.ApplyResources(this._referenceSettingUI, "_referenceSettingUI");
            this._referenceSettingUI.Name = "_referenceSettingUI";
            // 
            // _ultraExpandableAnalogSettings
            // 
            this._ultraExpandableAnalogSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAnalogSettings.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._ultraExpandableAnalogSettings, "_ultraExpandableAnalogSettings");
            this._ultraExpandableAnalogSettings.Expanded = false;
            this._ultraExpandableAnalogSettings.ExpandedSize = new System.Drawing.Size(378, 146);
            this._ultraExpandableAnalogSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAnalogSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAnalogSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAnalogSettings.Name = "_ultraExpandableAnalogSettings";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._analogSettingsUI);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _analogSettingsUI
            // 
            resources.ApplyResources(this._analogSettingsUI, "_analogSettingsUI");
            this._analogSettingsUI.Name = "_analogSettingsUI";
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAdvanced.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(378, 104);
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._advancedUI);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.Name = "_advancedUI";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _tableLayoutPanel1
            // 
            resources.ApplyResources(this._tableLayoutPanel1, "_tableLayoutPanel1");
            this._tableLayoutPanel1.Controls.Add(this._dataAcquisitionSettingUI, 0, 0);
            this._tableLayoutPanel1.Controls.Add(this._ultraPanelGeneral, 0, 1);
            this._tableLayoutPanel1.Name = "_tableLayoutPanel1";
            // 
            // _ultraPanelGeneral
            // 
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboTimeConstantValue);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelTimeConstantUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._wavelengthSettingsUI);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._samplingRateUI);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboTimeConstantMode);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraCheckTemperature);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraNumericCellTemperature);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelTemperatureUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelTimeConstant);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
            // 
            // _ultraComboTimeConstantValue
            // 
            this._ultraComboTimeConstantValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "TimeConstantTypeValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraComboTimeConstantValue, "_ultraComboTimeConstantValue");
            this._ultraComboTimeConstantValue.Name = "_ultraComboTimeConstantValue";
            // 
            // _ultraLabelTimeConstantUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelTimeConstantUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelTimeConstantUnit, "_ultraLabelTimeConstantUnit");
            this._ultraLabelTimeConstantUnit.Name = "_ultraLabelTimeConstantUnit";
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DataBindings.Add(new System.Windows.Forms.Binding("ErrorMessageWithErrorProvider", this._bindingSource, "ErrorText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeaderIcon = global::Calvetix.LCDriver.LC2030.PDA.Properties.Resources.MethodUI_PDA;
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this.Name = "MethodUI";
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandable3DDataAcquisitionSettings)).EndInit();
            this._ultraExpandable3DDataAcquisitionSettings.ResumeLayout(false);
            this._ultraExpandable3DDataAcquisitionSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableReferenceSettings)).EndInit();
            this._ultraExpandableReferenceSettings.ResumeLayout(false);
            this._ultraExpandableReferenceSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAnalogSettings)).EndInit();
            this._ultraExpandableAnalogSettings.ResumeLayout(false);
            this._ultraExpandableAnalogSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._tableLayoutPanel1.ResumeLayout(false);
            this._tableLayoutPanel1.PerformLayout();
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.PerformLayout();
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Calvetix.LCDriver.LC2030.IntegratedBaseUI.DataAcquisitionSettingUI _dataAcquisitionSettingUI;
        private Calvetix.LCDriver.LC2030.IntegratedBaseUI.SamplingRateUI _samplingRateUI;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboTimeConstantMode;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemperature;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeConstant;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemperatureUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckTemperature;
        private WavelengthSettingsUI _wavelengthSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandable3DDataAcquisitionSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableReferenceSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAnalogSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.BindingSource _bindingSource;
        private AdvancedUI _advancedUI;
        private AnalogSettingsUI _analogSettingsUI;
        private ReferenceSettingUI _referenceSettingUI;
        private ThreeDimensionalChannelSettingsUI _threeDimensionalChannelSettingsUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboTimeConstantValue;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeConstantUnit;
    }
}
