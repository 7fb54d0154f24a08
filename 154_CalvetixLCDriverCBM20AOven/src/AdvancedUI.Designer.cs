namespace Calvetix.LCDriver.CBM20A.Oven
{
    partial class AdvancedUI
    {
        #region Variables

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion //Variables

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

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.LCDriver.CBM20A.Oven.AdvancedUI));
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mode");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this._ultraCheckWait = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBoxColumnOven = new Infragistics.Win.Misc.UltraGroupBox();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraNumericFlow = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxColumnOven)).BeginInit();
            this._ultraGroupBoxColumnOven.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelFlowUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelFlowUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            _ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1, "_ultraLabelFlow");
            ultraLabel1.Name = "_ultraLabelFlow";
            // 
            // ultraLabel2
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            ultraLabel2.Appearance = appearance3;
            resources.ApplyResources(ultraLabel2, "_ultraLabelHeatCompensation");
            ultraLabel2.Name = "_ultraLabelHeatCompensation";
            // 
            // _ultraCheckWait
            //
            this._ultraCheckWait.Checked = true;
            this._ultraCheckWait.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckWait, "_ultraCheckWait");
            this._ultraCheckWait.Name = "_ultraCheckWait";
            this._ultraCheckWait.CheckedChanged += new System.EventHandler(this._ultraCheckWait_CheckedChanged);
            this._ultraCheckWait.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckWait_ValidateCheckState);
            // 
            // _ultraCombo
            // 
            this._ultraCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraCombo, "_ultraCombo");
            this._ultraCombo.Name = "_ultraCombo";
            this._ultraCombo.ValueChanged += new System.EventHandler(this._ultraCombo_ValueChanged);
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
            // _ultraGroupBoxColumnOven
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxColumnOven.Appearance = appearance13;
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraCombo);
            this._ultraGroupBoxColumnOven.Controls.Add(ultraLabel2);
            this._ultraGroupBoxColumnOven.Controls.Add(ultraLabel1);
            this._ultraGroupBoxColumnOven.Controls.Add(_ultraLabelFlowUnit);
            this._ultraGroupBoxColumnOven.Controls.Add(this._ultraNumericFlow);
            this._ultraGroupBoxColumnOven.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxColumnOven, "_ultraGroupBoxColumnOven");
            this._ultraGroupBoxColumnOven.Name = "_ultraGroupBoxColumnOven";
            // 
            // _flowLayoutPanel
            // 
            resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Controls.Add(this._ultraCheckWait);
            this._flowLayoutPanel.Controls.Add(this._ultraGroupBoxColumnOven);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            // 
            // _ultraNumericFlow
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericFlow.Appearance = appearance5;
            this._ultraNumericFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericFlow, "_ultraNumericFlow");
            this._ultraNumericFlow.MaskInput = "nn.nnnn";
            this._ultraNumericFlow.MaxLength = 15;
            this._ultraNumericFlow.MaxValue = null;
            this._ultraNumericFlow.MinValue = null;
            this._ultraNumericFlow.Name = "_ultraNumericFlow";
            this._ultraNumericFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericFlow.PromptChar = ' ';
            this._ultraNumericFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericFlow.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericFlow.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // AdvancedUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "AdvancedUI";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxColumnOven)).EndInit();
            this._ultraGroupBoxColumnOven.ResumeLayout(false);
            this._ultraGroupBoxColumnOven.PerformLayout();
            this._flowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericFlow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Instance Variables
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckWait;
        private CommonUI.CalvetixNumericEditor _ultraNumericFlow;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource _ultraDataSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraCombo;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxColumnOven;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        #endregion //Instance Variables
    }
}
