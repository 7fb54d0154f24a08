namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class InjectionSettingsUI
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraPanel _ultraPanel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjectionSettingsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this._ultraCheckAirGapVolume = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelLoopInjection = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelCurrentSettiings = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextCurrentSettings = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelLoopInjectionType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTotalAspirationVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTotalAspirationVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionSetLoopInjectionType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraLabelAirGapVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelControlVialUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelControlVial = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraNumericTotalAspirationVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericAirGapVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericControlVial = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            _ultraPanel.ClientArea.SuspendLayout();
            _ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAirGapVolume)).BeginInit();
            this._ultraPanelLoopInjection.ClientArea.SuspendLayout();
            this._ultraPanelLoopInjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextCurrentSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetLoopInjectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalAspirationVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericControlVial)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            resources.ApplyResources(_ultraPanel, "_ultraPanel");
            _ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanel.ClientArea
            // 
            _ultraPanel.ClientArea.Controls.Add(this._ultraCheckAirGapVolume);
            _ultraPanel.ClientArea.Controls.Add(this._ultraPanelLoopInjection);
            _ultraPanel.ClientArea.Controls.Add(this._ultraNumericAirGapVolume);
            _ultraPanel.ClientArea.Controls.Add(this._ultraLabelAirGapVolumeUnit);
            _ultraPanel.ClientArea.Controls.Add(this._ultraLabelControlVialUnit);
            _ultraPanel.ClientArea.Controls.Add(this._ultraNumericControlVial);
            _ultraPanel.ClientArea.Controls.Add(this._ultraLabelControlVial);
            _ultraPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            _ultraPanel.Name = "_ultraPanel";
            // 
            // _ultraCheckAirGapVolume
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAirGapVolume.Appearance = appearance1;
            resources.ApplyResources(this._ultraCheckAirGapVolume, "_ultraCheckAirGapVolume");
            this._ultraCheckAirGapVolume.Name = "_ultraCheckAirGapVolume";
            this._ultraCheckAirGapVolume.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckAirGapVolume.CheckedChanged += new System.EventHandler(this._ultraCheckAirGapVolume_CheckedChanged);
            // 
            // _ultraPanelLoopInjection
            // 
            resources.ApplyResources(this._ultraPanelLoopInjection, "_ultraPanelLoopInjection");
            this._ultraPanelLoopInjection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelLoopInjection.ClientArea
            // 
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this.ultraLabelCurrentSettiings);
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this._ultraTextCurrentSettings);
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this._ultraLabelLoopInjectionType);
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this._ultraNumericTotalAspirationVolume);
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this._ultraLabelTotalAspirationVolume);
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this._ultraLabelTotalAspirationVolumeUnit);
            this._ultraPanelLoopInjection.ClientArea.Controls.Add(this._ultraOptionSetLoopInjectionType);
            this._ultraPanelLoopInjection.Name = "_ultraPanelLoopInjection";
            // 
            // ultraLabelCurrentSettiings
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraLabelCurrentSettiings.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabelCurrentSettiings, "ultraLabelCurrentSettiings");
            this.ultraLabelCurrentSettiings.Name = "ultraLabelCurrentSettiings";
            // 
            // _ultraTextCurrentSettings
            // 
            this._ultraTextCurrentSettings.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this._ultraTextCurrentSettings, "_ultraTextCurrentSettings");
            this._ultraTextCurrentSettings.Name = "_ultraTextCurrentSettings";
            this._ultraTextCurrentSettings.ReadOnly = true;
            this._ultraTextCurrentSettings.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.NumericTotalAspirationVolume_EditorButtonClick);
            // 
            // _ultraLabelLoopInjectionType
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelLoopInjectionType.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelLoopInjectionType, "_ultraLabelLoopInjectionType");
            this._ultraLabelLoopInjectionType.Name = "_ultraLabelLoopInjectionType";
            // 
            // _ultraLabelTotalAspirationVolume
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelTotalAspirationVolume.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelTotalAspirationVolume, "_ultraLabelTotalAspirationVolume");
            this._ultraLabelTotalAspirationVolume.Name = "_ultraLabelTotalAspirationVolume";
            // 
            // _ultraLabelTotalAspirationVolumeUnit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelTotalAspirationVolumeUnit.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelTotalAspirationVolumeUnit, "_ultraLabelTotalAspirationVolumeUnit");
            this._ultraLabelTotalAspirationVolumeUnit.Name = "_ultraLabelTotalAspirationVolumeUnit";
            // 
            // _ultraOptionSetLoopInjectionType
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionSetLoopInjectionType.Appearance = appearance7;
            this._ultraOptionSetLoopInjectionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionSetLoopInjectionType.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionSetLoopInjectionType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "デフォルト項目";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetLoopInjectionType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSetLoopInjectionType.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionSetLoopInjectionType, "_ultraOptionSetLoopInjectionType");
            this._ultraOptionSetLoopInjectionType.Name = "_ultraOptionSetLoopInjectionType";
            this._ultraOptionSetLoopInjectionType.ValueChanged += new System.EventHandler(this._ultraOptionSetLoopInjectionType_ValueChanged);
            // 
            // _ultraLabelAirGapVolumeUnit
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelAirGapVolumeUnit.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelAirGapVolumeUnit, "_ultraLabelAirGapVolumeUnit");
            this._ultraLabelAirGapVolumeUnit.Name = "_ultraLabelAirGapVolumeUnit";
            // 
            // _ultraLabelControlVialUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelControlVialUnit.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelControlVialUnit, "_ultraLabelControlVialUnit");
            this._ultraLabelControlVialUnit.Name = "_ultraLabelControlVialUnit";
            // 
            // _ultraLabelControlVial
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelControlVial.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelControlVial, "_ultraLabelControlVial");
            this._ultraLabelControlVial.Name = "_ultraLabelControlVial";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // _ultraNumericTotalAspirationVolume
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraNumericTotalAspirationVolume.Appearance = appearance4;
            this._ultraNumericTotalAspirationVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericTotalAspirationVolume, "_ultraNumericTotalAspirationVolume");
            this._ultraNumericTotalAspirationVolume.MaskInput = "n.n";
            this._ultraNumericTotalAspirationVolume.MaxLength = 15;
            this._ultraNumericTotalAspirationVolume.MaxValue = null;
            this._ultraNumericTotalAspirationVolume.MinValue = null;
            this._ultraNumericTotalAspirationVolume.Name = "_ultraNumericTotalAspirationVolume";
            this._ultraNumericTotalAspirationVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericTotalAspirationVolume.PromptChar = ' ';
            this._ultraNumericTotalAspirationVolume.ReadOnly = true;
            this._ultraNumericTotalAspirationVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericTotalAspirationVolume.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.NumericTotalAspirationVolume_EditorButtonClick);
            // 
            // _ultraNumericAirGapVolume
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericAirGapVolume.Appearance = appearance8;
            this._ultraNumericAirGapVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericAirGapVolume, "_ultraNumericAirGapVolume");
            this._ultraNumericAirGapVolume.MaskInput = "n.n";
            this._ultraNumericAirGapVolume.MaxLength = 15;
            this._ultraNumericAirGapVolume.MaxValue = null;
            this._ultraNumericAirGapVolume.MinValue = null;
            this._ultraNumericAirGapVolume.Name = "_ultraNumericAirGapVolume";
            this._ultraNumericAirGapVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericAirGapVolume.PromptChar = ' ';
            this._ultraNumericAirGapVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericAirGapVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericAirGapVolume.Leave += new System.EventHandler(this.NumericVolume_Leave);
            // 
            // _ultraNumericControlVial
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraNumericControlVial.Appearance = appearance11;
            this._ultraNumericControlVial.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericControlVial, "_ultraNumericControlVial");
            this._ultraNumericControlVial.MaskInput = "nnnn";
            this._ultraNumericControlVial.MaxLength = 15;
            this._ultraNumericControlVial.MaxValue = null;
            this._ultraNumericControlVial.MinValue = null;
            this._ultraNumericControlVial.Name = "_ultraNumericControlVial";
            this._ultraNumericControlVial.PromptChar = ' ';
            this._ultraNumericControlVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericControlVial.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            // 
            // InjectionSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(_ultraPanel);
            this.Name = "InjectionSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.InjectionSettingsUI_EnabledChanged);
            _ultraPanel.ClientArea.ResumeLayout(false);
            _ultraPanel.ClientArea.PerformLayout();
            _ultraPanel.ResumeLayout(false);
            _ultraPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAirGapVolume)).EndInit();
            this._ultraPanelLoopInjection.ClientArea.ResumeLayout(false);
            this._ultraPanelLoopInjection.ClientArea.PerformLayout();
            this._ultraPanelLoopInjection.ResumeLayout(false);
            this._ultraPanelLoopInjection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextCurrentSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetLoopInjectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalAspirationVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericControlVial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericControlVial;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelControlVial;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericAirGapVolume;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAirGapVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAirGapVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelControlVialUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelLoopInjectionType;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetLoopInjectionType;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericTotalAspirationVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTotalAspirationVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTotalAspirationVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLoopInjection;
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextCurrentSettings;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCurrentSettiings;
    }
}
