namespace Calvetix.LCDriver.LC2030.Pump {
    partial class AdvancedUI {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMode;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedUI));
            this._ultraPanelLPGEControl = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraCheckDegassingUnit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelLPGEControl.ClientArea.SuspendLayout();
            this._ultraPanelLPGEControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDegassingUnit)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelMode
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelMode.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelMode, "_ultraLabelMode");
            _ultraLabelMode.MinimumSize = new System.Drawing.Size(70, 22);
            _ultraLabelMode.Name = "_ultraLabelMode";
            // 
            // _ultraPanelLPGEControl.ClientArea
            // 
            this._ultraPanelLPGEControl.ClientArea.Controls.Add(this._ultraComboMode);
            this._ultraPanelLPGEControl.ClientArea.Controls.Add(_ultraLabelMode);
            resources.ApplyResources(this._ultraPanelLPGEControl, "_ultraPanelLPGEControl");
            this._ultraPanelLPGEControl.Name = "_ultraPanelLPGEControl";
            // 
            // _ultraComboMode
            // 
            this._ultraComboMode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "LPGEMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboMode.DropDownListWidth = -1;
            this._ultraComboMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboMode, "_ultraComboMode");
            this._ultraComboMode.Name = "_ultraComboMode";
            this._ultraComboMode.ShowOverflowIndicator = true;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Pump.MethodUIData);
            // 
            // _ultraCheckDegassingUnit
            // 
            this._ultraCheckDegassingUnit.Checked = true;
            this._ultraCheckDegassingUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ultraCheckDegassingUnit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "UseDegassingUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckDegassingUnit, "_ultraCheckDegassingUnit");
            this._ultraCheckDegassingUnit.Name = "_ultraCheckDegassingUnit";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraCheckDegassingUnit, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelLPGEControl, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // AdvancedUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "AdvancedUI";
            this._ultraPanelLPGEControl.ClientArea.ResumeLayout(false);
            this._ultraPanelLPGEControl.ClientArea.PerformLayout();
            this._ultraPanelLPGEControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDegassingUnit)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDegassingUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboMode;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLPGEControl;
    }
}
