namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class PretreatReagentUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOffset;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatReagentUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelVialNumber;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTrayNumber;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSourceSettings;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelVolumeUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReagentVolumeUnit;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReagentVialNumber;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReagentTrayNumber;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReagentSettings;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelReagenetUse;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolumeUnit;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTime;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingVolume;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingUpperAir;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingCount;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMixingSettings;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelComment;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            this._ultraPanelVialSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericSourceVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSourceOffset = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSourceVial = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericSourceTray = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraComboSourceVial = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelReagentSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckReagent3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericReagent3Volume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReagent3VialNumber = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReagent3TrayNumber = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckReagent2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericReagent2Volume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReagent2VialNumber = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReagent2TrayNumber = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckReagent1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericReagent1Volume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReagent1VialNumber = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericReagent1TrayNumber = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraButtonApply = new Infragistics.Win.Misc.UltraButton();
            this._ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraPanelMixingSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraOptionSetMixingUpperAir = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraNumericMixingVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericWaitTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMixingCount = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelOffset = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelVialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTrayNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSourceSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReagentVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReagentVialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReagentTrayNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReagentSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelReagenetUse = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingVolume = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingUpperAir = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingCount = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMixingSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelVialSettings.ClientArea.SuspendLayout();
            this._ultraPanelVialSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).BeginInit();
            this._ultraPanelReagentSettings.ClientArea.SuspendLayout();
            this._ultraPanelReagentSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3Volume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3VialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3TrayNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2Volume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2VialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2TrayNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1Volume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1VialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1TrayNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).BeginInit();
            this._ultraPanelMixingSettings.ClientArea.SuspendLayout();
            this._ultraPanelMixingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelOffset
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelOffset.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelOffset, "_ultraLabelOffset");
            _ultraLabelOffset.Name = "_ultraLabelOffset";
            // 
            // _ultraLabelVialNumber
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelVialNumber.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelVialNumber, "_ultraLabelVialNumber");
            _ultraLabelVialNumber.Name = "_ultraLabelVialNumber";
            // 
            // _ultraLabelTrayNumber
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelTrayNumber.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelTrayNumber, "_ultraLabelTrayNumber");
            _ultraLabelTrayNumber.Name = "_ultraLabelTrayNumber";
            // 
            // _ultraLabelSourceSettings
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelSourceSettings.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelSourceSettings, "_ultraLabelSourceSettings");
            _ultraLabelSourceSettings.Name = "_ultraLabelSourceSettings";
            // 
            // _ultraLabelVolumeUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelVolumeUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelVolumeUnit, "_ultraLabelVolumeUnit");
            _ultraLabelVolumeUnit.Name = "_ultraLabelVolumeUnit";
            // 
            // _ultraLabelReagentVolumeUnit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelReagentVolumeUnit.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelReagentVolumeUnit, "_ultraLabelReagentVolumeUnit");
            _ultraLabelReagentVolumeUnit.Name = "_ultraLabelReagentVolumeUnit";
            // 
            // _ultraLabelReagentVialNumber
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelReagentVialNumber.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelReagentVialNumber, "_ultraLabelReagentVialNumber");
            _ultraLabelReagentVialNumber.Name = "_ultraLabelReagentVialNumber";
            // 
            // _ultraLabelReagentTrayNumber
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelReagentTrayNumber.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelReagentTrayNumber, "_ultraLabelReagentTrayNumber");
            _ultraLabelReagentTrayNumber.Name = "_ultraLabelReagentTrayNumber";
            // 
            // _ultraLabelReagentSettings
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelReagentSettings.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelReagentSettings, "_ultraLabelReagentSettings");
            _ultraLabelReagentSettings.Name = "_ultraLabelReagentSettings";
            // 
            // _ultraLabelReagenetUse
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelReagenetUse.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelReagenetUse, "_ultraLabelReagenetUse");
            _ultraLabelReagenetUse.Name = "_ultraLabelReagenetUse";
            // 
            // _ultraLabelMixingVolumeUnit
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelMixingVolumeUnit.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelMixingVolumeUnit, "_ultraLabelMixingVolumeUnit");
            _ultraLabelMixingVolumeUnit.Name = "_ultraLabelMixingVolumeUnit";
            // 
            // _ultraLabelWaitTimeUnit
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelWaitTimeUnit.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            _ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelWaitTime
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelWaitTime.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelWaitTime, "_ultraLabelWaitTime");
            _ultraLabelWaitTime.Name = "_ultraLabelWaitTime";
            // 
            // _ultraLabelMixingVolume
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelMixingVolume.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelMixingVolume, "_ultraLabelMixingVolume");
            _ultraLabelMixingVolume.Name = "_ultraLabelMixingVolume";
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
            // _ultraLabelComment
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance18");
            _ultraLabelComment.Appearance = appearance18;
            resources.ApplyResources(_ultraLabelComment, "_ultraLabelComment");
            _ultraLabelComment.Name = "_ultraLabelComment";
            // 
            // _ultraPanelVialSettings
            // 
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelVialSettings.Appearance = appearance19;
            this._ultraPanelVialSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSoft;
            // 
            // _ultraPanelVialSettings.ClientArea
            // 
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceVolume);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelVolumeUnit);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceOffset);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraNumericSourceTray);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelOffset);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelVialNumber);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelTrayNumber);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(this._ultraComboSourceVial);
            this._ultraPanelVialSettings.ClientArea.Controls.Add(_ultraLabelSourceSettings);
            this._ultraPanelVialSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelVialSettings, "_ultraPanelVialSettings");
            this._ultraPanelVialSettings.Name = "_ultraPanelVialSettings";
            // 
            // _ultraNumericSourceVolume
            // 
            resources.ApplyResources(appearance20, "appearance20");
            this._ultraNumericSourceVolume.Appearance = appearance20;
            this._ultraNumericSourceVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSourceVolume, "_ultraNumericSourceVolume");
            this._ultraNumericSourceVolume.MaxLength = 15;
            this._ultraNumericSourceVolume.MaxValue = null;
            this._ultraNumericSourceVolume.MinValue = null;
            this._ultraNumericSourceVolume.Name = "_ultraNumericSourceVolume";
            this._ultraNumericSourceVolume.PromptChar = ' ';
            this._ultraNumericSourceVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericSourceVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericSourceVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericSourceOffset
            // 
            resources.ApplyResources(appearance21, "appearance21");
            this._ultraNumericSourceOffset.Appearance = appearance21;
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
            resources.ApplyResources(appearance22, "appearance22");
            this._ultraNumericSourceVial.Appearance = appearance22;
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
            resources.ApplyResources(appearance23, "appearance23");
            this._ultraNumericSourceTray.Appearance = appearance23;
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
            // _ultraPanelReagentSettings
            // 
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelReagentSettings.Appearance = appearance24;
            this._ultraPanelReagentSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSoft;
            // 
            // _ultraPanelReagentSettings.ClientArea
            // 
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(_ultraLabelReagenetUse);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraCheckReagent3);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent3Volume);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent3VialNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent3TrayNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraCheckReagent2);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent2Volume);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent2VialNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent2TrayNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraCheckReagent1);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent1Volume);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(_ultraLabelReagentVolumeUnit);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent1VialNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(this._ultraNumericReagent1TrayNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(_ultraLabelReagentVialNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(_ultraLabelReagentTrayNumber);
            this._ultraPanelReagentSettings.ClientArea.Controls.Add(_ultraLabelReagentSettings);
            this._ultraPanelReagentSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelReagentSettings, "_ultraPanelReagentSettings");
            this._ultraPanelReagentSettings.Name = "_ultraPanelReagentSettings";
            // 
            // _ultraCheckReagent3
            // 
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckReagent3.Appearance = appearance25;
            resources.ApplyResources(this._ultraCheckReagent3, "_ultraCheckReagent3");
            this._ultraCheckReagent3.Name = "_ultraCheckReagent3";
            this._ultraCheckReagent3.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckReagent3.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // _ultraNumericReagent3Volume
            // 
            resources.ApplyResources(appearance26, "appearance26");
            this._ultraNumericReagent3Volume.Appearance = appearance26;
            resources.ApplyResources(this._ultraNumericReagent3Volume, "_ultraNumericReagent3Volume");
            this._ultraNumericReagent3Volume.IsRoundDigit = false;
            this._ultraNumericReagent3Volume.MaxLength = 15;
            this._ultraNumericReagent3Volume.MaxValue = null;
            this._ultraNumericReagent3Volume.MinValue = null;
            this._ultraNumericReagent3Volume.Name = "_ultraNumericReagent3Volume";
            this._ultraNumericReagent3Volume.PromptChar = ' ';
            this._ultraNumericReagent3Volume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent3Volume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent3Volume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericReagent3VialNumber
            // 
            resources.ApplyResources(appearance27, "appearance27");
            this._ultraNumericReagent3VialNumber.Appearance = appearance27;
            resources.ApplyResources(this._ultraNumericReagent3VialNumber, "_ultraNumericReagent3VialNumber");
            this._ultraNumericReagent3VialNumber.IsRoundDigit = false;
            this._ultraNumericReagent3VialNumber.MaxLength = 15;
            this._ultraNumericReagent3VialNumber.MaxValue = null;
            this._ultraNumericReagent3VialNumber.MinValue = null;
            this._ultraNumericReagent3VialNumber.Name = "_ultraNumericReagent3VialNumber";
            this._ultraNumericReagent3VialNumber.PromptChar = ' ';
            this._ultraNumericReagent3VialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent3VialNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent3VialNumber.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericReagent3TrayNumber
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this._ultraNumericReagent3TrayNumber.Appearance = appearance28;
            resources.ApplyResources(this._ultraNumericReagent3TrayNumber, "_ultraNumericReagent3TrayNumber");
            this._ultraNumericReagent3TrayNumber.IsRoundDigit = false;
            this._ultraNumericReagent3TrayNumber.MaxLength = 15;
            this._ultraNumericReagent3TrayNumber.MaxValue = null;
            this._ultraNumericReagent3TrayNumber.MinValue = null;
            this._ultraNumericReagent3TrayNumber.Name = "_ultraNumericReagent3TrayNumber";
            this._ultraNumericReagent3TrayNumber.PromptChar = ' ';
            this._ultraNumericReagent3TrayNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent3TrayNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent3TrayNumber.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckReagent2
            // 
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckReagent2.Appearance = appearance29;
            resources.ApplyResources(this._ultraCheckReagent2, "_ultraCheckReagent2");
            this._ultraCheckReagent2.Name = "_ultraCheckReagent2";
            this._ultraCheckReagent2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckReagent2.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // _ultraNumericReagent2Volume
            // 
            resources.ApplyResources(appearance30, "appearance30");
            this._ultraNumericReagent2Volume.Appearance = appearance30;
            resources.ApplyResources(this._ultraNumericReagent2Volume, "_ultraNumericReagent2Volume");
            this._ultraNumericReagent2Volume.IsRoundDigit = false;
            this._ultraNumericReagent2Volume.MaxLength = 15;
            this._ultraNumericReagent2Volume.MaxValue = null;
            this._ultraNumericReagent2Volume.MinValue = null;
            this._ultraNumericReagent2Volume.Name = "_ultraNumericReagent2Volume";
            this._ultraNumericReagent2Volume.PromptChar = ' ';
            this._ultraNumericReagent2Volume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent2Volume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent2Volume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericReagent2VialNumber
            // 
            resources.ApplyResources(appearance31, "appearance31");
            this._ultraNumericReagent2VialNumber.Appearance = appearance31;
            resources.ApplyResources(this._ultraNumericReagent2VialNumber, "_ultraNumericReagent2VialNumber");
            this._ultraNumericReagent2VialNumber.IsRoundDigit = false;
            this._ultraNumericReagent2VialNumber.MaxLength = 15;
            this._ultraNumericReagent2VialNumber.MaxValue = null;
            this._ultraNumericReagent2VialNumber.MinValue = null;
            this._ultraNumericReagent2VialNumber.Name = "_ultraNumericReagent2VialNumber";
            this._ultraNumericReagent2VialNumber.PromptChar = ' ';
            this._ultraNumericReagent2VialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent2VialNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent2VialNumber.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericReagent2TrayNumber
            // 
            resources.ApplyResources(appearance32, "appearance32");
            this._ultraNumericReagent2TrayNumber.Appearance = appearance32;
            resources.ApplyResources(this._ultraNumericReagent2TrayNumber, "_ultraNumericReagent2TrayNumber");
            this._ultraNumericReagent2TrayNumber.IsRoundDigit = false;
            this._ultraNumericReagent2TrayNumber.MaxLength = 15;
            this._ultraNumericReagent2TrayNumber.MaxValue = null;
            this._ultraNumericReagent2TrayNumber.MinValue = null;
            this._ultraNumericReagent2TrayNumber.Name = "_ultraNumericReagent2TrayNumber";
            this._ultraNumericReagent2TrayNumber.PromptChar = ' ';
            this._ultraNumericReagent2TrayNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent2TrayNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent2TrayNumber.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckReagent1
            // 
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckReagent1.Appearance = appearance33;
            resources.ApplyResources(this._ultraCheckReagent1, "_ultraCheckReagent1");
            this._ultraCheckReagent1.Name = "_ultraCheckReagent1";
            this._ultraCheckReagent1.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckReagent1.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // _ultraNumericReagent1Volume
            // 
            resources.ApplyResources(appearance34, "appearance34");
            this._ultraNumericReagent1Volume.Appearance = appearance34;
            resources.ApplyResources(this._ultraNumericReagent1Volume, "_ultraNumericReagent1Volume");
            this._ultraNumericReagent1Volume.IsRoundDigit = false;
            this._ultraNumericReagent1Volume.MaxLength = 15;
            this._ultraNumericReagent1Volume.MaxValue = null;
            this._ultraNumericReagent1Volume.MinValue = null;
            this._ultraNumericReagent1Volume.Name = "_ultraNumericReagent1Volume";
            this._ultraNumericReagent1Volume.PromptChar = ' ';
            this._ultraNumericReagent1Volume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent1Volume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent1Volume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericReagent1VialNumber
            // 
            resources.ApplyResources(appearance35, "appearance35");
            this._ultraNumericReagent1VialNumber.Appearance = appearance35;
            resources.ApplyResources(this._ultraNumericReagent1VialNumber, "_ultraNumericReagent1VialNumber");
            this._ultraNumericReagent1VialNumber.IsRoundDigit = false;
            this._ultraNumericReagent1VialNumber.MaxLength = 15;
            this._ultraNumericReagent1VialNumber.MaxValue = null;
            this._ultraNumericReagent1VialNumber.MinValue = null;
            this._ultraNumericReagent1VialNumber.Name = "_ultraNumericReagent1VialNumber";
            this._ultraNumericReagent1VialNumber.PromptChar = ' ';
            this._ultraNumericReagent1VialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent1VialNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent1VialNumber.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericReagent1TrayNumber
            // 
            resources.ApplyResources(appearance36, "appearance36");
            this._ultraNumericReagent1TrayNumber.Appearance = appearance36;
            resources.ApplyResources(this._ultraNumericReagent1TrayNumber, "_ultraNumericReagent1TrayNumber");
            this._ultraNumericReagent1TrayNumber.IsRoundDigit = false;
            this._ultraNumericReagent1TrayNumber.MaxLength = 15;
            this._ultraNumericReagent1TrayNumber.MaxValue = null;
            this._ultraNumericReagent1TrayNumber.MinValue = null;
            this._ultraNumericReagent1TrayNumber.Name = "_ultraNumericReagent1TrayNumber";
            this._ultraNumericReagent1TrayNumber.PromptChar = ' ';
            this._ultraNumericReagent1TrayNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReagent1TrayNumber.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericReagent1TrayNumber.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraButtonApply
            // 
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraButtonApply.Appearance = appearance37;
            resources.ApplyResources(this._ultraButtonApply, "_ultraButtonApply");
            this._ultraButtonApply.Name = "_ultraButtonApply";
            this._ultraButtonApply.Click += new System.EventHandler(this._ultraButtonApply_Click);
            // 
            // _ultraTextEditorComment
            // 
            this._ultraTextEditorComment.AcceptsReturn = true;
            this._ultraTextEditorComment.AlwaysInEditMode = true;
            resources.ApplyResources(this._ultraTextEditorComment, "_ultraTextEditorComment");
            this._ultraTextEditorComment.MaxLength = 71680;
            this._ultraTextEditorComment.Name = "_ultraTextEditorComment";
            this._ultraTextEditorComment.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this._ultraTextEditorComment.ValueChanged += new System.EventHandler(this._ultraTextEditorCommnet_ValueChanged);
            this._ultraTextEditorComment.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraPanelMixingSettings
            // 
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelMixingSettings.Appearance = appearance38;
            this._ultraPanelMixingSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.RoundedSoft;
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
            resources.ApplyResources(appearance39, "appearance39");
            this._ultraNumericMixingVolume.Appearance = appearance39;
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
            resources.ApplyResources(appearance40, "appearance40");
            this._ultraNumericWaitTime.Appearance = appearance40;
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
            resources.ApplyResources(appearance41, "appearance41");
            this._ultraNumericMixingCount.Appearance = appearance41;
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
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // PretreatReagentUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_ultraLabelComment);
            this.Controls.Add(this._ultraPanelMixingSettings);
            this.Controls.Add(this._ultraButtonApply);
            this.Controls.Add(this._ultraTextEditorComment);
            this.Controls.Add(this._ultraPanelReagentSettings);
            this.Controls.Add(this._ultraPanelVialSettings);
            this.DoubleBuffered = true;
            this.Name = "PretreatReagentUI";
            this._ultraPanelVialSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelVialSettings.ClientArea.PerformLayout();
            this._ultraPanelVialSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSourceTray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSourceVial)).EndInit();
            this._ultraPanelReagentSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelReagentSettings.ClientArea.PerformLayout();
            this._ultraPanelReagentSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3Volume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3VialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent3TrayNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2Volume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2VialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent2TrayNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckReagent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1Volume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1VialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReagent1TrayNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
            this._ultraPanelMixingSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelMixingSettings.ClientArea.PerformLayout();
            this._ultraPanelMixingSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetMixingUpperAir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelVialSettings;
        private CommonUI.CalvetixNumericEditor _ultraNumericSourceOffset;
        private CommonUI.CalvetixNumericEditor _ultraNumericSourceVial;
        private CommonUI.CalvetixNumericEditor _ultraNumericSourceTray;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSourceVial;
        private CommonUI.CalvetixNumericEditor _ultraNumericSourceVolume;

        private Infragistics.Win.Misc.UltraPanel _ultraPanelReagentSettings;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent1Volume;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent1VialNumber;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent1TrayNumber;
        private Infragistics.Win.Misc.UltraButton _ultraButtonApply;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReagent1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReagent3;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent3Volume;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent3VialNumber;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent3TrayNumber;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckReagent2;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent2Volume;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent2VialNumber;
        private CommonUI.CalvetixNumericEditor _ultraNumericReagent2TrayNumber;

        private Infragistics.Win.Misc.UltraPanel _ultraPanelMixingSettings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetMixingUpperAir;
        private CommonUI.CalvetixNumericEditor _ultraNumericMixingVolume;
        private CommonUI.CalvetixNumericEditor _ultraNumericWaitTime;
        private CommonUI.CalvetixNumericEditor _ultraNumericMixingCount;
        private System.Windows.Forms.ErrorProvider _errorProvider;


    }
}
