using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	partial class MethodUI
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel ultraLabelSampling;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeConstant;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
            Infragistics.Win.Misc.UltraLabel _ultraLabelCellTemperatureUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._3DimensionalChannelSettingsUI = new Calvetix.LCDriver.CBM20A.PDA.ThreeDimensionalChannelSettingsUI();
            this._analogSettingsUI = new Calvetix.LCDriver.CBM20A.PDA.AnalogSettingsUI();
            this._advancedUI = new Calvetix.LCDriver.CBM20A.PDA.AdvancedUI();
            this._referenceSettingUI = new Calvetix.LCDriver.CBM20A.PDA.ReferenceSettingUI();
            this._ultraLabelTimeConstantUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboTimeConstant = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraExpandable3DAcquisition = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableAnalog = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraComboTimeConstantValue = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableReferenceCorrectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._wavelengthSettingsUI = new Calvetix.LCDriver.CBM20A.PDA.WavelengthSettingsUI();
            this._ultraPanelCellTemperature = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericCellTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckCellTemperature = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTimeConstant = new Infragistics.Win.Misc.UltraLabel();
            this._dataAcquisitionUI = new Calvetix.LCDriver.CBM20A.PDA.DataAcquisitionUI();
            ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraLabelCellTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ultraExpandableGroupBoxPanel2.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            ultraExpandableGroupBoxPanel3.SuspendLayout();
            ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandable3DAcquisition)).BeginInit();
            this._ultraExpandable3DAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAnalog)).BeginInit();
            this._ultraExpandableAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableReferenceCorrectionSettings)).BeginInit();
            this._ultraExpandableReferenceCorrectionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this._ultraPanelCellTemperature.ClientArea.SuspendLayout();
            this._ultraPanelCellTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.PDA.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanel);
            this._ultraPanelMain.ClientArea.Controls.Add(this._dataAcquisitionUI);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAnalog);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableReferenceCorrectionSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandable3DAcquisition);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _timeProgramUI
            // 
            resources.ApplyResources(this._timeProgramUI, "_timeProgramUI");
            // 
            // ultraLabelSampling
            // 
            resources.ApplyResources(appearance7, "appearance7");
            ultraLabelSampling.Appearance = appearance7;
            resources.ApplyResources(ultraLabelSampling, "_ultraLabelSampling");
            ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelsamplingHzUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelSamplingTimeUnit.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelTimeConstant
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelTimeConstant.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelTimeConstant, "_ultraLabelTimeConstant");
            _ultraLabelTimeConstant.Name = "_ultraLabelTimeConstant";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Controls.Add(this._3DimensionalChannelSettingsUI);
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _3DimensionalChannelSettingsUI
            // 
            resources.ApplyResources(this._3DimensionalChannelSettingsUI, "_3DimensionalChannelSettingsUI");
            this._3DimensionalChannelSettingsUI.Name = "_3DimensionalChannelSettingsUI";
            this._3DimensionalChannelSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.childUI_DirtyEvent);
            this._3DimensionalChannelSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(this._analogSettingsUI);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _analogSettingsUI
            // 
            resources.ApplyResources(this._analogSettingsUI, "_analogSettingsUI");
            this._analogSettingsUI.Name = "_analogSettingsUI";
            this._analogSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.childUI_DirtyEvent);
            this._analogSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedUI);
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _advancedUI
            // 
            this._advancedUI.IsShowUVVutFilter = true;
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.LampTypeChanged += new System.EventHandler(this._advancedUI_LampTypeChanged);
            this._advancedUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.childUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            ultraExpandableGroupBoxPanel4.Controls.Add(this._referenceSettingUI);
            ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _referenceSettingUI
            // 
            resources.ApplyResources(this._referenceSettingUI, "_referenceSettingUI");
            this._referenceSettingUI.Name = "_referenceSettingUI";
            this._referenceSettingUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.childUI_DirtyEvent);
            this._referenceSettingUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _ultraLabelCellTemperatureUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelCellTemperatureUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelCellTemperatureUnit, "_ultraLabelCellTemperatureUnit");
            _ultraLabelCellTemperatureUnit.Name = "_ultraLabelCellTemperatureUnit";
            // 
            // _ultraLabelTimeConstantUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelTimeConstantUnit.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelTimeConstantUnit, "_ultraLabelTimeConstantUnit");
            this._ultraLabelTimeConstantUnit.Name = "_ultraLabelTimeConstantUnit";
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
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
            this._ultraOptionSetSampling.ItemSpacingVertical = 7;
            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this._ultraOptionSetSampling_ValueChanged);
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.ultraComboSampling_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.ultraComboSampling_ValueChanged);
            // 
            // _ultraComboTimeConstant
            // 
            this._ultraComboTimeConstant.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboTimeConstant, "_ultraComboTimeConstant");
            this._ultraComboTimeConstant.Name = "_ultraComboTimeConstant";
            this._ultraComboTimeConstant.ValueChanged += new System.EventHandler(this.ultraComboTimeConstant_ValueChanged);
            // 
            // _ultraExpandable3DAcquisition
            // 
            this._ultraExpandable3DAcquisition.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolidBorder;
            this._ultraExpandable3DAcquisition.Controls.Add(ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandable3DAcquisition, "_ultraExpandable3DAcquisition");
            this._ultraExpandable3DAcquisition.Expanded = false;
            this._ultraExpandable3DAcquisition.ExpandedSize = new System.Drawing.Size(378, 146);
            this._ultraExpandable3DAcquisition.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandable3DAcquisition.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandable3DAcquisition.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandable3DAcquisition.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraExpandable3DAcquisition.Name = "_ultraExpandable3DAcquisition";
            // 
            // _ultraExpandableAnalog
            // 
            this._ultraExpandableAnalog.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolidBorder;
            this._ultraExpandableAnalog.Controls.Add(ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAnalog, "_ultraExpandableAnalog");
            this._ultraExpandableAnalog.Expanded = false;
            this._ultraExpandableAnalog.ExpandedSize = new System.Drawing.Size(378, 237);
            this._ultraExpandableAnalog.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableAnalog.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAnalog.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAnalog.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraExpandableAnalog.Name = "_ultraExpandableAnalog";
            this._ultraExpandableAnalog.ExpandedStateChanged += new System.EventHandler(this.ExpandableAnalog_ExpandedStateChanged);
            // 
            // _ultraComboTimeConstantValue
            // 
            resources.ApplyResources(this._ultraComboTimeConstantValue, "_ultraComboTimeConstantValue");
            this._ultraComboTimeConstantValue.Name = "_ultraComboTimeConstantValue";
            this._ultraComboTimeConstantValue.ValueChanged += new System.EventHandler(this._ultraComboTimeConstantValue_ValueChanged);
            this._ultraComboTimeConstantValue.Leave += new System.EventHandler(this._ultraComboTimeConstantValue_Leave);
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolidBorder;
            this._ultraExpandableAdvanced.Controls.Add(ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(378, 130);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            // 
            // _ultraExpandableReferenceCorrectionSettings
            // 
            this._ultraExpandableReferenceCorrectionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolidBorder;
            this._ultraExpandableReferenceCorrectionSettings.Controls.Add(ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._ultraExpandableReferenceCorrectionSettings, "_ultraExpandableReferenceCorrectionSettings");
            this._ultraExpandableReferenceCorrectionSettings.Expanded = false;
            this._ultraExpandableReferenceCorrectionSettings.ExpandedSize = new System.Drawing.Size(378, 117);
            this._ultraExpandableReferenceCorrectionSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableReferenceCorrectionSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableReferenceCorrectionSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableReferenceCorrectionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            this._ultraExpandableReferenceCorrectionSettings.Name = "_ultraExpandableReferenceCorrectionSettings";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._wavelengthSettingsUI);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraPanelCellTemperature);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboSamplingHz);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboTimeConstant);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelsamplingHzUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboSamplingTime);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraComboTimeConstantValue);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelTimeConstant);
            this._ultraPanel.ClientArea.Controls.Add(ultraLabelSampling);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelTimeConstantUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraOptionSetSampling);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _wavelengthSettingsUI
            // 
            resources.ApplyResources(this._wavelengthSettingsUI, "_wavelengthSettingsUI");
            this._wavelengthSettingsUI.Name = "_wavelengthSettingsUI";
            this._wavelengthSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.childUI_DirtyEvent);
            this._wavelengthSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // _ultraPanelCellTemperature.ClientArea
            // 
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this._ultraNumericCellTemperature);
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(this._ultraCheckCellTemperature);
            this._ultraPanelCellTemperature.ClientArea.Controls.Add(_ultraLabelCellTemperatureUnit);
            resources.ApplyResources(this._ultraPanelCellTemperature, "_ultraPanelCellTemperature");
            this._ultraPanelCellTemperature.Name = "_ultraPanelCellTemperature";
            // 
            // _ultraNumericCellTemperature
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraNumericCellTemperature.Appearance = appearance1;
            this._ultraNumericCellTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericCellTemperature, "_ultraNumericCellTemperature");
            this._ultraNumericCellTemperature.MaskInput = "nnn";
            this._ultraNumericCellTemperature.MaxLength = 15;
            this._ultraNumericCellTemperature.MaxValue = null;
            this._ultraNumericCellTemperature.MinValue = null;
            this._ultraNumericCellTemperature.Name = "_ultraNumericCellTemperature";
            this._ultraNumericCellTemperature.PromptChar = ' ';
            this._ultraNumericCellTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericCellTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericCellTemperature.Leave += new System.EventHandler(this.UltraNumeric_Leave);
            // 
            // _ultraCheckCellTemperature
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckCellTemperature.Appearance = appearance2;
            this._ultraCheckCellTemperature.Checked = true;
            this._ultraCheckCellTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckCellTemperature, "_ultraCheckCellTemperature");
            this._ultraCheckCellTemperature.Name = "_ultraCheckCellTemperature";
            this._ultraCheckCellTemperature.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckCellTemperature_ValidateCheckState);
            this._ultraCheckCellTemperature.CheckedChanged += new System.EventHandler(this.UseCellTemperature_CheckedChanged);
            // 
            // _dataAcquisitionUI
            // 
            resources.ApplyResources(this._dataAcquisitionUI, "_dataAcquisitionUI");
            this._dataAcquisitionUI.Name = "_dataAcquisitionUI";
            this._dataAcquisitionUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.childUI_DirtyEvent);
            this._dataAcquisitionUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.childUI_AddErrorEvent);
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.PDA.Properties.Resources.icon_detector;
            this.HeaderText = "SPD-BELRARO";
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandable3DAcquisition)).EndInit();
            this._ultraExpandable3DAcquisition.ResumeLayout(false);
            this._ultraExpandable3DAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAnalog)).EndInit();
            this._ultraExpandableAnalog.ResumeLayout(false);
            this._ultraExpandableAnalog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboTimeConstantValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableReferenceCorrectionSettings)).EndInit();
            this._ultraExpandableReferenceCorrectionSettings.ResumeLayout(false);
            this._ultraExpandableReferenceCorrectionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanelCellTemperature.ClientArea.ResumeLayout(false);
            this._ultraPanelCellTemperature.ClientArea.PerformLayout();
            this._ultraPanelCellTemperature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericCellTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckCellTemperature)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private ThreeDimensionalChannelSettingsUI _3DimensionalChannelSettingsUI;
        private AnalogSettingsUI _analogSettingsUI;
        private AdvancedUI _advancedUI;
        private DataAcquisitionUI _dataAcquisitionUI;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboTimeConstant;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        private WavelengthSettingsUI _wavelengthSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandable3DAcquisition;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAnalog;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboTimeConstantValue;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableReferenceCorrectionSettings;
        private ReferenceSettingUI _referenceSettingUI;
        private ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckCellTemperature;
        private LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericCellTemperature;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelCellTemperature;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeConstantUnit;
	}
}
