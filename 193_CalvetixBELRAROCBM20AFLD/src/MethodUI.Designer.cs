namespace Calvetix.BELRARO.CBM20A.FLD
{
    partial class MethodUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPanelExpandableArea2;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPanelExpandableArea1;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPanelAdvancedArea;
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._DAOutputUI = new Calvetix.BELRARO.CBM20A.FLD.DAOutputUI();
            this._advancedUI = new Calvetix.BELRARO.CBM20A.FLD.AdvancedUI();
            this._cellTemperatureUI = new Calvetix.BELRARO.CBM20A.FLD.CellTemperatureUI();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraExpandableDAOutput = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableCellTemperature = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraPanelAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEndTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._generalSettingsUI = new Calvetix.BELRARO.CBM20A.FLD.GeneralSettingsUI();
            _ultraExpandableGroupBoxPanelExpandableArea2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraExpandableGroupBoxPanelExpandableArea1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraExpandableGroupBoxPanelAdvancedArea = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            _ultraExpandableGroupBoxPanelExpandableArea2.SuspendLayout();
            _ultraExpandableGroupBoxPanelExpandableArea1.SuspendLayout();
            _ultraExpandableGroupBoxPanelAdvancedArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableDAOutput)).BeginInit();
            this._ultraExpandableDAOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCellTemperature)).BeginInit();
            this._ultraExpandableCellTemperature.SuspendLayout();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelAcquisition);
            this._ultraPanelMain.ClientArea.Controls.Add(this._generalSettingsUI);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableDAOutput);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableCellTemperature);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            this._timeProgramUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._timeProgramUI.UpdateTimeProgram += _timeProgramUI_UpdateTimeProgram;
            // 
            // _ultraExpandableGroupBoxPanelExpandableArea2
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxPanelExpandableArea2, "ultraExpandableGroupBoxPanel2");
            _ultraExpandableGroupBoxPanelExpandableArea2.Controls.Add(this._DAOutputUI);
            _ultraExpandableGroupBoxPanelExpandableArea2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _DAOutputUI
            // 
            resources.ApplyResources(this._DAOutputUI, "_DAOutputUI");
            this._DAOutputUI.InstalledTemperetureControlUnit = true;
            this._DAOutputUI.IsDirty = false;
            this._DAOutputUI.Name = "_DAOutputUI";
            this._DAOutputUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._DAOutputUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableGroupBoxPanelExpandableArea1
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxPanelExpandableArea1, "ultraExpandableGroupBoxPanel1");
            _ultraExpandableGroupBoxPanelExpandableArea1.Controls.Add(this._advancedUI);
            _ultraExpandableGroupBoxPanelExpandableArea1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.IsDirty = false;
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableGroupBoxPanelAdvancedArea
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxPanelAdvancedArea, "_ultraExpandableGroupBoxOthers");
            _ultraExpandableGroupBoxPanelAdvancedArea.Controls.Add(this._cellTemperatureUI);
            _ultraExpandableGroupBoxPanelAdvancedArea.Name = "_ultraExpandableGroupBoxOthers";
            // 
            // _cellTemperatureUI
            // 
            resources.ApplyResources(this._cellTemperatureUI, "_cellTemperatureUI");
            this._cellTemperatureUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._cellTemperatureUI.IsDirty = false;
            this._cellTemperatureUI.Name = "_cellTemperatureUI";
            this._cellTemperatureUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._cellTemperatureUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraLabelTimeUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelTimeUnit.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            _ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabelEndTime
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelEndTime.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelEndTime, "_ultraLabelEndTime");
            _ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckDataAcquisition_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // _ultraExpandableDAOutput
            // 
            this._ultraExpandableDAOutput.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this._ultraExpandableDAOutput.Controls.Add(_ultraExpandableGroupBoxPanelExpandableArea2);
            resources.ApplyResources(this._ultraExpandableDAOutput, "_ultraExpandableDAOutput");
            this._ultraExpandableDAOutput.Expanded = false;
            this._ultraExpandableDAOutput.ExpandedSize = new System.Drawing.Size(338, 214);
            this._ultraExpandableDAOutput.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance5.BackColor2 = System.Drawing.Color.Silver;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableDAOutput.HeaderAppearance = appearance5;
            this._ultraExpandableDAOutput.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableDAOutput.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance6.Image = ((object)(resources.GetObject("appearance8.Image")));
            this._ultraExpandableDAOutput.HeaderCollapsedAppearance = appearance6;
            appearance7.Image = ((object)(resources.GetObject("appearance9.Image")));
            this._ultraExpandableDAOutput.HeaderExpandedAppearance = appearance7;
            this._ultraExpandableDAOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomRight;
            this._ultraExpandableDAOutput.Name = "_ultraExpandableDAOutput";
            this._ultraExpandableDAOutput.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this._ultraExpandableAdvanced.Controls.Add(_ultraExpandableGroupBoxPanelExpandableArea1);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(338, 92);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAdvanced.HeaderAppearance = appearance1;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance10.Image = ((object)(resources.GetObject("appearance11.Image")));
            this._ultraExpandableAdvanced.HeaderCollapsedAppearance = appearance10;
            appearance8.Image = ((object)(resources.GetObject("appearance12.Image")));
            this._ultraExpandableAdvanced.HeaderExpandedAppearance = appearance8;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomRight;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableCellTemperature
            // 
            this._ultraExpandableCellTemperature.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
            this._ultraExpandableCellTemperature.Controls.Add(_ultraExpandableGroupBoxPanelAdvancedArea);
            resources.ApplyResources(this._ultraExpandableCellTemperature, "_ultraExpandableCellTemperature");
            this._ultraExpandableCellTemperature.Expanded = false;
            this._ultraExpandableCellTemperature.ExpandedSize = new System.Drawing.Size(338, 126);
            this._ultraExpandableCellTemperature.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance9.BackColor2 = System.Drawing.Color.Silver;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableCellTemperature.HeaderAppearance = appearance9;
            this._ultraExpandableCellTemperature.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableCellTemperature.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            this._ultraExpandableCellTemperature.HeaderCollapsedAppearance = appearance14;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            this._ultraExpandableCellTemperature.HeaderExpandedAppearance = appearance15;
            this._ultraExpandableCellTemperature.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomRight;
            this._ultraExpandableCellTemperature.Name = "_ultraExpandableCellTemperature";
            this._ultraExpandableCellTemperature.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraPanelAcquisition
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisition.Appearance = appearance13;
            this._ultraPanelAcquisition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelAcquisition.ClientArea
            // 
            this._ultraPanelAcquisition.ClientArea.Controls.Add(_ultraLabelEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(_ultraLabelTimeUnit);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraPanelAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";
            // 
            // _ultraNumericEndTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEndTime.Appearance = appearance3;
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Enter += new System.EventHandler(this._ultraNumericEndTime_Enter);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this._ultraNumericEndTime_Leave);
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance11;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "1";
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 11;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this._ultraOptionDataAcquisitionTime_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _generalSettingsUI
            // 
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.InstalledTemperetureControlUnit = true;
            this._generalSettingsUI.IsDirty = false;
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.Name = "_generalSettingsUI";
            this._generalSettingsUI.Rf4chModeSupported = false;
            this._generalSettingsUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._generalSettingsUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.icon_detector;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            _ultraExpandableGroupBoxPanelExpandableArea2.ResumeLayout(false);
            _ultraExpandableGroupBoxPanelExpandableArea2.PerformLayout();
            _ultraExpandableGroupBoxPanelExpandableArea1.ResumeLayout(false);
            _ultraExpandableGroupBoxPanelExpandableArea1.PerformLayout();
            _ultraExpandableGroupBoxPanelAdvancedArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableDAOutput)).EndInit();
            this._ultraExpandableDAOutput.ResumeLayout(false);
            this._ultraExpandableDAOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCellTemperature)).EndInit();
            this._ultraExpandableCellTemperature.ResumeLayout(false);
            this._ultraExpandableCellTemperature.PerformLayout();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableDAOutput;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableCellTemperature;
        private GeneralSettingsUI _generalSettingsUI;
        private CellTemperatureUI _cellTemperatureUI;
        private AdvancedUI _advancedUI;
        private DAOutputUI _DAOutputUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisition;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
