namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class PretreatDilutionUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード ///

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel ultraLabelSourceVial;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatDilutionUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelTrayNumber;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelVialNumber;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOffset;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDiluentVial;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDilutionFactor;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTotalVolume;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTtoalVolumeUnit;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDiluteTo;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDiluteUnit;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTime;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingUpperAir;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingCount;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelMixingVolume;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolumeUnit;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelComment;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this._ultraComboDiluentVial = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraComboSourceVial = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraOptionSetMixingUpperAir = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonApply = new Infragistics.Win.Misc.UltraButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupVialSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericDiluentVial = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericDiluentTray = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericSourceOffset = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericSourceVial = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericSourceTray = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraGroupDilutionSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericTotalVolume = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericDiluteTo = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericDilutionFactor = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraGroupMixingSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraNumericMixingVolume = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericMixingCount = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            this._ultraNumericWaitTime = new Calvetix.LCDriver.LCBaseUI.CalvetixNumericEditor();
            ultraLabelSourceVial = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTrayNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelVialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOffset = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDiluentVial = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDilutionFactor = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTotalVolume = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTtoalVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDiluteTo = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDiluteUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingUpperAir = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingCount = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelMixingVolume = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDiluentVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupVialSettings)).BeginInit();
            this._ultraGroupVialSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupDilutionSettings)).BeginInit();
            this._ultraGroupDilutionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluteTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDilutionFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupMixingSettings)).BeginInit();
            this._ultraGroupMixingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelSourceVial
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            ultraLabelSourceVial.Appearance = appearance1;
            resources.ApplyResources(ultraLabelSourceVial, "_ultraLabelSourceVial");
            ultraLabelSourceVial.Name = "_ultraLabelSourceVial";
            // 
            // _ultraLabelTrayNumber
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelTrayNumber.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelTrayNumber, "_ultraLabelTrayNumber");
            _ultraLabelTrayNumber.Name = "_ultraLabelTrayNumber";
            // 
            // _ultraLabelVialNumber
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelVialNumber.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelVialNumber, "_ultraLabelVialNumber");
            _ultraLabelVialNumber.Name = "_ultraLabelVialNumber";
            // 
            // _ultraLabelOffset
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelOffset.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelOffset, "_ultraLabelOffset");
            _ultraLabelOffset.Name = "_ultraLabelOffset";
            // 
            // _ultraLabelDiluentVial
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelDiluentVial.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelDiluentVial, "_ultraLabelDiluentVial");
            _ultraLabelDiluentVial.Name = "_ultraLabelDiluentVial";
            // 
            // _ultraLabelDilutionFactor
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelDilutionFactor.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelDilutionFactor, "_ultraLabelDilutionFactor");
            _ultraLabelDilutionFactor.Name = "_ultraLabelDilutionFactor";
            // 
            // _ultraLabelTotalVolume
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelTotalVolume.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelTotalVolume, "_ultraLabelTotalVolume");
            _ultraLabelTotalVolume.Name = "_ultraLabelTotalVolume";
            // 
            // _ultraLabelTtoalVolumeUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelTtoalVolumeUnit.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelTtoalVolumeUnit, "_ultraLabelTtoalVolumeUnit");
            _ultraLabelTtoalVolumeUnit.Name = "_ultraLabelTtoalVolumeUnit";
            // 
            // _ultraLabelDiluteTo
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelDiluteTo.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelDiluteTo, "_ultraLabelDiluteTo");
            _ultraLabelDiluteTo.Name = "_ultraLabelDiluteTo";
            // 
            // _ultraLabelDiluteUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelDiluteUnit.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelDiluteUnit, "_ultraLabelDiluteUnit");
            _ultraLabelDiluteUnit.Name = "_ultraLabelDiluteUnit";
            // 
            // _ultraLabelWaitTimeUnit
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelWaitTimeUnit.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            _ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelWaitTime
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelWaitTime.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelWaitTime, "_ultraLabelWaitTime");
            _ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
            // 
            // _ultraLabelMixingUpperAir
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelMixingUpperAir.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelMixingUpperAir, "_ultraLabelMixingUpperAir");
            _ultraLabelMixingUpperAir.Name = "_ultraLabelMixingUpperAir";
            // 
            // _ultraLabelMixingCount
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelMixingCount.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelMixingCount, "_ultraLabelMixingCount");
            _ultraLabelMixingCount.Name = "_ultraLabelMixingCount";
            // 
            // ultraLabelMixingVolume
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            ultraLabelMixingVolume.Appearance = appearance15;
            resources.ApplyResources(ultraLabelMixingVolume, "_ultraLabelMixingVolume");
            ultraLabelMixingVolume.Name = "_ultraLabelMixingVolume";
            // 
            // _ultraLabelMixingVolumeUnit
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            _ultraLabelMixingVolumeUnit.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelMixingVolumeUnit, "_ultraLabelMixingVolumeUnit");
            _ultraLabelMixingVolumeUnit.Name = "_ultraLabelMixingVolumeUnit";
            // 
            // _ultraLabelComment
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance17");
            _ultraLabelComment.Appearance = appearance17;
            resources.ApplyResources(_ultraLabelComment, "_ultraLabelComment");
            _ultraLabelComment.Name = "_ultraLabelComment";
            // 
            // _ultraComboDiluentVial
            // 
            this._ultraComboDiluentVial.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "EnumDiluentVialSetting", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboDiluentVial.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboDiluentVial, "_ultraComboDiluentVial");
            this._ultraComboDiluentVial.Name = "_ultraComboDiluentVial";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LCBaseUI.UIData.PretreatDilutionUIData);
            // 
            // _ultraComboSourceVial
            // 
            this._ultraComboSourceVial.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SourceVial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboSourceVial.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSourceVial, "_ultraComboSourceVial");
            this._ultraComboSourceVial.Name = "_ultraComboSourceVial";
            // 
            // _ultraOptionSetMixingUpperAir
            // 
            this._ultraOptionSetMixingUpperAir.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetMixingUpperAir.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "UseMixingUpperAir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetMixingUpperAir.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this._ultraOptionSetMixingUpperAir, "_ultraOptionSetMixingUpperAir");
            this._ultraOptionSetMixingUpperAir.Name = "_ultraOptionSetMixingUpperAir";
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
            // _ultraButtonApply
            // 
            resources.ApplyResources(this._ultraButtonApply, "_ultraButtonApply");
            this._ultraButtonApply.Name = "_ultraButtonApply";
            this._ultraButtonApply.Click += new System.EventHandler(this._ultraButtonApply_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraGroupVialSettings
            // 
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupVialSettings.Appearance = appearance18;
            this._ultraGroupVialSettings.Controls.Add(this._ultraNumericDiluentVial);
            this._ultraGroupVialSettings.Controls.Add(ultraLabelSourceVial);
            this._ultraGroupVialSettings.Controls.Add(this._ultraNumericDiluentTray);
            this._ultraGroupVialSettings.Controls.Add(this._ultraComboSourceVial);
            this._ultraGroupVialSettings.Controls.Add(this._ultraComboDiluentVial);
            this._ultraGroupVialSettings.Controls.Add(_ultraLabelTrayNumber);
            this._ultraGroupVialSettings.Controls.Add(_ultraLabelDiluentVial);
            this._ultraGroupVialSettings.Controls.Add(_ultraLabelVialNumber);
            this._ultraGroupVialSettings.Controls.Add(this._ultraNumericSourceOffset);
            this._ultraGroupVialSettings.Controls.Add(_ultraLabelOffset);
            this._ultraGroupVialSettings.Controls.Add(this._ultraNumericSourceVial);
            this._ultraGroupVialSettings.Controls.Add(this._ultraNumericSourceTray);
            this._ultraGroupVialSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraGroupVialSettings, "_ultraGroupVialSettings");
            this._ultraGroupVialSettings.Name = "_ultraGroupVialSettings";
            // 
            // _ultraNumericDiluentVial
            // 
            resources.ApplyResources(appearance27, "appearance27");
            this._ultraNumericDiluentVial.Appearance = appearance27;
            this._ultraNumericDiluentVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DilutionVialNumberText", true));
            this._ultraNumericDiluentVial.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "DilutionVialNumberEnabled", true));
            resources.ApplyResources(this._ultraNumericDiluentVial, "_ultraNumericDiluentVial");
            this._ultraNumericDiluentVial.IsRoundDigit = false;
            this._ultraNumericDiluentVial.MaxLength = 15;
            this._ultraNumericDiluentVial.MaxValue = null;
            this._ultraNumericDiluentVial.MinValue = null;
            this._ultraNumericDiluentVial.Name = "_ultraNumericDiluentVial";
            this._ultraNumericDiluentVial.PromptChar = ' ';
            this._ultraNumericDiluentVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericDiluentTray
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this._ultraNumericDiluentTray.Appearance = appearance28;
            this._ultraNumericDiluentTray.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DilutionVialTrayNumberText", true));
            this._ultraNumericDiluentTray.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "DilutionVialTrayNumberEnabled", true));
            resources.ApplyResources(this._ultraNumericDiluentTray, "_ultraNumericDiluentTray");
            this._ultraNumericDiluentTray.IsRoundDigit = false;
            this._ultraNumericDiluentTray.MaxLength = 15;
            this._ultraNumericDiluentTray.MaxValue = null;
            this._ultraNumericDiluentTray.MinValue = null;
            this._ultraNumericDiluentTray.Name = "_ultraNumericDiluentTray";
            this._ultraNumericDiluentTray.PromptChar = ' ';
            this._ultraNumericDiluentTray.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericSourceOffset
            // 
            resources.ApplyResources(appearance29, "appearance29");
            this._ultraNumericSourceOffset.Appearance = appearance29;
            this._ultraNumericSourceOffset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialOffsetText", true));
            this._ultraNumericSourceOffset.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "SourceVialOffsetEnabled", true));
            this._ultraNumericSourceOffset.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSourceOffset, "_ultraNumericSourceOffset");
            this._ultraNumericSourceOffset.MaxLength = 15;
            this._ultraNumericSourceOffset.MaxValue = null;
            this._ultraNumericSourceOffset.MinValue = null;
            this._ultraNumericSourceOffset.Name = "_ultraNumericSourceOffset";
            this._ultraNumericSourceOffset.PromptChar = ' ';
            this._ultraNumericSourceOffset.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericSourceVial
            // 
            resources.ApplyResources(appearance30, "appearance30");
            this._ultraNumericSourceVial.Appearance = appearance30;
            this._ultraNumericSourceVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialNumberText", true));
            this._ultraNumericSourceVial.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "SourceVialNumberEnabled", true));
            resources.ApplyResources(this._ultraNumericSourceVial, "_ultraNumericSourceVial");
            this._ultraNumericSourceVial.IsRoundDigit = false;
            this._ultraNumericSourceVial.MaxLength = 15;
            this._ultraNumericSourceVial.MaxValue = null;
            this._ultraNumericSourceVial.MinValue = null;
            this._ultraNumericSourceVial.Name = "_ultraNumericSourceVial";
            this._ultraNumericSourceVial.PromptChar = ' ';
            this._ultraNumericSourceVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericSourceTray
            // 
            resources.ApplyResources(appearance31, "appearance31");
            this._ultraNumericSourceTray.Appearance = appearance31;
            this._ultraNumericSourceTray.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SourceVialTrayNumberText", true));
            this._ultraNumericSourceTray.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "SourceVialTrayNumberEnabled", true));
            resources.ApplyResources(this._ultraNumericSourceTray, "_ultraNumericSourceTray");
            this._ultraNumericSourceTray.IsRoundDigit = false;
            this._ultraNumericSourceTray.MaxLength = 15;
            this._ultraNumericSourceTray.MaxValue = null;
            this._ultraNumericSourceTray.MinValue = null;
            this._ultraNumericSourceTray.Name = "_ultraNumericSourceTray";
            this._ultraNumericSourceTray.PromptChar = ' ';
            this._ultraNumericSourceTray.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraGroupDilutionSettings
            // 
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupDilutionSettings.Appearance = appearance22;
            this._ultraGroupDilutionSettings.Controls.Add(_ultraLabelDiluteUnit);
            this._ultraGroupDilutionSettings.Controls.Add(_ultraLabelTotalVolume);
            this._ultraGroupDilutionSettings.Controls.Add(_ultraLabelDiluteTo);
            this._ultraGroupDilutionSettings.Controls.Add(this._ultraNumericTotalVolume);
            this._ultraGroupDilutionSettings.Controls.Add(_ultraLabelTtoalVolumeUnit);
            this._ultraGroupDilutionSettings.Controls.Add(_ultraLabelDilutionFactor);
            this._ultraGroupDilutionSettings.Controls.Add(this._ultraNumericDiluteTo);
            this._ultraGroupDilutionSettings.Controls.Add(this._ultraNumericDilutionFactor);
            this._ultraGroupDilutionSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraGroupDilutionSettings, "_ultraGroupDilutionSettings");
            this._ultraGroupDilutionSettings.Name = "_ultraGroupDilutionSettings";
            // 
            // _ultraNumericTotalVolume
            // 
            resources.ApplyResources(appearance23, "appearance23");
            this._ultraNumericTotalVolume.Appearance = appearance23;
            this._ultraNumericTotalVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DilutionTotalVolumeText", true));
            this._ultraNumericTotalVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericTotalVolume, "_ultraNumericTotalVolume");
            this._ultraNumericTotalVolume.MaxLength = 15;
            this._ultraNumericTotalVolume.MaxValue = null;
            this._ultraNumericTotalVolume.MinValue = null;
            this._ultraNumericTotalVolume.Name = "_ultraNumericTotalVolume";
            this._ultraNumericTotalVolume.PromptChar = ' ';
            this._ultraNumericTotalVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericDiluteTo
            // 
            resources.ApplyResources(appearance24, "appearance24");
            this._ultraNumericDiluteTo.Appearance = appearance24;
            this._ultraNumericDiluteTo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DiluteByText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraNumericDiluteTo.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericDiluteTo, "_ultraNumericDiluteTo");
            this._ultraNumericDiluteTo.MaxLength = 15;
            this._ultraNumericDiluteTo.MaxValue = null;
            this._ultraNumericDiluteTo.MinValue = null;
            this._ultraNumericDiluteTo.Name = "_ultraNumericDiluteTo";
            this._ultraNumericDiluteTo.PromptChar = ' ';
            this._ultraNumericDiluteTo.ReadOnly = true;
            this._ultraNumericDiluteTo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericDilutionFactor
            // 
            resources.ApplyResources(appearance25, "appearance25");
            this._ultraNumericDilutionFactor.Appearance = appearance25;
            this._ultraNumericDilutionFactor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DilutionFactorText", true));
            this._ultraNumericDilutionFactor.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericDilutionFactor, "_ultraNumericDilutionFactor");
            this._ultraNumericDilutionFactor.MaxLength = 15;
            this._ultraNumericDilutionFactor.MaxValue = null;
            this._ultraNumericDilutionFactor.MinValue = null;
            this._ultraNumericDilutionFactor.Name = "_ultraNumericDilutionFactor";
            this._ultraNumericDilutionFactor.PromptChar = ' ';
            this._ultraNumericDilutionFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraGroupMixingSettings
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupMixingSettings.Appearance = appearance26;
            this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingVolumeUnit);
            this._ultraGroupMixingSettings.Controls.Add(this._ultraOptionSetMixingUpperAir);
            this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingCount);
            this._ultraGroupMixingSettings.Controls.Add(this._ultraNumericMixingVolume);
            this._ultraGroupMixingSettings.Controls.Add(this._ultraNumericMixingCount);
            this._ultraGroupMixingSettings.Controls.Add(_ultraLabelWaitTimeUnit);
            this._ultraGroupMixingSettings.Controls.Add(_ultraLabelMixingUpperAir);
            this._ultraGroupMixingSettings.Controls.Add(_ultraLabelWaitTime);
            this._ultraGroupMixingSettings.Controls.Add(this._ultraNumericWaitTime);
            this._ultraGroupMixingSettings.Controls.Add(ultraLabelMixingVolume);
            this._ultraGroupMixingSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraGroupMixingSettings, "_ultraGroupMixingSettings");
            this._ultraGroupMixingSettings.Name = "_ultraGroupMixingSettings";
            // 
            // _ultraNumericMixingVolume
            // 
            resources.ApplyResources(appearance19, "appearance19");
            this._ultraNumericMixingVolume.Appearance = appearance19;
            this._ultraNumericMixingVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixingVolumeText", true));
            this._ultraNumericMixingVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingVolume, "_ultraNumericMixingVolume");
            this._ultraNumericMixingVolume.MaxLength = 15;
            this._ultraNumericMixingVolume.MaxValue = null;
            this._ultraNumericMixingVolume.MinValue = null;
            this._ultraNumericMixingVolume.Name = "_ultraNumericMixingVolume";
            this._ultraNumericMixingVolume.PromptChar = ' ';
            this._ultraNumericMixingVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericMixingCount
            // 
            resources.ApplyResources(appearance20, "appearance20");
            this._ultraNumericMixingCount.Appearance = appearance20;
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
            resources.ApplyResources(appearance21, "appearance21");
            this._ultraNumericWaitTime.Appearance = appearance21;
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
            // PretreatDilutionUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraGroupMixingSettings);
            this.Controls.Add(this._ultraGroupDilutionSettings);
            this.Controls.Add(this._ultraGroupVialSettings);
            this.Controls.Add(_ultraLabelComment);
            this.Controls.Add(this._ultraButtonApply);
            this.Controls.Add(this._ultraTextEditorComment);
            this.DoubleBuffered = true;
            this.Name = "PretreatDilutionUI";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDiluentVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupVialSettings)).EndInit();
            this._ultraGroupVialSettings.ResumeLayout(false);
            this._ultraGroupVialSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupDilutionSettings)).EndInit();
            this._ultraGroupDilutionSettings.ResumeLayout(false);
            this._ultraGroupDilutionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluteTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDilutionFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupMixingSettings)).EndInit();
            this._ultraGroupMixingSettings.ResumeLayout(false);
            this._ultraGroupMixingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSourceVial;
        private CalvetixNumericEditor _ultraNumericSourceTray;
        private CalvetixNumericEditor _ultraNumericSourceVial;
        private CalvetixNumericEditor _ultraNumericSourceOffset;
        private CalvetixNumericEditor _ultraNumericDiluentVial;
        private CalvetixNumericEditor _ultraNumericDiluentTray;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDiluentVial;
        private CalvetixNumericEditor _ultraNumericDilutionFactor;
        private CalvetixNumericEditor _ultraNumericTotalVolume;
        private CalvetixNumericEditor _ultraNumericDiluteTo;
        private CalvetixNumericEditor _ultraNumericMixingVolume;
        private CalvetixNumericEditor _ultraNumericWaitTime;
        private CalvetixNumericEditor _ultraNumericMixingCount;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetMixingUpperAir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;
        private Infragistics.Win.Misc.UltraButton _ultraButtonApply;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupVialSettings;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupMixingSettings;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupDilutionSettings;
        private System.Windows.Forms.BindingSource _bindingSource;

    }
}
