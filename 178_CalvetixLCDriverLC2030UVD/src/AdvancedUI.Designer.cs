namespace Calvetix.LCDriver.LC2030.UVD
{
    partial class AdvancedUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraLabelAuxRange1Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAuxiliaryRange1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckAutoZero = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraComboAuxiliaryRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelAuxRange2Unit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAuxRange2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboAuxiliaryRange2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange2)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelAuxRange1Unit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelAuxRange1Unit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelAuxRange1Unit, "_ultraLabelAuxRange1Unit");
            this._ultraLabelAuxRange1Unit.Name = "_ultraLabelAuxRange1Unit";
            // 
            // _ultraLabelAuxiliaryRange1
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelAuxiliaryRange1.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelAuxiliaryRange1, "_ultraLabelAuxiliaryRange1");
            this._ultraLabelAuxiliaryRange1.Name = "_ultraLabelAuxiliaryRange1";
            // 
            // _ultraCheckAutoZero
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAutoZero.Appearance = appearance3;
            this._ultraCheckAutoZero.Checked = true;
            this._ultraCheckAutoZero.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckAutoZero.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "AutoZero", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckAutoZero, "_ultraCheckAutoZero");
            this._ultraCheckAutoZero.Name = "_ultraCheckAutoZero";
            this._ultraCheckAutoZero.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // _ultraComboAuxiliaryRange
            // 
            this._ultraComboAuxiliaryRange.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "AuxiliaryRange1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboAuxiliaryRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboAuxiliaryRange, "_ultraComboAuxiliaryRange");
            this._ultraComboAuxiliaryRange.Name = "_ultraComboAuxiliaryRange";
            // 
            // _ultraLabelAuxRange2Unit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelAuxRange2Unit.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelAuxRange2Unit, "_ultraLabelAuxRange2Unit");
            this._ultraLabelAuxRange2Unit.Name = "_ultraLabelAuxRange2Unit";
            // 
            // _ultraLabelAuxRange2
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelAuxRange2.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelAuxRange2, "_ultraLabelAuxRange2");
            this._ultraLabelAuxRange2.Name = "_ultraLabelAuxRange2";
            // 
            // _ultraComboAuxiliaryRange2
            // 
            this._ultraComboAuxiliaryRange2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "AuxiliaryRange2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboAuxiliaryRange2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "UseChannel2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboAuxiliaryRange2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboAuxiliaryRange2, "_ultraComboAuxiliaryRange2");
            this._ultraComboAuxiliaryRange2.Name = "_ultraComboAuxiliaryRange2";
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelAuxRange2Unit);
            this.Controls.Add(this._ultraLabelAuxRange2);
            this.Controls.Add(this._ultraComboAuxiliaryRange2);
            this.Controls.Add(this._ultraLabelAuxRange1Unit);
            this.Controls.Add(this._ultraLabelAuxiliaryRange1);
            this.Controls.Add(this._ultraComboAuxiliaryRange);
            this.Controls.Add(this._ultraCheckAutoZero);
            this.Name = "AdvancedUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAutoZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboAuxiliaryRange2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAutoZero;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboAuxiliaryRange;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAuxiliaryRange1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAuxRange1Unit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAuxRange2Unit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAuxRange2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboAuxiliaryRange2;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
