using System.ComponentModel;
namespace Calvetix.LCDriver.CompactVirtualMode
{
    partial class SystemControllerSettingsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemControllerSettingsView));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabelModuleName = new Infragistics.Win.Misc.UltraLabel();
            this.systemControllerSettingsViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.systemControllerSettingsViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelModuleName
            // 
            resources.ApplyResources(this.ultraLabelModuleName, "ultraLabelModuleName");
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraLabelModuleName.Appearance = appearance1;
            this.ultraLabelModuleName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.systemControllerSettingsViewModelBindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModuleName.Name = "ultraLabelModuleName";
            this.ultraLabelModuleName.Click += new System.EventHandler(this.SystemControllerSettingsView_Click);
            this.ultraLabelModuleName.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraLabelModuleName.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // systemControllerSettingsViewModelBindingSource
            // 
            this.systemControllerSettingsViewModelBindingSource.DataSource = typeof(SystemControllerSettingsViewModel);
            // 
            // ultraLabelSerialNumber
            // 
            resources.ApplyResources(this.ultraLabelSerialNumber, "ultraLabelSerialNumber");
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraLabelSerialNumber.Appearance = appearance2;
            this.ultraLabelSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.systemControllerSettingsViewModelBindingSource, "SerialNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelSerialNumber.Name = "ultraLabelSerialNumber";
            this.ultraLabelSerialNumber.Click += new System.EventHandler(this.SystemControllerSettingsView_Click);
            this.ultraLabelSerialNumber.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraLabelSerialNumber.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // ultraGrid1
            // 
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.ultraGrid1.Name = "ultraGrid1";
            // 
            // SystemControllerSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabelModuleName);
            this.Controls.Add(this.ultraLabelSerialNumber);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "SystemControllerSettingsView";
            this.Click += new System.EventHandler(this.SystemControllerSettingsView_Click);
            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.systemControllerSettingsViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelModuleName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSerialNumber;
        private System.Windows.Forms.BindingSource systemControllerSettingsViewModelBindingSource;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
    }
}   // namespace Calvetix.LCDriver.CompactVirtualMode
