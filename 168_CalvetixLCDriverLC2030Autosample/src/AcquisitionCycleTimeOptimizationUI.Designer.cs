namespace Calvetix.LCDriver.LC2030.Autosampler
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
			Infragistics.Win.Appearance Appearance = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcquisitionCycleTimeOptimizationUI));
			Infragistics.Win.Misc.UltraLabel _ultraLabelBegining;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelOverrapTime;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this._ultraPanelAcquisitionCycleTimeOptimization = new Infragistics.Win.Misc.UltraPanel();
			this._ultraComboBegining = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._ultraNumericOverapTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			_ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelBegining = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelOverrapTime = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.SuspendLayout();
			this._ultraPanelAcquisitionCycleTimeOptimization.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboBegining)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericOverapTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabelUnit
			// 
			Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(Appearance, "appearance1");
			_ultraLabelUnit.Appearance = Appearance;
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
			resources.ApplyResources(this._ultraPanelAcquisitionCycleTimeOptimization, "_ultraPanelAcquisitionCycleTimeOptimization");
			this._ultraPanelAcquisitionCycleTimeOptimization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
			this._ultraComboBegining.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "PretreatmentOverlapMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._ultraComboBegining.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ultraComboBegining, "_ultraComboBegining");
			this._ultraComboBegining.Name = "_ultraComboBegining";
			this._ultraComboBegining.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
			// 
			// _bindingSource
			// 
			this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodUIData);
			// 
			// _ultraNumericOverapTime
			// 
			resources.ApplyResources(appearance4, "appearance4");
			this._ultraNumericOverapTime.Appearance = appearance4;
			this._ultraNumericOverapTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "PretreatmentOverlapTime", true));
			this._ultraNumericOverapTime.IsRoundDigit = true;
			resources.ApplyResources(this._ultraNumericOverapTime, "_ultraNumericOverapTime");
			this._ultraNumericOverapTime.MaskInput = "nn.nn";
			this._ultraNumericOverapTime.MaxLength = 15;
			this._ultraNumericOverapTime.MaxValue = null;
			this._ultraNumericOverapTime.MinValue = null;
			this._ultraNumericOverapTime.Name = "_ultraNumericOverapTime";
			this._ultraNumericOverapTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this._ultraNumericOverapTime.PromptChar = ' ';
			this._ultraNumericOverapTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			this._errorProvider.DataSource = this._bindingSource;
			// 
			// AcquisitionCycleTimeOptimizationUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraPanelAcquisitionCycleTimeOptimization);
			this.Name = "AcquisitionCycleTimeOptimizationUI";
			this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.ResumeLayout(false);
			this._ultraPanelAcquisitionCycleTimeOptimization.ClientArea.PerformLayout();
			this._ultraPanelAcquisitionCycleTimeOptimization.ResumeLayout(false);
			this._ultraPanelAcquisitionCycleTimeOptimization.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboBegining)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericOverapTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
		private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisitionCycleTimeOptimization;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboBegining;
		private Calvetix.LCDriver
				.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericOverapTime;
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.Windows.Forms.BindingSource _bindingSource;
	}
}
