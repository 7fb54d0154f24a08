namespace Calvetix.BELRARO.CBM20A.Oven
{
    partial class AdvancedUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelHeatCompensation;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mode");

            this._ultraCheckWait = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelColumnOven = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericFlow = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelHeatCompensation = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWait)).BeginInit();
            this._ultraPanelColumnOven.ClientArea.SuspendLayout();
            this._ultraPanelColumnOven.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelFlowUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            _ultraLabelFlowUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            _ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraLabelFlow
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            _ultraLabelFlow.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelFlow, "_ultraLabelFlow");
            _ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraLabelHeatCompensation
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            _ultraLabelHeatCompensation.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelHeatCompensation, "_ultraLabelHeatCompensation");
            _ultraLabelHeatCompensation.Name = "_ultraLabelHeatCompensation";
            // 
            // _ultraLabelTitle
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            _ultraLabelTitle.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelTitle, "_ultraLabelTitle");
            _ultraLabelTitle.Name = "_ultraLabelTitle";
            // 
            // _ultraCheckWait
            // 
            this._ultraCheckWait.Checked = true;
            this._ultraCheckWait.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckWait, "_ultraCheckWait");
            this._ultraCheckWait.Name = "_ultraCheckWait";
            this._ultraCheckWait.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckWait_ValidateCheckState);
            this._ultraCheckWait.CheckedChanged += new System.EventHandler(this._ultraCheckWait_CheckedChanged);
            // 
            // _ultraPanelColumnOven
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this._ultraPanelColumnOven.Appearance = appearance4;
            this._ultraPanelColumnOven.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelColumnOven.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelColumnOven.ClientArea
            // 
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraCombo);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelTitle);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelFlowUnit);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericFlow);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelFlow);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelHeatCompensation);
            this._ultraPanelColumnOven.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelColumnOven, "_ultraPanelColumnOven");
            this._ultraPanelColumnOven.Name = "_ultraPanelColumnOven";
            // 
            // _ultraCombo
            // 
            this._ultraCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraCombo, "_ultraCombo");
            this._ultraCombo.Name = "_ultraCombo";
            this._ultraCombo.ValueChanged += new System.EventHandler(this._ultraCombo_ValueChanged);
            // 
            // _ultraNumericFlow
            // 
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this._ultraNumericFlow.Appearance = appearance2;
            this._ultraNumericFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericFlow, "_ultraNumericFlow");
            this._ultraNumericFlow.MaskInput = "nn.nnnn";
            this._ultraNumericFlow.MaxValue = null;
            this._ultraNumericFlow.MinValue = null;
            this._ultraNumericFlow.Name = "_ultraNumericFlow";
            this._ultraNumericFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericFlow.PromptChar = ' ';
            this._ultraNumericFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericFlow.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericFlow.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraDataSource
            // 
            this._ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this._ultraDataSource.Band.Key = "HeatCompensation";
            this._ultraDataSource.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Mode",
                        "AUTO"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "Mode",
                        "MANUAL"})});
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraPanelColumnOven);
            this.Controls.Add(this._ultraCheckWait);
            this.Name = "AdvancedUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWait)).EndInit();
            this._ultraPanelColumnOven.ClientArea.ResumeLayout(false);
            this._ultraPanelColumnOven.ClientArea.PerformLayout();
            this._ultraPanelColumnOven.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckWait;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelColumnOven;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource _ultraDataSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private CommonUI.CalvetixNumericEditor _ultraNumericFlow;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraCombo;
    }
}
