namespace Calvetix.LCDriver.CBM20A.RID {
    partial class RecorderSettingsUI {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderSettingsUI));
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelRecorderRange = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelRecorderRange = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericRecorderRange = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckSynchronizeWithAuxiliaryRange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._flowLayoutPanel.SuspendLayout();
            this._ultraPanelRecorderRange.ClientArea.SuspendLayout();
            this._ultraPanelRecorderRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRecorderRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSynchronizeWithAuxiliaryRange)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _flowLayoutPanel
            // 
            resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Controls.Add(this._ultraCheckSynchronizeWithAuxiliaryRange);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelRecorderRange);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            // 
            // _ultraPanelRecorderRange
            // 
            // 
            // _ultraPanelRecorderRange.ClientArea
            // 
            this._ultraPanelRecorderRange.ClientArea.Controls.Add(this._ultraLabelRecorderRange);
            this._ultraPanelRecorderRange.ClientArea.Controls.Add(this._ultraNumericRecorderRange);
            resources.ApplyResources(this._ultraPanelRecorderRange, "_ultraPanelRecorderRange");
            this._ultraPanelRecorderRange.Name = "_ultraPanelRecorderRange";
            // 
            // _ultraLabelRecorderRange
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance2");
            this._ultraLabelRecorderRange.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelRecorderRange, "_ultraLabelRecorderRange");
            this._ultraLabelRecorderRange.Name = "_ultraLabelRecorderRange";
            // 
            // _ultraNumericRecorderRange
            // 
            resources.ApplyResources(appearance2, "appearance3");
            this._ultraNumericRecorderRange.Appearance = appearance2;
            this._ultraNumericRecorderRange.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericRecorderRange, "_ultraNumericRecorderRange");
            this._ultraNumericRecorderRange.MaskInput = "n.nn";
            this._ultraNumericRecorderRange.MaxLength = 15;
            this._ultraNumericRecorderRange.MaxValue = null;
            this._ultraNumericRecorderRange.MinValue = null;
            this._ultraNumericRecorderRange.Name = "_ultraNumericRecorderRange";
            this._ultraNumericRecorderRange.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericRecorderRange.PromptChar = ' ';
            this._ultraNumericRecorderRange.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextEditor;
            this._ultraNumericRecorderRange.ValueChanged += new System.EventHandler(this.Numeric_valueChanged);
            this._ultraNumericRecorderRange.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckSynchronizeWithAuxiliaryRange
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckSynchronizeWithAuxiliaryRange.Appearance = appearance3;
            resources.ApplyResources(this._ultraCheckSynchronizeWithAuxiliaryRange, "_ultraCheckSynchronizeWithAuxiliaryRange");
            this._ultraCheckSynchronizeWithAuxiliaryRange.Name = "_ultraCheckSynchronizeWithAuxiliaryRange";
            this._ultraCheckSynchronizeWithAuxiliaryRange.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckSynchronizeWithAuxiliaryRange_ValidateCheckState);
            this._ultraCheckSynchronizeWithAuxiliaryRange.CheckedValueChanged += new System.EventHandler(this._ultraCheckSynchronizeWithAuxiliaryRange_CheckedValueChanged);
            // 
            // RecorderSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "RecorderSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._flowLayoutPanel.ResumeLayout(false);
            this._ultraPanelRecorderRange.ClientArea.ResumeLayout(false);
            this._ultraPanelRecorderRange.ClientArea.PerformLayout();
            this._ultraPanelRecorderRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRecorderRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSynchronizeWithAuxiliaryRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRecorderRange;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderRange;
        private CommonUI.CalvetixNumericEditor _ultraNumericRecorderRange;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSynchronizeWithAuxiliaryRange;

    }
}
