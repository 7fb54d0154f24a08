namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class PretreatCoInjectionUI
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
            if (disposing && (components != null))
            {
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolumeUnit;
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatCoInjectionUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingCount;
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTime;
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolume;
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelComment;
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTotalInjectionVolumeUnit;
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMaxInjectionVolumeUnit;
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Calvetix.LCDriver.LCBaseUI.UIData.PretreatCoInjectionUIData pretreatCoInjectionUIData1 = new Calvetix.LCDriver.LCBaseUI.UIData.PretreatCoInjectionUIData();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraGroupBoxRight = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxLeft = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraLabelEqual = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMaxInjectionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTotalInjectionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMaxInjecionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionSetCoinjectionMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureBoxCoinjectionImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelInjectionSettings = new Infragistics.Win.Misc.UltraPanel();
            this._aspirationSettingsUI = new AspirationSettingsUI();
            this._coInjectionSettingsUI = new CoInjectionSettingsUI();
            this._ultraPanelMixingSettings = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBoxMixingSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericMixingVolume = new CalvetixNumericEditor();
            this._ultraNumericMixingCount = new CalvetixNumericEditor();
            this._ultraNumericWaitTime = new CalvetixNumericEditor();
            this._ultraPanelAirgapVolume = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEditorAirGapVolume = new CalvetixNumericEditor();
            this._ultraLabelAirGapVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelComment = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelMixingVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingCount = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingVolume = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTotalInjectionVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMaxInjectionVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetCoinjectionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this._ultraPanelInjectionSettings.ClientArea.SuspendLayout();
            this._ultraPanelInjectionSettings.SuspendLayout();
            this._ultraPanelMixingSettings.ClientArea.SuspendLayout();
            this._ultraPanelMixingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMixingSettings)).BeginInit();
            this.ultraGroupBoxMixingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).BeginInit();
            this._ultraPanelAirgapVolume.ClientArea.SuspendLayout();
            this._ultraPanelAirgapVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorAirGapVolume)).BeginInit();
            this._ultraPanelComment.ClientArea.SuspendLayout();
            this._ultraPanelComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelMixingVolumeUnit
            // 
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance35, "appearance35");
            _ultraLabelMixingVolumeUnit.Appearance = appearance35;
            resources.ApplyResources(_ultraLabelMixingVolumeUnit, "_ultraLabelMixingVolumeUnit");
            _ultraLabelMixingVolumeUnit.Name = "_ultraLabelMixingVolumeUnit";
            // 
            // _ultraLabelMixingCount
            // 
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance36, "appearance36");
            _ultraLabelMixingCount.Appearance = appearance36;
            resources.ApplyResources(_ultraLabelMixingCount, "_ultraLabelMixingCount");
            _ultraLabelMixingCount.Name = "_ultraLabelMixingCount";
            // 
            // _ultraLabelWaitTimeUnit
            // 
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance37, "appearance37");
            _ultraLabelWaitTimeUnit.Appearance = appearance37;
            resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            _ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelWaitTime
            // 
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance38, "appearance38");
            _ultraLabelWaitTime.Appearance = appearance38;
            resources.ApplyResources(_ultraLabelWaitTime, "_ultraLabelWaitTime");
            _ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
            // 
            // _ultraLabelMixingVolume
            // 
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance39, "appearance39");
            _ultraLabelMixingVolume.Appearance = appearance39;
            resources.ApplyResources(_ultraLabelMixingVolume, "_ultraLabelMixingVolume");
            _ultraLabelMixingVolume.Name = "_ultraLabelMixingVolume";
            // 
            // ultraLabel1
            // 
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance40, "appearance40");
            ultraLabel1.Appearance = appearance40;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraLabelComment
            // 
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelComment.Appearance = appearance41;
            resources.ApplyResources(_ultraLabelComment, "_ultraLabelComment");
            _ultraLabelComment.Name = "_ultraLabelComment";
            // 
            // _ultraLabelTotalInjectionVolumeUnit
            // 
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance42, "appearance42");
            _ultraLabelTotalInjectionVolumeUnit.Appearance = appearance42;
            resources.ApplyResources(_ultraLabelTotalInjectionVolumeUnit, "_ultraLabelTotalInjectionVolumeUnit");
            _ultraLabelTotalInjectionVolumeUnit.Name = "_ultraLabelTotalInjectionVolumeUnit";
            // 
            // _ultraLabelMaxInjectionVolumeUnit
            // 
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance43, "appearance43");
            _ultraLabelMaxInjectionVolumeUnit.Appearance = appearance43;
            resources.ApplyResources(_ultraLabelMaxInjectionVolumeUnit, "_ultraLabelMaxInjectionVolumeUnit");
            _ultraLabelMaxInjectionVolumeUnit.Name = "_ultraLabelMaxInjectionVolumeUnit";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(_ultraLabelMaxInjectionVolumeUnit);
            this.ultraPanel1.ClientArea.Controls.Add(_ultraLabelTotalInjectionVolumeUnit);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraGroupBoxRight);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraGroupBoxLeft);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelEqual);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelMaxInjectionVolume);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelTotalInjectionVolume);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelMaxInjecionVolume);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraOptionSetCoinjectionMode);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(appearance44, "appearance44");
            this.ultraLabel2.Appearance = appearance44;
            this.ultraLabel2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "TotalVolumeText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LCBaseUI.UIData.PretreatCoInjectionUIData);
            // 
            // _ultraGroupBoxRight
            // 
            resources.ApplyResources(this._ultraGroupBoxRight, "_ultraGroupBoxRight");
            this._ultraGroupBoxRight.Name = "_ultraGroupBoxRight";
            // 
            // _ultraGroupBoxLeft
            // 
            resources.ApplyResources(this._ultraGroupBoxLeft, "_ultraGroupBoxLeft");
            this._ultraGroupBoxLeft.Name = "_ultraGroupBoxLeft";
            // 
            // _ultraLabelEqual
            // 
            resources.ApplyResources(appearance45, "appearance45");
            this._ultraLabelEqual.Appearance = appearance45;
            resources.ApplyResources(this._ultraLabelEqual, "_ultraLabelEqual");
            this._ultraLabelEqual.Name = "_ultraLabelEqual";
            // 
            // _ultraLabelMaxInjectionVolume
            // 
            resources.ApplyResources(appearance46, "appearance46");
            this._ultraLabelMaxInjectionVolume.Appearance = appearance46;
            resources.ApplyResources(this._ultraLabelMaxInjectionVolume, "_ultraLabelMaxInjectionVolume");
            this._ultraLabelMaxInjectionVolume.Name = "_ultraLabelMaxInjectionVolume";
            // 
            // _ultraLabelTotalInjectionVolume
            // 
            resources.ApplyResources(appearance47, "appearance47");
            this._ultraLabelTotalInjectionVolume.Appearance = appearance47;
            resources.ApplyResources(this._ultraLabelTotalInjectionVolume, "_ultraLabelTotalInjectionVolume");
            this._ultraLabelTotalInjectionVolume.Name = "_ultraLabelTotalInjectionVolume";
            // 
            // _ultraLabelMaxInjecionVolume
            // 
            resources.ApplyResources(appearance48, "appearance48");
            this._ultraLabelMaxInjecionVolume.Appearance = appearance48;
            this._ultraLabelMaxInjecionVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MaxInjectionVolume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelMaxInjecionVolume, "_ultraLabelMaxInjecionVolume");
            this._ultraLabelMaxInjecionVolume.Name = "_ultraLabelMaxInjecionVolume";
            // 
            // _ultraOptionSetCoinjectionMode
            // 
            this._ultraOptionSetCoinjectionMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetCoinjectionMode.CheckedIndex = 0;
            this._ultraOptionSetCoinjectionMode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "UseAdvancedSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = false;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = true;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetCoinjectionMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this._ultraOptionSetCoinjectionMode, "_ultraOptionSetCoinjectionMode");
            this._ultraOptionSetCoinjectionMode.Name = "_ultraOptionSetCoinjectionMode";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this._ultraPictureBoxCoinjectionImage);
            this.ultraPanel2.ClientArea.Controls.Add(this.flowLayoutPanel1);
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // _ultraPictureBoxCoinjectionImage
            // 
            resources.ApplyResources(this._ultraPictureBoxCoinjectionImage, "_ultraPictureBoxCoinjectionImage");
            this._ultraPictureBoxCoinjectionImage.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureBoxCoinjectionImage.BorderShadowColor = System.Drawing.Color.Transparent;
            this._ultraPictureBoxCoinjectionImage.Image = resources.GetObject("_ultraPictureBoxCoinjectionImage.Image");
            this._ultraPictureBoxCoinjectionImage.Name = "_ultraPictureBoxCoinjectionImage";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this._ultraPanelInjectionSettings);
            this.flowLayoutPanel1.Controls.Add(this._ultraPanelMixingSettings);
            this.flowLayoutPanel1.Controls.Add(this._ultraPanelAirgapVolume);
            this.flowLayoutPanel1.Controls.Add(this._ultraPanelComment);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // _ultraPanelInjectionSettings
            // 
            resources.ApplyResources(this._ultraPanelInjectionSettings, "_ultraPanelInjectionSettings");
            this._ultraPanelInjectionSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelInjectionSettings.ClientArea
            // 
            this._ultraPanelInjectionSettings.ClientArea.Controls.Add(this._aspirationSettingsUI);
            this._ultraPanelInjectionSettings.ClientArea.Controls.Add(this._coInjectionSettingsUI);
            this._ultraPanelInjectionSettings.Name = "_ultraPanelInjectionSettings";
            // 
            // _aspirationSettingsUI
            // 
            resources.ApplyResources(this._aspirationSettingsUI, "_aspirationSettingsUI");
            this._aspirationSettingsUI.Name = "_aspirationSettingsUI";
            // 
            // _coInjectionSettingsUI
            // 
            resources.ApplyResources(this._coInjectionSettingsUI, "_coInjectionSettingsUI");
            this._coInjectionSettingsUI.Name = "_coInjectionSettingsUI";
            pretreatCoInjectionUIData1.AirgapVolumeText = null;
            pretreatCoInjectionUIData1.CoInjectionTiming = Calvetix.LCDriver.LCBaseUI.UIData.CoInjectionTiming.BeforeSample;
            pretreatCoInjectionUIData1.Comment = null;
            pretreatCoInjectionUIData1.MaxInjectionVolume = null;
            pretreatCoInjectionUIData1.MixingCountText = null;
            pretreatCoInjectionUIData1.MixingVolumeMaskDecimalPoint = 0;
            pretreatCoInjectionUIData1.MixingVolumeText = null;
            pretreatCoInjectionUIData1.MixingWaitTimeText = null;
            pretreatCoInjectionUIData1.ReadOnly = false;
            pretreatCoInjectionUIData1.ReagentTrayText = null;
            pretreatCoInjectionUIData1.ReagentVialText = null;
            pretreatCoInjectionUIData1.ReagentVolumeText = Calvetix.LCDriver.LCBaseUI.Properties.Resources.CoInjection_UseSampleVolume;
            pretreatCoInjectionUIData1.TotalVolumeText = "0.0";
            pretreatCoInjectionUIData1.UseAdvancedSetting = false;
            pretreatCoInjectionUIData1.UseSourceVolume = true;
            this._coInjectionSettingsUI.PretreatCoInjectionUIData = pretreatCoInjectionUIData1;
            // 
            // _ultraPanelMixingSettings
            // 
            resources.ApplyResources(this._ultraPanelMixingSettings, "_ultraPanelMixingSettings");
            this._ultraPanelMixingSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelMixingSettings.ClientArea
            // 
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(this.ultraGroupBoxMixingSettings);
            this._ultraPanelMixingSettings.Name = "_ultraPanelMixingSettings";
            // 
            // ultraGroupBoxMixingSettings
            // 
            this.ultraGroupBoxMixingSettings.Controls.Add(_ultraLabelMixingCount);
            this.ultraGroupBoxMixingSettings.Controls.Add(this._ultraNumericMixingVolume);
            this.ultraGroupBoxMixingSettings.Controls.Add(this._ultraNumericMixingCount);
            this.ultraGroupBoxMixingSettings.Controls.Add(_ultraLabelWaitTimeUnit);
            this.ultraGroupBoxMixingSettings.Controls.Add(_ultraLabelWaitTime);
            this.ultraGroupBoxMixingSettings.Controls.Add(this._ultraNumericWaitTime);
            this.ultraGroupBoxMixingSettings.Controls.Add(_ultraLabelMixingVolume);
            this.ultraGroupBoxMixingSettings.Controls.Add(_ultraLabelMixingVolumeUnit);
            resources.ApplyResources(this.ultraGroupBoxMixingSettings, "ultraGroupBoxMixingSettings");
            this.ultraGroupBoxMixingSettings.Name = "ultraGroupBoxMixingSettings";
            // 
            // _ultraNumericMixingVolume
            // 
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraNumericMixingVolume.Appearance = appearance15;
            this._ultraNumericMixingVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingVolumeText", true));
            this._ultraNumericMixingVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingVolume, "_ultraNumericMixingVolume");
            this._ultraNumericMixingVolume.MaskInput = "n.n";
            this._ultraNumericMixingVolume.MaxLength = 15;
            this._ultraNumericMixingVolume.MaxValue = null;
            this._ultraNumericMixingVolume.MinValue = null;
            this._ultraNumericMixingVolume.Name = "_ultraNumericMixingVolume";
            this._ultraNumericMixingVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMixingVolume.PromptChar = ' ';
            this._ultraNumericMixingVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericMixingCount
            // 
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraNumericMixingCount.Appearance = appearance16;
            this._ultraNumericMixingCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingCountText", true));
            this._ultraNumericMixingCount.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingCount, "_ultraNumericMixingCount");
            this._ultraNumericMixingCount.MaxLength = 15;
            this._ultraNumericMixingCount.MaxValue = null;
            this._ultraNumericMixingCount.MinValue = null;
            this._ultraNumericMixingCount.Name = "_ultraNumericMixingCount";
            this._ultraNumericMixingCount.PromptChar = ' ';
            this._ultraNumericMixingCount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericWaitTime
            // 
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraNumericWaitTime.Appearance = appearance17;
            this._ultraNumericWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingWaitTimeText", true));
            this._ultraNumericWaitTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWaitTime, "_ultraNumericWaitTime");
            this._ultraNumericWaitTime.MaskInput = "n.n";
            this._ultraNumericWaitTime.MaxLength = 15;
            this._ultraNumericWaitTime.MaxValue = null;
            this._ultraNumericWaitTime.MinValue = null;
            this._ultraNumericWaitTime.Name = "_ultraNumericWaitTime";
            this._ultraNumericWaitTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericWaitTime.PromptChar = ' ';
            this._ultraNumericWaitTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraPanelAirgapVolume
            // 
            // 
            // _ultraPanelAirgapVolume.ClientArea
            // 
            this._ultraPanelAirgapVolume.ClientArea.Controls.Add(this._ultraNumericEditorAirGapVolume);
            this._ultraPanelAirgapVolume.ClientArea.Controls.Add(this._ultraLabelAirGapVolume);
            this._ultraPanelAirgapVolume.ClientArea.Controls.Add(ultraLabel1);
            resources.ApplyResources(this._ultraPanelAirgapVolume, "_ultraPanelAirgapVolume");
            this._ultraPanelAirgapVolume.Name = "_ultraPanelAirgapVolume";
            // 
            // _ultraNumericEditorAirGapVolume
            // 
            resources.ApplyResources(appearance18, "appearance18");
            this._ultraNumericEditorAirGapVolume.Appearance = appearance18;
            this._ultraNumericEditorAirGapVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "AirgapVolumeText", true));
            this._ultraNumericEditorAirGapVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEditorAirGapVolume, "_ultraNumericEditorAirGapVolume");
            this._ultraNumericEditorAirGapVolume.MaskInput = "n.n";
            this._ultraNumericEditorAirGapVolume.MaxLength = 15;
            this._ultraNumericEditorAirGapVolume.MaxValue = null;
            this._ultraNumericEditorAirGapVolume.MinValue = null;
            this._ultraNumericEditorAirGapVolume.Name = "_ultraNumericEditorAirGapVolume";
            this._ultraNumericEditorAirGapVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEditorAirGapVolume.PromptChar = ' ';
            this._ultraNumericEditorAirGapVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelAirGapVolume
            // 
            resources.ApplyResources(appearance49, "appearance49");
            this._ultraLabelAirGapVolume.Appearance = appearance49;
            resources.ApplyResources(this._ultraLabelAirGapVolume, "_ultraLabelAirGapVolume");
            this._ultraLabelAirGapVolume.Name = "_ultraLabelAirGapVolume";
            // 
            // _ultraPanelComment
            // 
            // 
            // _ultraPanelComment.ClientArea
            // 
            this._ultraPanelComment.ClientArea.Controls.Add(_ultraLabelComment);
            this._ultraPanelComment.ClientArea.Controls.Add(this._ultraTextEditorComment);
            resources.ApplyResources(this._ultraPanelComment, "_ultraPanelComment");
            this._ultraPanelComment.Name = "_ultraPanelComment";
            // 
            // _ultraTextEditorComment
            // 
            this._ultraTextEditorComment.AlwaysInEditMode = true;
            this._ultraTextEditorComment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Comment", true));
            resources.ApplyResources(this._ultraTextEditorComment, "_ultraTextEditorComment");
            this._ultraTextEditorComment.MaxLength = 71680;
            this._ultraTextEditorComment.Name = "_ultraTextEditorComment";
            this._ultraTextEditorComment.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            // 
            // PretreatCoInjectionUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "PretreatCoInjectionUI";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetCoinjectionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this._ultraPanelInjectionSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelInjectionSettings.ClientArea.PerformLayout();
            this._ultraPanelInjectionSettings.ResumeLayout(false);
            this._ultraPanelInjectionSettings.PerformLayout();
            this._ultraPanelMixingSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelMixingSettings.ResumeLayout(false);
            this._ultraPanelMixingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxMixingSettings)).EndInit();
            this.ultraGroupBoxMixingSettings.ResumeLayout(false);
            this.ultraGroupBoxMixingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
            this._ultraPanelAirgapVolume.ClientArea.ResumeLayout(false);
            this._ultraPanelAirgapVolume.ClientArea.PerformLayout();
            this._ultraPanelAirgapVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorAirGapVolume)).EndInit();
            this._ultraPanelComment.ClientArea.ResumeLayout(false);
            this._ultraPanelComment.ClientArea.PerformLayout();
            this._ultraPanelComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxRight;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxLeft;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEqual;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMaxInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTotalInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMaxInjecionVolume;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetCoinjectionMode;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInjectionSettings;
        private AspirationSettingsUI _aspirationSettingsUI;
        private CoInjectionSettingsUI _coInjectionSettingsUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelMixingSettings;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxMixingSettings;
        private CalvetixNumericEditor _ultraNumericMixingVolume;
        private CalvetixNumericEditor _ultraNumericMixingCount;
        private CalvetixNumericEditor _ultraNumericWaitTime;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAirgapVolume;
        private CalvetixNumericEditor _ultraNumericEditorAirGapVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAirGapVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelComment;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBoxCoinjectionImage;
    }
}
