namespace Calvetix.LCDriver.CBM20A.UVD
{
    partial class RecorderSettingsUI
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderMode;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraLabelRatioThreshold = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRatioRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRecorderRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGroup = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRecycleMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericRecorderRange = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckSynchronizeWithAuxiliaryRange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRatioThresholdUnit;
            this._ultraNumericRatioThreshold = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericRatioRange = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelRatioThresholdUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRecorderMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGroup.ClientArea.SuspendLayout();
            this._ultraPanelGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecycleMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRecorderRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSynchronizeWithAuxiliaryRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRatioThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRatioRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRatioThresholdUnit
            // 
            appearance1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelRatioThresholdUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelRatioThresholdUnit, "ultraLabelRatioThresholdUnit");
            _ultraLabelRatioThresholdUnit.Name = "ultraLabelRatioThresholdUnit";
            // 
            // _ultraLabelRecorderMode
            // 
            appearance2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelRecorderMode.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelRecorderMode, "_ultraLabelRecorderMode");
            _ultraLabelRecorderMode.Name = "_ultraLabelRecorderMode";
            // 
            // _ultraLabelRatioThreshold
            // 
            appearance3.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelRatioThreshold.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelRatioThreshold, "_ultraLabelRatioThreshold");
            this._ultraLabelRatioThreshold.Name = "_ultraLabelRatioThreshold";
            // 
            // _ultraLabelRatioRange
            // 
            appearance4.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelRatioRange.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelRatioRange, "_ultraLabelRatioRange");
            this._ultraLabelRatioRange.Name = "_ultraLabelRatioRange";
            // 
            // _ultraLabelRecorderRange
            // 
            appearance5.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelRecorderRange.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelRecorderRange, "_ultraLabelRecorderRange");
            this._ultraLabelRecorderRange.Name = "_ultraLabelRecorderRange";
            // 
            // _ultraPanelGroup
            // 
            this._ultraPanelGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelGroup.ClientArea
            // 
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraComboRecycleMode);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraNumericRecorderRange);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraLabelRecorderRange);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraCheckSynchronizeWithAuxiliaryRange);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelRatioThresholdUnit);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraNumericRatioThreshold);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraLabelRatioThreshold);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraNumericRatioRange);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraLabelRatioRange);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelRecorderMode);
            this._ultraPanelGroup.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGroup, "_ultraPanelGroup");
            this._ultraPanelGroup.Name = "_ultraPanelGroup";
            // 
            // _ultraComboRecycleMode
            // 
            this._ultraComboRecycleMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecycleMode, "_ultraComboRecycleMode");
            this._ultraComboRecycleMode.Name = "_ultraComboRecycleMode";
            this._ultraComboRecycleMode.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraNumericRecorderRange
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericRecorderRange.Appearance = appearance6;
            this._ultraNumericRecorderRange.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericRecorderRange, "_ultraNumericRecorderRange");
            this._ultraNumericRecorderRange.MaskInput = "n.nnnn";
            this._ultraNumericRecorderRange.MaxLength = 15;
            this._ultraNumericRecorderRange.MaxValue = null;
            this._ultraNumericRecorderRange.MinValue = null;
            this._ultraNumericRecorderRange.Name = "_ultraNumericRecorderRange";
            this._ultraNumericRecorderRange.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericRecorderRange.PromptChar = ' ';
            this._ultraNumericRecorderRange.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRecorderRange.ValueChanged += new System.EventHandler(this.Numeric_valueChanged);
            this._ultraNumericRecorderRange.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckSynchronizeWithAuxiliaryRange
            // 
            appearance7.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this._ultraCheckSynchronizeWithAuxiliaryRange.Appearance = appearance7;
            resources.ApplyResources(this._ultraCheckSynchronizeWithAuxiliaryRange, "_ultraCheckSynchronizeWithAuxiliaryRange");
            this._ultraCheckSynchronizeWithAuxiliaryRange.Name = "_ultraCheckSynchronizeWithAuxiliaryRange";
            this._ultraCheckSynchronizeWithAuxiliaryRange.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckSynchronizeWithAuxiliaryRange_ValidateCheckState);
            this._ultraCheckSynchronizeWithAuxiliaryRange.CheckedValueChanged += new System.EventHandler(this._ultraCheckSynchronizeWithAuxiliaryRange_CheckedValueChanged);
            // 
            // _ultraNumericRatioThreshold
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericRatioThreshold.Appearance = appearance8;
            this._ultraNumericRatioThreshold.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericRatioThreshold, "_ultraNumericRatioThreshold");
            this._ultraNumericRatioThreshold.MaskInput = "n.nnnn";
            this._ultraNumericRatioThreshold.MaxLength = 15;
            this._ultraNumericRatioThreshold.MaxValue = null;
            this._ultraNumericRatioThreshold.MinValue = null;
            this._ultraNumericRatioThreshold.Name = "_ultraNumericRatioThreshold";
            this._ultraNumericRatioThreshold.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericRatioThreshold.PromptChar = ' ';
            this._ultraNumericRatioThreshold.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRatioThreshold.ValueChanged += new System.EventHandler(this.Numeric_valueChanged);
            this._ultraNumericRatioThreshold.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericRatioRange
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericRatioRange.Appearance = appearance9;
            this._ultraNumericRatioRange.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericRatioRange, "_ultraNumericRatioRange");
            this._ultraNumericRatioRange.MaxLength = 15;
            this._ultraNumericRatioRange.MaxValue = null;
            this._ultraNumericRatioRange.MinValue = null;
            this._ultraNumericRatioRange.Name = "_ultraNumericRatioRange";
            this._ultraNumericRatioRange.PromptChar = ' ';
            this._ultraNumericRatioRange.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRatioRange.ValueChanged += new System.EventHandler(this.Numeric_valueChanged);
            this._ultraNumericRatioRange.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // RecorderSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraPanelGroup);
            this.Name = "RecorderSettingsUI";
            this._ultraPanelGroup.ClientArea.ResumeLayout(false);
            this._ultraPanelGroup.ClientArea.PerformLayout();
            this._ultraPanelGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecycleMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRecorderRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSynchronizeWithAuxiliaryRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRatioThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRatioRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelGroup;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRatioThreshold;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRatioRange;
        private CommonUI.CalvetixNumericEditor _ultraNumericRatioThreshold;
        private CommonUI.CalvetixNumericEditor _ultraNumericRatioRange;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSynchronizeWithAuxiliaryRange;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private CommonUI.CalvetixNumericEditor _ultraNumericRecorderRange;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRecycleMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderRange;

    }
}
