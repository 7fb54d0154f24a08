namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class MethodUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutosampler;
        private Calvetix.LCDriver.CBM20A.Autosampler.GeneralSettingsUI _generalSettingsUI;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Calvetix.LCDriver.CBM20A.Autosampler.RinseSettingsUI _rinseSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableInjectionSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxInjectionSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandablePurgeSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableRinseSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Calvetix.LCDriver.CBM20A.Autosampler.InjectionSettingsUI _injectionSettingsUI;
        private Calvetix.LCDriver.CBM20A.Autosampler.AdvancedRinseSettingsUI _advancedRinseSettingsUI;
        private Calvetix.LCDriver.CBM20A.Autosampler.PurgeSettingsUI _purgeSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandablePretreat;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPretreat;
        private Calvetix.LCDriver.CBM20A.Autosampler.PretreatUI _pretreatUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableSampleRackSettings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxSampleRackSettings;
        private Calvetix.LCDriver.CBM20A.Autosampler.SampleRackSettingsUI _sampleRackSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAcquisitionCycleOptimization;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAcquisitionCycleTime;
        private Calvetix.LCDriver.CBM20A.Autosampler.AcquisitionCycleTimeOptimizationUI _acquisitionCycleTimeOptimizationUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxTimeProgram;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Calvetix.LCDriver.CBM20A.Autosampler.AutoPurgeSettingsUI _autoPurgeUI;
        private Calvetix.LCDriver.CBM20A.Autosampler.AdvancedRinseSettingsUI_SIL20A _advancedRinseSettingsUI_SIL20A;
        private Calvetix.LCDriver.CBM20A.Autosampler.PurgeSettingsUI_SIL20A _purgeSettingsUI_SIL20A;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            this._ultraCheckAutosampler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._generalSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.GeneralSettingsUI();
            this._rinseSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.RinseSettingsUI();
            this._ultraExpandablePurgeSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._purgeSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.PurgeSettingsUI();
            this._purgeSettingsUI_SIL20A = new Calvetix.LCDriver.CBM20A.Autosampler.PurgeSettingsUI_SIL20A();
            this._ultraExpandableRinseSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._advancedRinseSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.AdvancedRinseSettingsUI();
            this._advancedRinseSettingsUI_SIL20A = new Calvetix.LCDriver.CBM20A.Autosampler.AdvancedRinseSettingsUI_SIL20A();
            this._ultraExpandableAcquisitionCycleOptimization = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAcquisitionCycleTime = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._acquisitionCycleTimeOptimizationUI = new Calvetix.LCDriver.CBM20A.Autosampler.AcquisitionCycleTimeOptimizationUI();
            this._ultraExpandableInjectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxInjectionSettings = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._injectionSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.InjectionSettingsUI();
            this._ultraExpandableSampleRackSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxSampleRackSettings = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._sampleRackSettingsUI = new Calvetix.LCDriver.CBM20A.Autosampler.SampleRackSettingsUI();
            this._ultraExpandablePretreat = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxPretreat = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._pretreatUI = new Calvetix.LCDriver.CBM20A.Autosampler.PretreatUI();
            this._ultraExpandableGroupBoxTimeProgram = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autoPurgeUI = new Calvetix.LCDriver.CBM20A.Autosampler.AutoPurgeSettingsUI();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePurgeSettings)).BeginInit();
            this._ultraExpandablePurgeSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRinseSettings)).BeginInit();
            this._ultraExpandableRinseSettings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAcquisitionCycleOptimization)).BeginInit();
            this._ultraExpandableAcquisitionCycleOptimization.SuspendLayout();
            this._ultraExpandableGroupBoxAcquisitionCycleTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableInjectionSettings)).BeginInit();
            this._ultraExpandableInjectionSettings.SuspendLayout();
            this._ultraExpandableGroupBoxInjectionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSampleRackSettings)).BeginInit();
            this._ultraExpandableSampleRackSettings.SuspendLayout();
            this._ultraExpandableGroupBoxSampleRackSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePretreat)).BeginInit();
            this._ultraExpandablePretreat.SuspendLayout();
            this._ultraExpandableGroupBoxPretreat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.icon_autosampler;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraExpandablePretreat);
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanel);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckAutosampler);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            this._ultraPanelMain.SizeChanged += new System.EventHandler(this._ultraPanelMain_SizeChanged);
            // 
            // _ultraPanelAdvanced
            // 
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
            this._ultraExpandableTimeProgramUI.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            // 
            // _ultraCheckAutosampler
            // 
            this._ultraCheckAutosampler.Checked = true;
            this._ultraCheckAutosampler.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckAutosampler, "_ultraCheckAutosampler");
            this._ultraCheckAutosampler.Name = "_ultraCheckAutosampler";
            this._ultraCheckAutosampler.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckAutosampler_ValidateCheckState);
            this._ultraCheckAutosampler.CheckedValueChanged += new System.EventHandler(this._ultraCheckAutosampler_CheckedValueChanged);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._generalSettingsUI, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._rinseSettingsUI, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _generalSettingsUI
            // 
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.InjectionType = Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType.Loop;
            this._generalSettingsUI.IsDirty = false;
            this._generalSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30ACMP;
            this._generalSettingsUI.Name = "_generalSettingsUI";
            this._generalSettingsUI.RackChanger = true;
            this._generalSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._generalSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _rinseSettingsUI
            // 
            this._rinseSettingsUI.AdvancedRinseSettings = null;
            resources.ApplyResources(this._rinseSettingsUI, "_rinseSettingsUI");
            this._rinseSettingsUI.GeneralSettings = null;
            this._rinseSettingsUI.InjectionType = Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType.Direct;
            this._rinseSettingsUI.IsDirty = false;
            this._rinseSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;
            this._rinseSettingsUI.Name = "_rinseSettingsUI";
            this._rinseSettingsUI.PurgeSettings = null;
            this._rinseSettingsUI.RefPretreatUI = null;
            this._rinseSettingsUI.RinsePumpOption = true;
            this._rinseSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._rinseSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandablePurgeSettings
            // 
            this._ultraExpandablePurgeSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandablePurgeSettings.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            resources.ApplyResources(this._ultraExpandablePurgeSettings, "_ultraExpandablePurgeSettings");
            this._ultraExpandablePurgeSettings.Expanded = false;
            this._ultraExpandablePurgeSettings.ExpandedSize = new System.Drawing.Size(355, 190);
            this._ultraExpandablePurgeSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandablePurgeSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandablePurgeSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this._ultraExpandablePurgeSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._ultraExpandablePurgeSettings.Name = "_ultraExpandablePurgeSettings";
            this._ultraExpandablePurgeSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._purgeSettingsUI);
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this._purgeSettingsUI_SIL20A);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            // 
            // _purgeSettingsUI
            // 
            resources.ApplyResources(this._purgeSettingsUI, "_purgeSettingsUI");
            this._purgeSettingsUI.IsDirty = false;
            this._purgeSettingsUI.Name = "_purgeSettingsUI";
            this._purgeSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._purgeSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._purgeSettingsUI.SizeChanged += new System.EventHandler(this.AdvancedUserInterface_SizeChanged);
            // 
            // _purgeSettingsUI_SIL20A
            // 
            this._purgeSettingsUI_SIL20A.FormErrorBaseIndex = 0;
            this._purgeSettingsUI_SIL20A.IsDirty = false;
            resources.ApplyResources(this._purgeSettingsUI_SIL20A, "_purgeSettingsUI_SIL20A");
            this._purgeSettingsUI_SIL20A.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC;
            this._purgeSettingsUI_SIL20A.Name = "_purgeSettingsUI_SIL20A";
            this._purgeSettingsUI_SIL20A.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._purgeSettingsUI_SIL20A.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableRinseSettings
            // 
            this._ultraExpandableRinseSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableRinseSettings.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            resources.ApplyResources(this._ultraExpandableRinseSettings, "_ultraExpandableRinseSettings");
            this._ultraExpandableRinseSettings.Expanded = false;
            this._ultraExpandableRinseSettings.ExpandedSize = new System.Drawing.Size(355, 447);
            this._ultraExpandableRinseSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableRinseSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableRinseSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this._ultraExpandableRinseSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._ultraExpandableRinseSettings.Name = "_ultraExpandableRinseSettings";
            this._ultraExpandableRinseSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedRinseSettingsUI);
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this._advancedRinseSettingsUI_SIL20A);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // _advancedRinseSettingsUI
            // 
            resources.ApplyResources(this._advancedRinseSettingsUI, "_advancedRinseSettingsUI");
            this._advancedRinseSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._advancedRinseSettingsUI.InjectionType = Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType.Loop;
            this._advancedRinseSettingsUI.IsDirty = true;
            this._advancedRinseSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;
            this._advancedRinseSettingsUI.Name = "_advancedRinseSettingsUI";
            this._advancedRinseSettingsUI.RefPretratUI = null;
            this._advancedRinseSettingsUI.RinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType.ExternalOnly;
            this._advancedRinseSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedRinseSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._advancedRinseSettingsUI.SizeChanged += new System.EventHandler(this.AdvancedUserInterface_SizeChanged);
            // 
            // _advancedRinseSettingsUI_SIL20A
            // 
            this._advancedRinseSettingsUI_SIL20A.FormErrorBaseIndex = 0;
            this._advancedRinseSettingsUI_SIL20A.IsDirty = false;
            resources.ApplyResources(this._advancedRinseSettingsUI_SIL20A, "_advancedRinseSettingsUI_SIL20A");
            this._advancedRinseSettingsUI_SIL20A.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL20AC;
            this._advancedRinseSettingsUI_SIL20A.Name = "_advancedRinseSettingsUI_SIL20A";
            this._advancedRinseSettingsUI_SIL20A.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedRinseSettingsUI_SIL20A.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableAcquisitionCycleOptimization
            // 
            this._ultraExpandableAcquisitionCycleOptimization.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableAcquisitionCycleOptimization.Controls.Add(this._ultraExpandableGroupBoxAcquisitionCycleTime);
            resources.ApplyResources(this._ultraExpandableAcquisitionCycleOptimization, "_ultraExpandableAcquisitionCycleOptimization");
            this._ultraExpandableAcquisitionCycleOptimization.Expanded = false;
            this._ultraExpandableAcquisitionCycleOptimization.ExpandedSize = new System.Drawing.Size(355, 98);
            this._ultraExpandableAcquisitionCycleOptimization.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this._ultraExpandableAcquisitionCycleOptimization.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._ultraExpandableAcquisitionCycleOptimization.Name = "_ultraExpandableAcquisitionCycleOptimization";
            this._ultraExpandableAcquisitionCycleOptimization.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxAcquisitionCycleTime
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxAcquisitionCycleTime, "_ultraExpandableGroupBoxAcquisitionCycleTime");
            this._ultraExpandableGroupBoxAcquisitionCycleTime.Controls.Add(this._acquisitionCycleTimeOptimizationUI);
            this._ultraExpandableGroupBoxAcquisitionCycleTime.Name = "_ultraExpandableGroupBoxAcquisitionCycleTime";
            // 
            // _acquisitionCycleTimeOptimizationUI
            // 
            resources.ApplyResources(this._acquisitionCycleTimeOptimizationUI, "_acquisitionCycleTimeOptimizationUI");
            this._acquisitionCycleTimeOptimizationUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._acquisitionCycleTimeOptimizationUI.IsDirty = false;
            this._acquisitionCycleTimeOptimizationUI.Name = "_acquisitionCycleTimeOptimizationUI";
            this._acquisitionCycleTimeOptimizationUI.PretreatmentOverlapMode = Calvetix.LCDriver.CBM20A.Autosampler.MethodData.EnumPretreatmentOverlapMode.Off;
            this._acquisitionCycleTimeOptimizationUI.PretreatmentOverlapTime = 0D;
            this._acquisitionCycleTimeOptimizationUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._acquisitionCycleTimeOptimizationUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableInjectionSettings
            // 
            this._ultraExpandableInjectionSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableInjectionSettings.Controls.Add(this._ultraExpandableGroupBoxInjectionSettings);
            resources.ApplyResources(this._ultraExpandableInjectionSettings, "_ultraExpandableInjectionSettings");
            this._ultraExpandableInjectionSettings.Expanded = false;
            this._ultraExpandableInjectionSettings.ExpandedSize = new System.Drawing.Size(355, 272);
            this._ultraExpandableInjectionSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableInjectionSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableInjectionSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this._ultraExpandableInjectionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._ultraExpandableInjectionSettings.Name = "_ultraExpandableInjectionSettings";
            this._ultraExpandableInjectionSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxInjectionSettings
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxInjectionSettings, "_ultraExpandableGroupBoxInjectionSettings");
            this._ultraExpandableGroupBoxInjectionSettings.Controls.Add(this._injectionSettingsUI);
            this._ultraExpandableGroupBoxInjectionSettings.Name = "_ultraExpandableGroupBoxInjectionSettings";
            // 
            // _injectionSettingsUI
            // 
            resources.ApplyResources(this._injectionSettingsUI, "_injectionSettingsUI");
            this._injectionSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._injectionSettingsUI.InjectionType = Calvetix.LCDriver.CBM20A.Autosampler.ConfigData.EnumInjectionType.Loop;
            this._injectionSettingsUI.IsDirty = true;
            this._injectionSettingsUI.LoopVolume = 0;
            this._injectionSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;
            this._injectionSettingsUI.Name = "_injectionSettingsUI";
            this._injectionSettingsUI.NeedleLoopVolume = 0;
            this._injectionSettingsUI.RackChanger = false;
            this._injectionSettingsUI.RefPretreatUI = null;
            this._injectionSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._injectionSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableSampleRackSettings
            // 
            this._ultraExpandableSampleRackSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableSampleRackSettings.Controls.Add(this._ultraExpandableGroupBoxSampleRackSettings);
            resources.ApplyResources(this._ultraExpandableSampleRackSettings, "_ultraExpandableSampleRackSettings");
            this._ultraExpandableSampleRackSettings.Expanded = false;
            this._ultraExpandableSampleRackSettings.ExpandedSize = new System.Drawing.Size(355, 243);
            this._ultraExpandableSampleRackSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableSampleRackSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableSampleRackSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this._ultraExpandableSampleRackSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._ultraExpandableSampleRackSettings.Name = "_ultraExpandableSampleRackSettings";
            this._ultraExpandableSampleRackSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxSampleRackSettings
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxSampleRackSettings, "_ultraExpandableGroupBoxSampleRackSettings");
            this._ultraExpandableGroupBoxSampleRackSettings.Controls.Add(this._sampleRackSettingsUI);
            this._ultraExpandableGroupBoxSampleRackSettings.Name = "_ultraExpandableGroupBoxSampleRackSettings";
            // 
            // _sampleRackSettingsUI
            // 
            resources.ApplyResources(this._sampleRackSettingsUI, "_sampleRackSettingsUI");
            this._sampleRackSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._sampleRackSettingsUI.IsDirty = true;
            this._sampleRackSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumSamplerType.SIL30AC;
            this._sampleRackSettingsUI.Name = "_sampleRackSettingsUI";
            this._sampleRackSettingsUI.RackChanger = false;
            this._sampleRackSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._sampleRackSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._sampleRackSettingsUI.SizeChanged += new System.EventHandler(this.AdvancedUserInterface_SizeChanged);
            // 
            // _ultraExpandablePretreat
            // 
            this._ultraExpandablePretreat.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandablePretreat.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Far;
            this._ultraExpandablePretreat.Controls.Add(this._ultraExpandableGroupBoxPretreat);
            resources.ApplyResources(this._ultraExpandablePretreat, "_ultraExpandablePretreat");
            this._ultraExpandablePretreat.Expanded = false;
            this._ultraExpandablePretreat.ExpandedSize = new System.Drawing.Size(655, 503);
            this._ultraExpandablePretreat.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandablePretreat.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandablePretreat.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            appearance1.Image = global::Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.icon_expand_right;
            this._ultraExpandablePretreat.HeaderCollapsedAppearance = appearance1;
            appearance2.Image = global::Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.icon_expand_left;
            this._ultraExpandablePretreat.HeaderExpandedAppearance = appearance2;
            this._ultraExpandablePretreat.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.LeftOutsideBorder;
            this._ultraExpandablePretreat.Name = "_ultraExpandablePretreat";
            this._ultraExpandablePretreat.UseAppStyling = false;
            this._ultraExpandablePretreat.WrapText = false;
            this._ultraExpandablePretreat.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxPretreat
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxPretreat, "_ultraExpandableGroupBoxPretreat");
            this._ultraExpandableGroupBoxPretreat.Controls.Add(this._pretreatUI);
            this._ultraExpandableGroupBoxPretreat.Name = "_ultraExpandableGroupBoxPretreat";
            // 
            // _pretreatUI
            // 
            this._pretreatUI.IsDirty = false;
            resources.ApplyResources(this._pretreatUI, "_pretreatUI");
            this._pretreatUI.Name = "_pretreatUI";
            this._pretreatUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._pretreatUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableGroupBoxTimeProgram
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxTimeProgram, "_ultraExpandableGroupBoxTimeProgram");
            this._ultraExpandableGroupBoxTimeProgram.Name = "_ultraExpandableGroupBoxTimeProgram";
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableAutoPurge.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(355, 60);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._autoPurgeUI);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _autoPurgeUI
            // 
            this._autoPurgeUI.FormErrorBaseIndex = 0;
            this._autoPurgeUI.IsDirty = false;
            resources.ApplyResources(this._autoPurgeUI, "_autoPurgeUI");
            this._autoPurgeUI.MinimumSize = new System.Drawing.Size(219, 37);
            this._autoPurgeUI.Name = "_autoPurgeUI";
            this._autoPurgeUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._autoPurgeUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.icon_autosampler;
            this.HeaderText = "SIL-30AC";
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutosampler)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePurgeSettings)).EndInit();
            this._ultraExpandablePurgeSettings.ResumeLayout(false);
            this._ultraExpandablePurgeSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRinseSettings)).EndInit();
            this._ultraExpandableRinseSettings.ResumeLayout(false);
            this._ultraExpandableRinseSettings.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAcquisitionCycleOptimization)).EndInit();
            this._ultraExpandableAcquisitionCycleOptimization.ResumeLayout(false);
            this._ultraExpandableAcquisitionCycleOptimization.PerformLayout();
            this._ultraExpandableGroupBoxAcquisitionCycleTime.ResumeLayout(false);
            this._ultraExpandableGroupBoxAcquisitionCycleTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableInjectionSettings)).EndInit();
            this._ultraExpandableInjectionSettings.ResumeLayout(false);
            this._ultraExpandableInjectionSettings.PerformLayout();
            this._ultraExpandableGroupBoxInjectionSettings.ResumeLayout(false);
            this._ultraExpandableGroupBoxInjectionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSampleRackSettings)).EndInit();
            this._ultraExpandableSampleRackSettings.ResumeLayout(false);
            this._ultraExpandableSampleRackSettings.PerformLayout();
            this._ultraExpandableGroupBoxSampleRackSettings.ResumeLayout(false);
            this._ultraExpandableGroupBoxSampleRackSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandablePretreat)).EndInit();
            this._ultraExpandablePretreat.ResumeLayout(false);
            this._ultraExpandablePretreat.PerformLayout();
            this._ultraExpandableGroupBoxPretreat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 5000;

    }
}
