namespace Calvetix.LCDriver.CBM20A.Oven
{
    using Infragistics.Win.Misc;
    using Calvetix.LCDriver.CBM20A.CommonUI;

    public partial class MethodUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Misc.UltraLabel ultraLabelvalveR;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelValveL;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxOthers;
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._advancedUI = new Calvetix.LCDriver.CBM20A.Oven.AdvancedUI();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._ultraLabelOvenTemperature = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this._ultraLabelOvenTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this._ultraLabelTeperatureLimit = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraLabelLimitTemperature = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraNumericLimitTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraNumericOvenTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraCheckUseOven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this._ultraTextValveR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelWait = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraEditWait = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraGroupBoxColumnOven = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGroupBoxValve = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabelvalveR = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveL = new Infragistics.Win.Misc.UltraLabel();
            _ultraExpandableGroupBoxOthers = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            _ultraExpandableGroupBoxOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxColumnOven)).BeginInit();
            this._ultraGroupBoxColumnOven.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxValve)).BeginInit();
            this._ultraGroupBoxValve.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Calvetix.LCDriver.CBM20A.Oven.Properties.Resources.icon_oven;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxValve);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxColumnOven);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraEditWait);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraLabelWait);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
            // 
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._timeProgramUI.UpdateTimeProgram += new Calvetix.LCDriver.LCBaseUI.TimeProgramUI.UpdateTimeProgramEventHandler(this._timeProgramUI_UpdateTimeProgram);
            // 
            // ultraLabelvalveR
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            ultraLabelvalveR.Appearance = appearance3;
            resources.ApplyResources(ultraLabelvalveR, "_ultraLabelvalveR");
            ultraLabelvalveR.Name = "_ultraLabelvalveR";
            // 
            // ultraLabelValveL
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabelValveL.Appearance = appearance2;
            resources.ApplyResources(ultraLabelValveL, "_ultraLabelValveL");
            ultraLabelValveL.Name = "_ultraLabelValveL";
            // 
            // _ultraExpandableGroupBoxOthers
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxOthers, "_ultraExpandableGroupBoxOthers");
            _ultraExpandableGroupBoxOthers.Controls.Add(this._advancedUI);
            _ultraExpandableGroupBoxOthers.Name = "_ultraExpandableGroupBoxOthers";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._advancedUI.IsDirty = false;
            this._advancedUI.Model = Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A;
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._advancedUI.ChangeWaitSetting += new Calvetix.LCDriver.CBM20A.Oven.AdvancedUI.ChangeWaitSettingEventHandler(this.ChangeWaitSetting);
            // 
            // _ultraLabelOvenTemperature
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelOvenTemperature.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelOvenTemperature, "_ultraLabelOvenTemperature");
            this._ultraLabelOvenTemperature.Name = "_ultraLabelOvenTemperature";
            // 
            // _ultraLabelOvenTemperatureUnit
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelOvenTemperatureUnit.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelOvenTemperatureUnit, "_ultraLabelOvenTemperatureUnit");
            this._ultraLabelOvenTemperatureUnit.Name = "_ultraLabelOvenTemperatureUnit";
            // 
            // _ultraLabelTeperatureLimit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelTeperatureLimit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelTeperatureLimit, "_ultraLabelTeperatureLimit");
            this._ultraLabelTeperatureLimit.Name = "_ultraLabelTeperatureLimit";
            // 
            // _ultraLabelLimitTemperature
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelLimitTemperature.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelLimitTemperature, "_ultraLabelLimitTemperature");
            this._ultraLabelLimitTemperature.Name = "_ultraLabelLimitTemperature";
            // 
            // _ultraNumericLimitTemperature
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericLimitTemperature.Appearance = appearance7;
            this._ultraNumericLimitTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericLimitTemperature, "_ultraNumericLimitTemperature");
            this._ultraNumericLimitTemperature.MaskInput = "nnn";
            this._ultraNumericLimitTemperature.MaxLength = 15;
            this._ultraNumericLimitTemperature.MaxValue = null;
            this._ultraNumericLimitTemperature.MinValue = null;
            this._ultraNumericLimitTemperature.Name = "_ultraNumericLimitTemperature";
            this._ultraNumericLimitTemperature.PromptChar = ' ';
            this._ultraNumericLimitTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLimitTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericLimitTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericOvenTemperature
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericOvenTemperature.Appearance = appearance10;
            this._ultraNumericOvenTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericOvenTemperature, "_ultraNumericOvenTemperature");
            this._ultraNumericOvenTemperature.MaskInput = "nnn";
            this._ultraNumericOvenTemperature.MaxLength = 15;
            this._ultraNumericOvenTemperature.MaxValue = null;
            this._ultraNumericOvenTemperature.MinValue = null;
            this._ultraNumericOvenTemperature.Name = "_ultraNumericOvenTemperature";
            this._ultraNumericOvenTemperature.PromptChar = ' ';
            this._ultraNumericOvenTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericOvenTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericOvenTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckUseOven
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckUseOven.Appearance = appearance6;
            this._ultraCheckUseOven.Checked = true;
            this._ultraCheckUseOven.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckUseOven, "_ultraCheckUseOven");
            this._ultraCheckUseOven.Name = "_ultraCheckUseOven";
            this._ultraCheckUseOven.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseOven_ValidateCheckState);
            this._ultraCheckUseOven.CheckedChanged += new System.EventHandler(this._ultraCheckUseOven_CheckedChanged);
            // 
            // _ultraTextValveR
            // 
            resources.ApplyResources(this._ultraTextValveR, "_ultraTextValveR");
            this._ultraTextValveR.Name = "_ultraTextValveR";
            this._ultraTextValveR.ReadOnly = true;
            this._ultraTextValveR.TabStop = false;
            // 
            // _ultraTextValveL
            // 
            resources.ApplyResources(this._ultraTextValveL, "_ultraTextValveL");
            this._ultraTextValveL.Name = "_ultraTextValveL";
            this._ultraTextValveL.ReadOnly = true;
            this._ultraTextValveL.TabStop = false;
            // 
            // _ultraTextValvePositonL
            // 
            this._ultraTextValvePositonL.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this._ultraTextValvePositonL, "_ultraTextValvePositonL");
            this._ultraTextValvePositonL.Name = "_ultraTextValvePositonL";
            this._ultraTextValvePositonL.ReadOnly = true;
            this._ultraTextValvePositonL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonL_EditorButtonClick);
            // 
            // _ultraTextValvePositonR
            // 
            this._ultraTextValvePositonR.ButtonsRight.Add(dropDownEditorButton2);
            resources.ApplyResources(this._ultraTextValvePositonR, "_ultraTextValvePositonR");
            this._ultraTextValvePositonR.Name = "_ultraTextValvePositonR";
            this._ultraTextValvePositonR.ReadOnly = true;
            this._ultraTextValvePositonR.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonL_EditorButtonClick);
            // 
            // _ultraLabelWait
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelWait.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelWait, "_ultraLabelWait");
            this._ultraLabelWait.Name = "_ultraLabelWait";
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAdvanced.Controls.Add(_ultraExpandableGroupBoxOthers);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(378, 180);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += new System.EventHandler(this._ultraExpandableAdvanced_ExpandedStateChanged);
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
            // _ultraEditWait
            // 
            resources.ApplyResources(this._ultraEditWait, "_ultraEditWait");
            this._ultraEditWait.Name = "_ultraEditWait";
            this._ultraEditWait.ReadOnly = true;
            // 
            // _ultraGroupBoxColumnOven
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxColumnOven.Appearance = appearance1;
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelTeperatureLimit);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraCheckUseOven);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraNumericLimitTemperature);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelOvenTemperature);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelLimitTemperature);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraNumericOvenTemperature);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraLabelOvenTemperatureUnit);
            resources.ApplyResources(this._ultraGroupBoxColumnOven, "_ultraGroupBoxColumnOven");
            this._ultraGroupBoxColumnOven.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraGroupBoxColumnOven.Name = "_ultraGroupBoxColumnOven";
            // 
            // _ultraGroupBoxValve
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxValve.Appearance = appearance4;
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValvePositonR);
            this._ultraGroupBoxValve.Controls.Add(ultraLabelValveL);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValvePositonL);
            this._ultraGroupBoxValve.Controls.Add(ultraLabelvalveR);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveR);
            this._ultraGroupBoxValve.Controls.Add(this._ultraTextValveL);
            this._ultraGroupBoxValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxValve, "_ultraGroupBoxValve");
            this._ultraGroupBoxValve.Name = "_ultraGroupBoxValve";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Oven.Properties.Resources.icon_oven;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            _ultraExpandableGroupBoxOthers.ResumeLayout(false);
            _ultraExpandableGroupBoxOthers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxColumnOven)).EndInit();
            this._ultraGroupBoxColumnOven.ResumeLayout(false);
            this._ultraGroupBoxColumnOven.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxValve)).EndInit();
            this._ultraGroupBoxValve.ResumeLayout(false);
            this._ultraGroupBoxValve.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion コンポーネント デザイナーで生成されたコード

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseOven;
        private CalvetixNumericEditor _ultraNumericOvenTemperature;
        private CalvetixNumericEditor _ultraNumericLimitTemperature;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveR;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveL;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private AdvancedUI _advancedUI;

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonL;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValvePositonR;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraEditWait;
        private UltraLabel _ultraLabelWait;
        private UltraLabel _ultraLabelLimitTemperature;
        private UltraLabel _ultraLabelOvenTemperature;
        private UltraLabel _ultraLabelTeperatureLimit;
        private UltraLabel _ultraLabelOvenTemperatureUnit;
        private UltraGroupBox _ultraGroupBoxValve;
        private UltraGroupBox _ultraGroupBoxColumnOven;
    }
}
