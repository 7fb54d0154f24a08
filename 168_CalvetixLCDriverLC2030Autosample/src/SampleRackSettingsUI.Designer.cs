namespace Calvetix.LCDriver.LC2030.Autosampler
{
    partial class SampleRackSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleRackSettingsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelPlate = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboPlateR = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraComboPlateL = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelPlateR = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPlateL = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckSpecifyRack = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this._ultraPanelPlate.ClientArea.SuspendLayout();
            this._ultraPanelPlate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSpecifyRack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._ultraPanelPlate);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraCheckSpecifyRack);
            this._ultraPanel.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _ultraPanelPlate
            // 
            resources.ApplyResources(this._ultraPanelPlate, "_ultraPanelPlate");
            this._ultraPanelPlate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelPlate.ClientArea
            // 
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraComboPlateR);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraComboPlateL);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraLabelPlateR);
            this._ultraPanelPlate.ClientArea.Controls.Add(this._ultraLabelPlateL);
            this._ultraPanelPlate.Name = "_ultraPanelPlate";
            // 
            // _ultraComboPlateR
            // 
            this._ultraComboPlateR.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "RackPlateR", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboPlateR.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboPlateR, "_ultraComboPlateR");
            this._ultraComboPlateR.Name = "_ultraComboPlateR";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // _ultraComboPlateL
            // 
            this._ultraComboPlateL.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "RackPlateL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboPlateL.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboPlateL, "_ultraComboPlateL");
            this._ultraComboPlateL.Name = "_ultraComboPlateL";
            // 
            // _ultraLabelPlateR
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelPlateR.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelPlateR, "_ultraLabelPlateR");
            this._ultraLabelPlateR.Name = "_ultraLabelPlateR";
            // 
            // _ultraLabelPlateL
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelPlateL.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelPlateL, "_ultraLabelPlateL");
            this._ultraLabelPlateL.Name = "_ultraLabelPlateL";
            // 
            // _ultraCheckSpecifyRack
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckSpecifyRack.Appearance = appearance3;
            this._ultraCheckSpecifyRack.Checked = true;
            this._ultraCheckSpecifyRack.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckSpecifyRack.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "SpecifyRack", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckSpecifyRack, "_ultraCheckSpecifyRack");
            this._ultraCheckSpecifyRack.Name = "_ultraCheckSpecifyRack";
            this._ultraCheckSpecifyRack.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckSpecifyRack_ValidateCheckState);
            this._ultraCheckSpecifyRack.CheckedChanged += new System.EventHandler(this._ultraCheckSpecifyRack_CheckedChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SampleRackSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraPanel);
            this.Name = "SampleRackSettingsUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanel.PerformLayout();
            this._ultraPanelPlate.ClientArea.ResumeLayout(false);
            this._ultraPanelPlate.ClientArea.PerformLayout();
            this._ultraPanelPlate.ResumeLayout(false);
            this._ultraPanelPlate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPlateL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSpecifyRack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSpecifyRack;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPlate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPlateR;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPlateL;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPlateR;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPlateL;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
