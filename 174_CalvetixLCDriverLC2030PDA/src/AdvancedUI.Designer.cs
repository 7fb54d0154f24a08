namespace Calvetix.LCDriver.LC2030.PDA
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelLamp;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelSlitWidth;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSlitWidthUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPorality;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraComboLamp = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraComboSlitWidth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraComboPorality = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelLamp = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSlitWidth = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSlitWidthUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPorality = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSlitWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPorality)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelLamp
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelLamp.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelLamp, "_ultraLabelLamp");
            _ultraLabelLamp.Name = "_ultraLabelLamp";
            // 
            // _ultraLabelSlitWidth
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelSlitWidth.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelSlitWidth, "_ultraLabelSlitWidth");
            _ultraLabelSlitWidth.Name = "_ultraLabelSlitWidth";
            // 
            // _ultraLabelSlitWidthUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSlitWidthUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSlitWidthUnit, "_ultraLabelSlitWidthUnit");
            _ultraLabelSlitWidthUnit.Name = "_ultraLabelSlitWidthUnit";
            // 
            // _ultraLabelPorality
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPorality.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPorality, "_ultraLabelPorality");
            _ultraLabelPorality.Name = "_ultraLabelPorality";
            // 
            // _ultraComboLamp
            // 
            this._ultraComboLamp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "LampType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboLamp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboLamp, "_ultraComboLamp");
            this._ultraComboLamp.Name = "_ultraComboLamp";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.PDA.MethodUIData);
            // 
            // _ultraComboSlitWidth
            // 
            this._ultraComboSlitWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SlitWidth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboSlitWidth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSlitWidth, "_ultraComboSlitWidth");
            this._ultraComboSlitWidth.Name = "_ultraComboSlitWidth";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraComboPorality
            // 
            this._ultraComboPorality.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "Polarity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboPorality.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPorality, "_ultraComboPorality");
            this._ultraComboPorality.Name = "_ultraComboPorality";
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(_ultraLabelPorality);
            this.Controls.Add(this._ultraComboPorality);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._ultraComboSlitWidth);
            this.Controls.Add(_ultraLabelSlitWidth);
            this.Controls.Add(_ultraLabelSlitWidthUnit);
            this.Controls.Add(this._ultraComboLamp);
            this.Controls.Add(_ultraLabelLamp);
            this.Name = "AdvancedUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboLamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSlitWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPorality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboLamp;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSlitWidth;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPorality;
    }
}
