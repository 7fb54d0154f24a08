namespace Calvetix.LCDriver.LC2030.UVD
{
    partial class MethodUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            this._dataAcquisitionSettingUI = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.DataAcquisitionSettingUI();
            this._samplingRateUI = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.SamplingRateUI();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraLabelCh1Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericWavelengthCh1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelCh1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupWavelengthSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericWavelengthCh2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelCh2Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckCh2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelLamp = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboLamp = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboResponse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelResponse = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelResponseUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboPolarity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelPolarity = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericCellTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraExpandableAdvancedSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._advancedUI = new AdvancedUI();
            this._ultraExpandableRecorderSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._recycleValveUI = new RecycleValveUI();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupWavelengthSettings)).BeginInit();
            this._ultraGroupWavelengthSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCh2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPolarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvancedSettings)).BeginInit();
            this._ultraExpandableAdvancedSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRecorderSettings)).BeginInit();
            this._ultraExpandableRecorderSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Calvetix.LCDriver.LC2030.UVD.Properties.Resources.MethodUI_UVD;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanel);
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableRecorderSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvancedSettings);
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
            this._dataAcquisitionSettingUI.ErrorText = Calvetix.LCDriver.LC2030.UVD.Resources.NamedValues.Mark_1;
            this._dataAcquisitionSettingUI.IsDataAcquisition = true;
            this._dataAcquisitionSettingUI.IsReadOnly = false;
            this._dataAcquisitionSettingUI.Name = "_dataAcquisitionSettingUI";
            this._dataAcquisitionSettingUI.StopTimeText = "10.00";
            // 
            // _samplingRateUI
            // 
            this._samplingRateUI.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this._bindingSource, "SamplingRateSelectMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._samplingRateUI.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SamplingRate", true));
            this._samplingRateUI.IsReadOnly = false;
            resources.ApplyResources(this._samplingRateUI, "_samplingRateUI");
            this._samplingRateUI.Mode = 1;
            this._samplingRateUI.Name = "_samplingRateUI";
            this._samplingRateUI.Value = null;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
            // 
            // _ultraLabelCh1Unit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelCh1Unit.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelCh1Unit, "_ultraLabelCh1Unit");
            this._ultraLabelCh1Unit.Name = "_ultraLabelCh1Unit";
            // 
            // _ultraNumericWavelengthCh1
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericWavelengthCh1.Appearance = appearance5;
            this._ultraNumericWavelengthCh1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Wavelength1", true));
            this._ultraNumericWavelengthCh1.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthCh1, "_ultraNumericWavelengthCh1");
            this._ultraNumericWavelengthCh1.MaxLength = 15;
            this._ultraNumericWavelengthCh1.MaxValue = null;
            this._ultraNumericWavelengthCh1.MinValue = null;
            this._ultraNumericWavelengthCh1.Name = "_ultraNumericWavelengthCh1";
            this._ultraNumericWavelengthCh1.PromptChar = ' ';
            this._ultraNumericWavelengthCh1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelCh1
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelCh1.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelCh1, "_ultraLabelCh1");
            this._ultraLabelCh1.Name = "_ultraLabelCh1";
            // 
            // _ultraGroupWavelengthSettings
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraGroupWavelengthSettings.Appearance = appearance2;
            this._ultraGroupWavelengthSettings.Controls.Add(this._ultraNumericWavelengthCh2);
            this._ultraGroupWavelengthSettings.Controls.Add(this._ultraLabelCh2Unit);
            this._ultraGroupWavelengthSettings.Controls.Add(this._ultraCheckCh2);
            this._ultraGroupWavelengthSettings.Controls.Add(this._ultraNumericWavelengthCh1);
            this._ultraGroupWavelengthSettings.Controls.Add(this._ultraLabelCh1Unit);
            this._ultraGroupWavelengthSettings.Controls.Add(this._ultraLabelCh1);
            this._ultraGroupWavelengthSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupWavelengthSettings, "_ultraGroupWavelengthSettings");
            this._ultraGroupWavelengthSettings.Name = "_ultraGroupWavelengthSettings";
            // 
            // _ultraNumericWavelengthCh2
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericWavelengthCh2.Appearance = appearance3;
            this._ultraNumericWavelengthCh2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Wavelength2", true));
            this._ultraNumericWavelengthCh2.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWavelengthCh2, "_ultraNumericWavelengthCh2");
            this._ultraNumericWavelengthCh2.MaxLength = 15;
            this._ultraNumericWavelengthCh2.MaxValue = null;
            this._ultraNumericWavelengthCh2.MinValue = null;
            this._ultraNumericWavelengthCh2.Name = "_ultraNumericWavelengthCh2";
            this._ultraNumericWavelengthCh2.PromptChar = ' ';
            this._ultraNumericWavelengthCh2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelCh2Unit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelCh2Unit.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelCh2Unit, "_ultraLabelCh2Unit");
            this._ultraLabelCh2Unit.Name = "_ultraLabelCh2Unit";
            // 
            // _ultraCheckCh2
            // 
            this._ultraCheckCh2.Checked = true;
            this._ultraCheckCh2.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckCh2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "WavelengthMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckCh2, "_ultraCheckCh2");
            this._ultraCheckCh2.Name = "_ultraCheckCh2";
            this._ultraCheckCh2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckCh2.CheckedChanged += new System.EventHandler(this._ultraCheckCh2_CheckedChanged);
            // 
            // _ultraLabelLamp
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelLamp.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelLamp, "_ultraLabelLamp");
            this._ultraLabelLamp.Name = "_ultraLabelLamp";
            // 
            // _ultraComboLamp
            // 
            this._ultraComboLamp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "Lamp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboLamp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboLamp, "_ultraComboLamp");
            this._ultraComboLamp.Name = "_ultraComboLamp";
            // 
            // _ultraComboResponse
            // 
            this._ultraComboResponse.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "Response", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboResponse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboResponse, "_ultraComboResponse");
            this._ultraComboResponse.Name = "_ultraComboResponse";
            // 
            // _ultraLabelResponse
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelResponse.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelResponse, "_ultraLabelResponse");
            this._ultraLabelResponse.Name = "_ultraLabelResponse";
            // 
            // _ultraLabelResponseUnit
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelResponseUnit.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelResponseUnit, "_ultraLabelResponseUnit");
            this._ultraLabelResponseUnit.Name = "_ultraLabelResponseUnit";
            // 
            // _ultraComboPolarity
            // 
            this._ultraComboPolarity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "Polarity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboPolarity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboPolarity, "_ultraComboPolarity");
            this._ultraComboPolarity.Name = "_ultraComboPolarity";
            // 
            // _ultraLabelPolarity
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelPolarity.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelPolarity, "_ultraLabelPolarity");
            this._ultraLabelPolarity.Name = "_ultraLabelPolarity";
            // 
            // _ultraNumericCellTemperature
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericCellTemperature.Appearance = appearance10;
            this._ultraNumericCellTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "CellTemperature", true));
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaxLength = 15;
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelTemperatureUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelTemperatureUnit.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelTemperatureUnit, "_ultraLabelTemperatureUnit");
            this._ultraLabelTemperatureUnit.Name = "_ultraLabelTemperatureUnit";
            // 
            // _ultraCheckTemperature
            // 
            this._ultraCheckTemperature.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "UseTemperatureControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckTemperature, "_ultraCheckTemperature");
            this._ultraCheckTemperature.Name = "_ultraCheckTemperature";
            this._ultraCheckTemperature.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckTemperature.CheckedChanged += new System.EventHandler(this._ultraCheckTemperature_CheckedChanged);
            // 
            // _ultraExpandableAdvancedSettings
            // 
            this._ultraExpandableAdvancedSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAdvancedSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAdvancedSettings, "_ultraExpandableAdvancedSettings");
            this._ultraExpandableAdvancedSettings.Expanded = false;
            this._ultraExpandableAdvancedSettings.ExpandedSize = new System.Drawing.Size(378, 105);
            this._ultraExpandableAdvancedSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvancedSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvancedSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAdvancedSettings.Name = "_ultraExpandableAdvancedSettings";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._advancedUI);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.Name = "_advancedUI";
            // 
            // _ultraExpandableRecorderSettings
            // 
            this._ultraExpandableRecorderSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableRecorderSettings.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableRecorderSettings, "_ultraExpandableRecorderSettings");
            this._ultraExpandableRecorderSettings.Expanded = false;
            this._ultraExpandableRecorderSettings.ExpandedSize = new System.Drawing.Size(378, 105);
            this._ultraExpandableRecorderSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRecorderSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableRecorderSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableRecorderSettings.Name = "_ultraExpandableRecorderSettings";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._recycleValveUI);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _recycleValveUI
            // 
            this._recycleValveUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._recycleValveUI.IsDirty = false;
            resources.ApplyResources(this._recycleValveUI, "_recycleValveUI");
            this._recycleValveUI.Name = "_recycleValveUI";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._dataAcquisitionSettingUI, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelGeneral, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelLamp);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraCheckTemperature);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboLamp);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._samplingRateUI);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboPolarity);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraGroupWavelengthSettings);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelTemperatureUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelResponse);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraNumericCellTemperature);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboResponse);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelPolarity);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelResponseUnit);
            // 
            // _ultraPanelGeneral
            // 
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DataBindings.Add(new System.Windows.Forms.Binding("ErrorMessageWithErrorProvider", this._bindingSource, "ErrorText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeaderIcon = Calvetix.LCDriver.LC2030.UVD.Properties.Resources.MethodUI_UVD;
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this.Name = "MethodUI";
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupWavelengthSettings)).EndInit();
            this._ultraGroupWavelengthSettings.ResumeLayout(false);
            this._ultraGroupWavelengthSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWavelengthCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCh2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPolarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvancedSettings)).EndInit();
            this._ultraExpandableAdvancedSettings.ResumeLayout(false);
            this._ultraExpandableAdvancedSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRecorderSettings)).EndInit();
            this._ultraExpandableRecorderSettings.ResumeLayout(false);
            this._ultraExpandableRecorderSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.PerformLayout();
            this._ultraPanelGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Calvetix.LCDriver.LC2030.IntegratedBaseUI.DataAcquisitionSettingUI _dataAcquisitionSettingUI;
        private Calvetix.LCDriver.LC2030.IntegratedBaseUI.SamplingRateUI _samplingRateUI;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh1Unit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthCh1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh1;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupWavelengthSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCh2;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWavelengthCh2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh2Unit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelLamp;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboLamp;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboResponse;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelResponse;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelResponseUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPolarity;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPolarity;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemperature;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemperatureUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckTemperature;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvancedSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableRecorderSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private RecycleValveUI _recycleValveUI;
        private AdvancedUI _advancedUI;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;
    }
}
