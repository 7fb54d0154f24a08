namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class AcquisitionCycleTimeOptimizationUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquisitionCycleTimeOptimizationUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelBegining;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelOverrapTime;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraPanelAcquisitionCycleTimeOptimization = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboBegining = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericOverapTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelBegining = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOverrapTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.SuspendLayout();
            this._ultraPanelAcquisitionCycleTimeOptimization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboBegining)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOverapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelUnit, "_ultraLabelUnit");
            _ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraLabelBegining
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelBegining.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelBegining, "_ultraLabelBegining");
            _ultraLabelBegining.Name = "_ultraLabelBegining";
            // 
            // _ultraLabelOverrapTime
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelOverrapTime.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelOverrapTime, "_ultraLabelOverrapTime");
            _ultraLabelOverrapTime.Name = "_ultraLabelOverrapTime";
            // 
            // _ultraPanelAcquisitionCycleTimeOptimization
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisitionCycleTimeOptimization.Appearance = appearance4;
            resources.ApplyResources(this._ultraPanelAcquisitionCycleTimeOptimization, "_ultraPanelAcquisitionCycleTimeOptimization");
            this._ultraPanelAcquisitionCycleTimeOptimization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisitionCycleTimeOptimization.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanelAcquisitionCycleTimeOptimization.ClientArea
            // 
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.Controls.Add(this._ultraComboBegining);
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.Controls.Add(_ultraLabelUnit);
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.Controls.Add(this._ultraNumericOverapTime);
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.Controls.Add(_ultraLabelBegining);
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.Controls.Add(_ultraLabelOverrapTime);
            this._ultraPanelAcquisitionCycleTimeOptimization.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelAcquisitionCycleTimeOptimization.Name = "_ultraPanelAcquisitionCycleTimeOptimization";
            // 
            // _ultraComboBegining
            // 
            this._ultraComboBegining.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboBegining, "_ultraComboBegining");
            this._ultraComboBegining.Name = "_ultraComboBegining";
            this._ultraComboBegining.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraNumericOverapTime
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericOverapTime.Appearance = appearance5;
            this._ultraNumericOverapTime.IsRoundDigit = true;
            resources.ApplyResources(this._ultraNumericOverapTime, "_ultraNumericOverapTime");
            this._ultraNumericOverapTime.MaskInput = "nn.nn";
            this._ultraNumericOverapTime.MaxLength = 15;
            this._ultraNumericOverapTime.MaxValue = null;
            this._ultraNumericOverapTime.MinValue = null;
            this._ultraNumericOverapTime.Name = "_ultraNumericOverapTime";
            this._ultraNumericOverapTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericOverapTime.PromptChar = ' ';
            this._ultraNumericOverapTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericOverapTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericOverapTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // AcquisitionCycleTimeOptimizationUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelAcquisitionCycleTimeOptimization);
            this.Name = "AcquisitionCycleTimeOptimizationUI";
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.PerformLayout();
            this._ultraPanelAcquisitionCycleTimeOptimization.ResumeLayout(false);
            this._ultraPanelAcquisitionCycleTimeOptimization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboBegining)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOverapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisitionCycleTimeOptimization;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboBegining;
        private CommonUI.CalvetixNumericEditor _ultraNumericOverapTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
