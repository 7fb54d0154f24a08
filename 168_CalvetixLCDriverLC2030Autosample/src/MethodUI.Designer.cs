using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// メソッドの画面のUIです。
    /// </summary>
    public partial class MethodUI : Calvetix.LCDriver.LC2030.IntegratedBaseUI.MethodBaseUI
    {
        /// <summary>
        /// This method is required for Windows Forms designer support.<br />
        /// Do not change the method contents inside the source code editor. The Forms designer might<br />
        /// not be able to load this method if it was changed manually.
        /// </summary>
        /// <remarks>
        /// コードビューで InitializeComponent メソッドが見つからないと、デザイナでエラーが発生する。
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            this._ultraCheckAutosampler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._tableLayoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this._generalSettingsUI = new Calvetix.LCDriver.LC2030.Autosampler.GeneralSettingsUI();
            this._rinseSettingsUI = new Calvetix.LCDriver.LC2030.Autosampler.RinseSettingsUI();
            this._ultraExpandableSampleRackSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableFlowProgramPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._sampleRackSettingsUI = new Calvetix.LCDriver.LC2030.Autosampler.SampleRackSettingsUI();
            this._ultraExpandableInjectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._injectionSettingsUI = new Calvetix.LCDriver.LC2030.Autosampler.InjectionSettingsUI();
            this._ultraExpandableAcquisitionCycleOptimization = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._acquisitionCycleTimeOptimizationUI = new Calvetix.LCDriver.LC2030.Autosampler.AcquisitionCycleTimeOptimizationUI();
            this._ultraExpandableRinseSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._advancedRinseSettingsUI = new Calvetix.LCDriver.LC2030.Autosampler.AdvancedRinseSettingsUI();
            this._ultraExpandablePurgeSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._purgeSettingUI = new Calvetix.LCDriver.LC2030.Autosampler.PurgeSettingUI();
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autopurgeSettingsUI = new Calvetix.LCDriver.LC2030.Autosampler.AutopurgeSettingUI();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraExpandablePretreat = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxPretreat = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraPanelPretreatUI = new Infragistics.Win.Misc.UltraPanel();
            this._pretreatUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatUI();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this._tableLayoutPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSampleRackSettings)).BeginInit();
            this._ultraExpandableSampleRackSettings.SuspendLayout();
            this._ultraExpandableFlowProgramPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableInjectionSettings)).BeginInit();
            this._ultraExpandableInjectionSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAcquisitionCycleOptimization)).BeginInit();
            this._ultraExpandableAcquisitionCycleOptimization.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRinseSettings)).BeginInit();
            this._ultraExpandableRinseSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePurgeSettings)).BeginInit();
            this._ultraExpandablePurgeSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePretreat)).BeginInit();
            this._ultraExpandablePretreat.SuspendLayout();
            this._ultraExpandableGroupBoxPretreat.SuspendLayout();
            this._ultraPanelPretreatUI.ClientArea.SuspendLayout();
            this._ultraPanelPretreatUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.MethodUI_Sampler;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraExpandablePretreat);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckAutosampler);
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanelGeneral);
            this._ultraPanelMain.SizeChanged += new System.EventHandler(this._ultraPanelMain_SizeChanged);
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutoPurge);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandablePurgeSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableRinseSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAcquisitionCycleOptimization);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableInjectionSettings);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableSampleRackSettings);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraCheckAutosampler
            // 
            this._ultraCheckAutosampler.Checked = true;
            this._ultraCheckAutosampler.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckAutosampler.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "UseAutosampler", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckAutosampler, "_ultraCheckAutosampler");
            this._ultraCheckAutosampler.Name = "_ultraCheckAutosampler";
            this._ultraCheckAutosampler.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckAutosampler_ValidateCheckState);
            this._ultraCheckAutosampler.CheckedChanged += new System.EventHandler(this._ultraCheckAutosampler_CheckedValueChanged);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
            // 
            // _tableLayoutPanelGeneral
            // 
            resources.ApplyResources(this._tableLayoutPanelGeneral, "_tableLayoutPanelGeneral");
            this._tableLayoutPanelGeneral.Controls.Add(this._generalSettingsUI, 0, 0);
            this._tableLayoutPanelGeneral.Controls.Add(this._rinseSettingsUI, 0, 1);
            this._tableLayoutPanelGeneral.Name = "_tableLayoutPanelGeneral";
            // 
            // _generalSettingsUI
            // 
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.IsDirty = false;
            this._generalSettingsUI.Name = "_generalSettingsUI";
            // 
            // _rinseSettingsUI
            // 
            resources.ApplyResources(this._rinseSettingsUI, "_rinseSettingsUI");
            this._rinseSettingsUI.Name = "_rinseSettingsUI";
            // 
            // _ultraExpandableSampleRackSettings
            // 
            this._ultraExpandableSampleRackSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableSampleRackSettings.Controls.Add(this._ultraExpandableFlowProgramPanel);
            resources.ApplyResources(this._ultraExpandableSampleRackSettings, "_ultraExpandableSampleRackSettings");
            this._ultraExpandableSampleRackSettings.Expanded = false;
            this._ultraExpandableSampleRackSettings.ExpandedSize = new System.Drawing.Size(360, 108);
            this._ultraExpandableSampleRackSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableSampleRackSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableSampleRackSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableSampleRackSettings.Name = "_ultraExpandableSampleRackSettings";
            // 
            // _ultraExpandableFlowProgramPanel
            // 
            resources.ApplyResources(this._ultraExpandableFlowProgramPanel, "_ultraExpandableFlowProgramPanel");
            this._ultraExpandableFlowProgramPanel.Controls.Add(this._sampleRackSettingsUI);
            this._ultraExpandableFlowProgramPanel.Name = "_ultraExpandableFlowProgramPanel";
            // 
            // _sampleRackSettingsUI
            // 
            resources.ApplyResources(this._sampleRackSettingsUI, "_sampleRackSettingsUI");
            this._sampleRackSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._sampleRackSettingsUI.IsDirty = false;
            this._sampleRackSettingsUI.Name = "_sampleRackSettingsUI";
            // 
            // _ultraExpandableInjectionSettings
            // 
            this._ultraExpandableInjectionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableInjectionSettings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableInjectionSettings, "_ultraExpandableInjectionSettings");
            this._ultraExpandableInjectionSettings.Expanded = false;
            this._ultraExpandableInjectionSettings.ExpandedSize = new System.Drawing.Size(360, 81);
            this._ultraExpandableInjectionSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableInjectionSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableInjectionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableInjectionSettings.Name = "_ultraExpandableInjectionSettings";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._injectionSettingsUI);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _injectionSettingsUI
            // 
            resources.ApplyResources(this._injectionSettingsUI, "_injectionSettingsUI");
            this._injectionSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._injectionSettingsUI.Name = "_injectionSettingsUI";
            // 
            // _ultraExpandableAcquisitionCycleOptimization
            // 
            this._ultraExpandableAcquisitionCycleOptimization.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAcquisitionCycleOptimization.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableAcquisitionCycleOptimization, "_ultraExpandableAcquisitionCycleOptimization");
            this._ultraExpandableAcquisitionCycleOptimization.Expanded = false;
            this._ultraExpandableAcquisitionCycleOptimization.ExpandedSize = new System.Drawing.Size(360, 82);
            this._ultraExpandableAcquisitionCycleOptimization.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAcquisitionCycleOptimization.Name = "_ultraExpandableAcquisitionCycleOptimization";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._acquisitionCycleTimeOptimizationUI);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _acquisitionCycleTimeOptimizationUI
            // 
            resources.ApplyResources(this._acquisitionCycleTimeOptimizationUI, "_acquisitionCycleTimeOptimizationUI");
            this._acquisitionCycleTimeOptimizationUI.Name = "_acquisitionCycleTimeOptimizationUI";
            // 
            // _ultraExpandableRinseSettings
            // 
            this._ultraExpandableRinseSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableRinseSettings.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._ultraExpandableRinseSettings, "_ultraExpandableRinseSettings");
            this._ultraExpandableRinseSettings.Expanded = false;
            this._ultraExpandableRinseSettings.ExpandedSize = new System.Drawing.Size(360, 134);
            this._ultraExpandableRinseSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRinseSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableRinseSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableRinseSettings.Name = "_ultraExpandableRinseSettings";
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedRinseSettingsUI);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _advancedRinseSettingsUI
            // 
            resources.ApplyResources(this._advancedRinseSettingsUI, "_advancedRinseSettingsUI");
            this._advancedRinseSettingsUI.Name = "_advancedRinseSettingsUI";
            // 
            // _ultraExpandablePurgeSettings
            // 
            this._ultraExpandablePurgeSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandablePurgeSettings.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._ultraExpandablePurgeSettings, "_ultraExpandablePurgeSettings");
            this._ultraExpandablePurgeSettings.Expanded = false;
            this._ultraExpandablePurgeSettings.ExpandedSize = new System.Drawing.Size(360, 57);
            this._ultraExpandablePurgeSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandablePurgeSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandablePurgeSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandablePurgeSettings.Name = "_ultraExpandablePurgeSettings";
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._purgeSettingUI);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _purgeSettingUI
            // 
            resources.ApplyResources(this._purgeSettingUI, "_purgeSettingUI");
            this._purgeSettingUI.Name = "_purgeSettingUI";
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAutoPurge.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(360, 53);
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this._autopurgeSettingsUI);
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // _autopurgeSettingsUI
            // 
            resources.ApplyResources(this._autopurgeSettingsUI, "_autopurgeSettingsUI");
            this._autopurgeSettingsUI.Name = "_autopurgeSettingsUI";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraExpandablePretreat
            // 
            this._ultraExpandablePretreat.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandablePretreat.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Far;
            this._ultraExpandablePretreat.Controls.Add(this._ultraExpandableGroupBoxPretreat);
            resources.ApplyResources(this._ultraExpandablePretreat, "_ultraExpandablePretreat");
            this._ultraExpandablePretreat.Expanded = false;
            this._ultraExpandablePretreat.ExpandedSize = new System.Drawing.Size(655, 503);
            this._ultraExpandablePretreat.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandablePretreat.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandablePretreat.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance1.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.icon_expand_right;
            this._ultraExpandablePretreat.HeaderCollapsedAppearance = appearance1;
            appearance2.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.icon_expand_left;
            this._ultraExpandablePretreat.HeaderExpandedAppearance = appearance2;
            this._ultraExpandablePretreat.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.LeftOnBorder;
            this._ultraExpandablePretreat.Name = "_ultraExpandablePretreat";
            this._ultraExpandablePretreat.UseAppStyling = false;
            this._ultraExpandablePretreat.WrapText = false;
            this._ultraExpandablePretreat.ExpandedStateChanged += new System.EventHandler(this._ultraExpandablePretreat_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxPretreat
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxPretreat, "_ultraExpandableGroupBoxPretreat");
            this._ultraExpandableGroupBoxPretreat.Controls.Add(this._ultraPanelPretreatUI);
            this._ultraExpandableGroupBoxPretreat.Name = "_ultraExpandableGroupBoxPretreat";
            // 
            // _ultraPanelPretreatUI
            // 
            this._ultraPanelPretreatUI.AutoScroll = true;
            // 
            // _ultraPanelPretreatUI.ClientArea
            // 
            this._ultraPanelPretreatUI.ClientArea.Controls.Add(this._pretreatUI);
            resources.ApplyResources(this._ultraPanelPretreatUI, "_ultraPanelPretreatUI");
            this._ultraPanelPretreatUI.Name = "_ultraPanelPretreatUI";
            // 
            // _pretreatUI
            // 
            resources.ApplyResources(this._pretreatUI, "_pretreatUI");
            this._pretreatUI.Name = "_pretreatUI";
            this._pretreatUI.ViewModel = null;
            // 
            // MethodUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DataBindings.Add(new System.Windows.Forms.Binding("ErrorMessageWithErrorProvider", this._bindingSource, "ErrorText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeaderIcon = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.MethodUI_Sampler;
            this.Name = "MethodUI";
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this._tableLayoutPanelGeneral.ResumeLayout(false);
            this._tableLayoutPanelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSampleRackSettings)).EndInit();
            this._ultraExpandableSampleRackSettings.ResumeLayout(false);
            this._ultraExpandableSampleRackSettings.PerformLayout();
            this._ultraExpandableFlowProgramPanel.ResumeLayout(false);
            this._ultraExpandableFlowProgramPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableInjectionSettings)).EndInit();
            this._ultraExpandableInjectionSettings.ResumeLayout(false);
            this._ultraExpandableInjectionSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAcquisitionCycleOptimization)).EndInit();
            this._ultraExpandableAcquisitionCycleOptimization.ResumeLayout(false);
            this._ultraExpandableAcquisitionCycleOptimization.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRinseSettings)).EndInit();
            this._ultraExpandableRinseSettings.ResumeLayout(false);
            this._ultraExpandableRinseSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePurgeSettings)).EndInit();
            this._ultraExpandablePurgeSettings.ResumeLayout(false);
            this._ultraExpandablePurgeSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePretreat)).EndInit();
            this._ultraExpandablePretreat.ResumeLayout(false);
            this._ultraExpandablePretreat.PerformLayout();
            this._ultraExpandableGroupBoxPretreat.ResumeLayout(false);
            this._ultraPanelPretreatUI.ClientArea.ResumeLayout(false);
            this._ultraPanelPretreatUI.ClientArea.PerformLayout();
            this._ultraPanelPretreatUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region private member
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutosampler;
        private TableLayoutPanel _tableLayoutPanelGeneral;
        private GeneralSettingsUI _generalSettingsUI;
        
        private RinseSettingsUI _rinseSettingsUI;
        private UltraExpandableGroupBox _ultraExpandableSampleRackSettings;
        private UltraExpandableGroupBoxPanel _ultraExpandableFlowProgramPanel;
        private UltraExpandableGroupBox _ultraExpandableInjectionSettings;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private UltraExpandableGroupBox _ultraExpandableAcquisitionCycleOptimization;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private UltraExpandableGroupBox _ultraExpandableRinseSettings;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private UltraExpandableGroupBox _ultraExpandablePurgeSettings;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private AutopurgeSettingUI _autopurgeSettingsUI;
        private PurgeSettingUI _purgeSettingUI;
        private AdvancedRinseSettingsUI _advancedRinseSettingsUI;
        private AcquisitionCycleTimeOptimizationUI _acquisitionCycleTimeOptimizationUI;
        private InjectionSettingsUI _injectionSettingsUI;
        private SampleRackSettingsUI _sampleRackSettingsUI;

        private BindingSource _bindingSource;
        private ErrorProvider _errorProvider;
        private UltraExpandableGroupBox _ultraExpandablePretreat;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPretreat;
        private UltraPanel _ultraPanelPretreatUI;
        private Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatUI _pretreatUI;
        #endregion
    }
}
