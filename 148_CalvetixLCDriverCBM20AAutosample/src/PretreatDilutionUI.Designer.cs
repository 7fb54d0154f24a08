namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class PretreatDilutionUI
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelVialSettings;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatDilutionUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelSourceVial;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTrayNumber;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelVialNumber;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOffset;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDiluentVial;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDilutionFactor;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTotalVolume;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDilutionSettings;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTtoalVolumeUnit;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDiluteTo;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelDiluteUnit;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTime;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingUpperAir;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingCount;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingSettings;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolume;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolumeUnit;
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelComment;
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            this._ultraPanelVialSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericDiluentVial = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericDiluentTray = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraComboDiluentVial = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericSourceOffset = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSourceVial = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSourceTray = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraComboSourceVial = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelDilutionSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericDiluteTo = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericDilutionFactor = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericTotalVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelMixingSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraOptionSetMixingUpperAir = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraNumericMixingVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericWaitTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMixingCount = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonApply = new Infragistics.Win.Misc.UltraButton();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelVialSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSourceVial = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTrayNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelVialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOffset = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDiluentVial = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDilutionFactor = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTotalVolume = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDilutionSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTtoalVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDiluteTo = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelDiluteUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingUpperAir = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingCount = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingVolume = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelVialSettings.ClientArea.SuspendLayout();
            this._ultraPanelVialSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDiluentVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).BeginInit();
            this._ultraPanelDilutionSettings.ClientArea.SuspendLayout();
            this._ultraPanelDilutionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluteTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDilutionFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalVolume)).BeginInit();
            this._ultraPanelMixingSettings.ClientArea.SuspendLayout();
            this._ultraPanelMixingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelVialSettings
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelVialSettings.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelVialSettings, "_ultraLabelVialSettings");
            _ultraLabelVialSettings.Name = "_ultraLabelVialSettings";
            // 
            // _ultraLabelSourceVial
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSourceVial.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelSourceVial, "_ultraLabelSourceVial");
            _ultraLabelSourceVial.Name = "_ultraLabelSourceVial";
            // 
            // _ultraLabelTrayNumber
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelTrayNumber.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelTrayNumber, "_ultraLabelTrayNumber");
            _ultraLabelTrayNumber.Name = "_ultraLabelTrayNumber";
            // 
            // _ultraLabelVialNumber
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelVialNumber.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelVialNumber, "_ultraLabelVialNumber");
            _ultraLabelVialNumber.Name = "_ultraLabelVialNumber";
            // 
            // _ultraLabelOffset
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelOffset.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelOffset, "_ultraLabelOffset");
            _ultraLabelOffset.Name = "_ultraLabelOffset";
            // 
            // _ultraLabelDiluentVial
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelDiluentVial.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelDiluentVial, "_ultraLabelDiluentVial");
            _ultraLabelDiluentVial.Name = "_ultraLabelDiluentVial";
            // 
            // _ultraLabelDilutionFactor
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelDilutionFactor.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelDilutionFactor, "_ultraLabelDilutionFactor");
            _ultraLabelDilutionFactor.Name = "_ultraLabelDilutionFactor";
            // 
            // _ultraLabelTotalVolume
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelTotalVolume.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelTotalVolume, "_ultraLabelTotalVolume");
            _ultraLabelTotalVolume.Name = "_ultraLabelTotalVolume";
            // 
            // _ultraLabelDilutionSettings
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelDilutionSettings.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelDilutionSettings, "_ultraLabelDilutionSettings");
            _ultraLabelDilutionSettings.Name = "_ultraLabelDilutionSettings";
            // 
            // _ultraLabelTtoalVolumeUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelTtoalVolumeUnit.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelTtoalVolumeUnit, "_ultraLabelTtoalVolumeUnit");
            _ultraLabelTtoalVolumeUnit.Name = "_ultraLabelTtoalVolumeUnit";
            // 
            // _ultraLabelDiluteTo
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelDiluteTo.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelDiluteTo, "_ultraLabelDiluteTo");
            _ultraLabelDiluteTo.Name = "_ultraLabelDiluteTo";
            // 
            // _ultraLabelDiluteUnit
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelDiluteUnit.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelDiluteUnit, "_ultraLabelDiluteUnit");
            _ultraLabelDiluteUnit.Name = "_ultraLabelDiluteUnit";
            // 
            // _ultraLabelWaitTimeUnit
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelWaitTimeUnit.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            _ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelWaitTime
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelWaitTime.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelWaitTime, "_ultraLabelWaitTime");
            _ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
            // 
            // _ultraLabelMixingUpperAir
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            _ultraLabelMixingUpperAir.Appearance = appearance15;
            resources.ApplyResources(_ultraLabelMixingUpperAir, "_ultraLabelMixingUpperAir");
            _ultraLabelMixingUpperAir.Name = "_ultraLabelMixingUpperAir";
            // 
            // _ultraLabelMixingCount
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            _ultraLabelMixingCount.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelMixingCount, "_ultraLabelMixingCount");
            _ultraLabelMixingCount.Name = "_ultraLabelMixingCount";
            // 
            // _ultraLabelMixingSettings
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance17");
            _ultraLabelMixingSettings.Appearance = appearance17;
            resources.ApplyResources(_ultraLabelMixingSettings, "_ultraLabelMixingSettings");
            _ultraLabelMixingSettings.Name = "_ultraLabelMixingSettings";
            // 
            // _ultraLabelMixingVolume
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance18");
            _ultraLabelMixingVolume.Appearance = appearance18;
            resources.ApplyResources(_ultraLabelMixingVolume, "_ultraLabelMixingVolume");
            _ultraLabelMixingVolume.Name = "_ultraLabelMixingVolume";
            // 
            // _ultraLabelMixingVolumeUnit
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance19, "appearance19");
            _ultraLabelMixingVolumeUnit.Appearance = appearance19;
            resources.ApplyResources(_ultraLabelMixingVolumeUnit, "_ultraLabelMixingVolumeUnit");
            _ultraLabelMixingVolumeUnit.Name = "_ultraLabelMixingVolumeUnit";
            // 
            // _ultraLabelComment
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance20, "appearance20");
            _ultraLabelComment.Appearance = appearance20;
            resources.ApplyResources(_ultraLabelComment, "_ultraLabelComment");
            _ultraLabelComment.Name = "_ultraLabelComment";
            // 
            // _ultraPanelVialSettings
            // 
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelVialSettings.Appearance = appearance21;
            this._ultraPanelVialSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            // 
            // _ultraPanelVialSettings.ClientArea
            // 
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericDiluentVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericDiluentTray);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraComboDiluentVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelDiluentVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceOffset);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceTray);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelOffset);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelVialNumber);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelTrayNumber);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraComboSourceVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelSourceVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelVialSettings);
            this._ultraPanelVialSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelVialSettings, "_ultraPanelVialSettings");
            this._ultraPanelVialSettings.Name = "_ultraPanelVialSettings";
            // 
            // _ultraNumericDiluentVial
            // 
            resources.ApplyResources(appearance22, "appearance22");
            this._ultraNumericDiluentVial.Appearance = appearance22;
            resources.ApplyResources(this._ultraNumericDiluentVial, "_ultraNumericDiluentVial");
            this._ultraNumericDiluentVial.IsRoundDigit = false;
            this._ultraNumericDiluentVial.MaxLength = 15;
            this._ultraNumericDiluentVial.MaxValue = null;
            this._ultraNumericDiluentVial.MinValue = null;
            this._ultraNumericDiluentVial.Name = "_ultraNumericDiluentVial";
            this._ultraNumericDiluentVial.PromptChar = ' ';
            this._ultraNumericDiluentVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericDiluentVial.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericDiluentVial.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericDiluentTray
            // 
            resources.ApplyResources(appearance23, "appearance23");
            this._ultraNumericDiluentTray.Appearance = appearance23;
            resources.ApplyResources(this._ultraNumericDiluentTray, "_ultraNumericDiluentTray");
            this._ultraNumericDiluentTray.IsRoundDigit = false;
            this._ultraNumericDiluentTray.MaxLength = 15;
            this._ultraNumericDiluentTray.MaxValue = null;
            this._ultraNumericDiluentTray.MinValue = null;
            this._ultraNumericDiluentTray.Name = "_ultraNumericDiluentTray";
            this._ultraNumericDiluentTray.PromptChar = ' ';
            this._ultraNumericDiluentTray.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericDiluentTray.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericDiluentTray.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraComboDiluentVial
            // 
            this._ultraComboDiluentVial.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboDiluentVial, "_ultraComboDiluentVial");
            this._ultraComboDiluentVial.Name = "_ultraComboDiluentVial";
            this._ultraComboDiluentVial.ValueChanged += new System.EventHandler(this.ComboDiluentVial_ValueChanged);
            // 
            // _ultraNumericSourceOffset
            // 
            resources.ApplyResources(appearance24, "appearance24");
            this._ultraNumericSourceOffset.Appearance = appearance24;
            this._ultraNumericSourceOffset.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSourceOffset, "_ultraNumericSourceOffset");
            this._ultraNumericSourceOffset.MaxLength = 15;
            this._ultraNumericSourceOffset.MaxValue = null;
            this._ultraNumericSourceOffset.MinValue = null;
            this._ultraNumericSourceOffset.Name = "_ultraNumericSourceOffset";
            this._ultraNumericSourceOffset.PromptChar = ' ';
            this._ultraNumericSourceOffset.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSourceOffset.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSourceOffset.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSourceVial
            // 
            resources.ApplyResources(appearance25, "appearance25");
            this._ultraNumericSourceVial.Appearance = appearance25;
            resources.ApplyResources(this._ultraNumericSourceVial, "_ultraNumericSourceVial");
            this._ultraNumericSourceVial.IsRoundDigit = false;
            this._ultraNumericSourceVial.MaxLength = 15;
            this._ultraNumericSourceVial.MaxValue = null;
            this._ultraNumericSourceVial.MinValue = null;
            this._ultraNumericSourceVial.Name = "_ultraNumericSourceVial";
            this._ultraNumericSourceVial.PromptChar = ' ';
            this._ultraNumericSourceVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSourceVial.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSourceVial.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSourceTray
            // 
            resources.ApplyResources(appearance26, "appearance26");
            this._ultraNumericSourceTray.Appearance = appearance26;
            resources.ApplyResources(this._ultraNumericSourceTray, "_ultraNumericSourceTray");
            this._ultraNumericSourceTray.IsRoundDigit = false;
            this._ultraNumericSourceTray.MaxLength = 15;
            this._ultraNumericSourceTray.MaxValue = null;
            this._ultraNumericSourceTray.MinValue = null;
            this._ultraNumericSourceTray.Name = "_ultraNumericSourceTray";
            this._ultraNumericSourceTray.PromptChar = ' ';
            this._ultraNumericSourceTray.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSourceTray.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSourceTray.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraComboSourceVial
            // 
            this._ultraComboSourceVial.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSourceVial, "_ultraComboSourceVial");
            this._ultraComboSourceVial.Name = "_ultraComboSourceVial";
            this._ultraComboSourceVial.ValueChanged += new System.EventHandler(this.ComboSourceVial_ValueChanged);
            // 
            // _ultraPanelDilutionSettings
            // 
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelDilutionSettings.Appearance = appearance27;
            this._ultraPanelDilutionSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            // 
            // _ultraPanelDilutionSettings.ClientArea
            // 
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(_ultraLabelDiluteUnit);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(_ultraLabelDiluteTo);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(_ultraLabelTtoalVolumeUnit);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(this._ultraNumericDiluteTo);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(this._ultraNumericDilutionFactor);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(_ultraLabelDilutionFactor);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(this._ultraNumericTotalVolume);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(_ultraLabelTotalVolume);
            this._ultraPanelDilutionSettings.ClientArea.Controls.Add(_ultraLabelDilutionSettings);
            this._ultraPanelDilutionSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelDilutionSettings, "_ultraPanelDilutionSettings");
            this._ultraPanelDilutionSettings.Name = "_ultraPanelDilutionSettings";
            // 
            // _ultraNumericDiluteTo
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this._ultraNumericDiluteTo.Appearance = appearance28;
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
            resources.ApplyResources(appearance29, "appearance29");
            this._ultraNumericDilutionFactor.Appearance = appearance29;
            this._ultraNumericDilutionFactor.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericDilutionFactor, "_ultraNumericDilutionFactor");
            this._ultraNumericDilutionFactor.MaxLength = 15;
            this._ultraNumericDilutionFactor.MaxValue = null;
            this._ultraNumericDilutionFactor.MinValue = null;
            this._ultraNumericDilutionFactor.Name = "_ultraNumericDilutionFactor";
            this._ultraNumericDilutionFactor.PromptChar = ' ';
            this._ultraNumericDilutionFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericDilutionFactor.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericDilutionFactor.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericTotalVolume
            // 
            resources.ApplyResources(appearance30, "appearance30");
            this._ultraNumericTotalVolume.Appearance = appearance30;
            this._ultraNumericTotalVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericTotalVolume, "_ultraNumericTotalVolume");
            this._ultraNumericTotalVolume.MaxLength = 15;
            this._ultraNumericTotalVolume.MaxValue = null;
            this._ultraNumericTotalVolume.MinValue = null;
            this._ultraNumericTotalVolume.Name = "_ultraNumericTotalVolume";
            this._ultraNumericTotalVolume.PromptChar = ' ';
            this._ultraNumericTotalVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericTotalVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericTotalVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraPanelMixingSettings
            // 
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelMixingSettings.Appearance = appearance31;
            this._ultraPanelMixingSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.TwoColor;
            // 
            // _ultraPanelMixingSettings.ClientArea
            // 
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelMixingVolumeUnit);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(this._ultraOptionSetMixingUpperAir);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(this._ultraNumericMixingVolume);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelWaitTimeUnit);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelWaitTime);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelMixingVolume);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(this._ultraNumericWaitTime);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelMixingUpperAir);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(this._ultraNumericMixingCount);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelMixingCount);
            this._ultraPanelMixingSettings.ClientArea.Controls.Add(_ultraLabelMixingSettings);
            this._ultraPanelMixingSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelMixingSettings, "_ultraPanelMixingSettings");
            this._ultraPanelMixingSettings.Name = "_ultraPanelMixingSettings";
            // 
            // _ultraOptionSetMixingUpperAir
            // 
            this._ultraOptionSetMixingUpperAir.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "デフォルト項目";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetMixingUpperAir.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this._ultraOptionSetMixingUpperAir, "_ultraOptionSetMixingUpperAir");
            this._ultraOptionSetMixingUpperAir.Name = "_ultraOptionSetMixingUpperAir";
            this._ultraOptionSetMixingUpperAir.TextChanged += new System.EventHandler(this.Numeric_ValueChanged);
            // 
            // _ultraNumericMixingVolume
            // 
            resources.ApplyResources(appearance32, "appearance32");
            this._ultraNumericMixingVolume.Appearance = appearance32;
            this._ultraNumericMixingVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingVolume, "_ultraNumericMixingVolume");
            this._ultraNumericMixingVolume.MaxLength = 15;
            this._ultraNumericMixingVolume.MaxValue = null;
            this._ultraNumericMixingVolume.MinValue = null;
            this._ultraNumericMixingVolume.Name = "_ultraNumericMixingVolume";
            this._ultraNumericMixingVolume.PromptChar = ' ';
            this._ultraNumericMixingVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMixingVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericMixingVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericWaitTime
            // 
            resources.ApplyResources(appearance33, "appearance33");
            this._ultraNumericWaitTime.Appearance = appearance33;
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
            this._ultraNumericWaitTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericWaitTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMixingCount
            // 
            resources.ApplyResources(appearance34, "appearance34");
            this._ultraNumericMixingCount.Appearance = appearance34;
            this._ultraNumericMixingCount.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingCount, "_ultraNumericMixingCount");
            this._ultraNumericMixingCount.MaxLength = 15;
            this._ultraNumericMixingCount.MaxValue = null;
            this._ultraNumericMixingCount.MinValue = null;
            this._ultraNumericMixingCount.Name = "_ultraNumericMixingCount";
            this._ultraNumericMixingCount.PromptChar = ' ';
            this._ultraNumericMixingCount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMixingCount.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericMixingCount.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraTextEditorComment
            // 
            this._ultraTextEditorComment.AlwaysInEditMode = true;
            resources.ApplyResources(this._ultraTextEditorComment, "_ultraTextEditorComment");
            this._ultraTextEditorComment.MaxLength = 71680;
            this._ultraTextEditorComment.Name = "_ultraTextEditorComment";
            this._ultraTextEditorComment.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this._ultraTextEditorComment.ValueChanged += new System.EventHandler(this._ultraTextEditorCommnet_ValueChanged);
            this._ultraTextEditorComment.Leave += new System.EventHandler(this.Numeric_Leave);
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
            // 
            // PretreatDilutionUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(_ultraLabelComment);
            this.Controls.Add(this._ultraButtonApply);
            this.Controls.Add(this._ultraTextEditorComment);
            this.Controls.Add(this._ultraPanelMixingSettings);
            this.Controls.Add(this._ultraPanelDilutionSettings);
            this.Controls.Add(this._ultraPanelVialSettings);
            this.DoubleBuffered = true;
            this.Name = "PretreatDilutionUI";
            this._ultraPanelVialSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelVialSettings.ClientArea.PerformLayout();
            this._ultraPanelVialSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluentTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboDiluentVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).EndInit();
            this._ultraPanelDilutionSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelDilutionSettings.ClientArea.PerformLayout();
            this._ultraPanelDilutionSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDiluteTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericDilutionFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalVolume)).EndInit();
            this._ultraPanelMixingSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelMixingSettings.ClientArea.PerformLayout();
            this._ultraPanelMixingSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelVialSettings;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSourceVial;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSourceTray;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSourceVial;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSourceOffset;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericDiluentVial;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericDiluentTray;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboDiluentVial;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelDilutionSettings;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericDilutionFactor;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericTotalVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericDiluteTo;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelMixingSettings;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMixingVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWaitTime;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMixingCount;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetMixingUpperAir;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;
        private Infragistics.Win.Misc.UltraButton _ultraButtonApply;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
