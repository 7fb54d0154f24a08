namespace Calvetix.LCDriver.CompactVirtualMode
{
    partial class LCModulesSettingsView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LCModulesSettingsView));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanelLCModules = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.lCModulesSettingsViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel.ClientArea.SuspendLayout();
            this.ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lCModulesSettingsViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel
            // 
            // 
            // ultraPanel.ClientArea
            // 
            this.ultraPanel.ClientArea.Controls.Add(this.tableLayoutPanelLCModules);
            this.ultraPanel.ClientArea.Controls.Add(this.ultraButtonAdd);
            this.ultraPanel.ClientArea.Controls.Add(this.ultraGrid1);
            resources.ApplyResources(this.ultraPanel, "ultraPanel");
            this.ultraPanel.Name = "ultraPanel";
            this.ultraPanel.SizeChanged += new System.EventHandler(this.ultraPanel_SizeChanged);
            // 
            // tableLayoutPanelLCModules
            // 
            resources.ApplyResources(this.tableLayoutPanelLCModules, "tableLayoutPanelLCModules");
            this.tableLayoutPanelLCModules.Name = "tableLayoutPanelLCModules";
            // 
            // ultraButtonAdd
            // 
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.ImageBackground = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.AddNew_n;
            appearance1.ImageBackgroundDisabled = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.AddNew_D;
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButtonAdd.Appearance = appearance1;
            this.ultraButtonAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ultraButtonAdd.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.lCModulesSettingsViewModelBindingSource, "CanAdd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraButtonAdd.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.lCModulesSettingsViewModelBindingSource, "AddButtonVisible", true));
            appearance2.ImageBackground = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.AddNew_hot;
            this.ultraButtonAdd.HotTrackAppearance = appearance2;
            this.ultraButtonAdd.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.ultraButtonAdd, "ultraButtonAdd");
            this.ultraButtonAdd.Name = "ultraButtonAdd";
            appearance3.ImageBackground = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.AddNew_push;
            this.ultraButtonAdd.PressedAppearance = appearance3;
            this.ultraButtonAdd.ShowFocusRect = false;
            this.ultraButtonAdd.ShowOutline = false;
            this.ultraButtonAdd.UseAppStyling = false;
            this.ultraButtonAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonAdd.Click += new System.EventHandler(this.ultraButtonAdd_Click);
            // 
            // ultraGrid1
            // 
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.ultraGrid1.Name = "ultraGrid1";
            // 
            // LCModulesSettingsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel);
            this.Name = "LCModulesSettingsView";
            this.ultraPanel.ClientArea.ResumeLayout(false);
            this.ultraPanel.ClientArea.PerformLayout();
            this.ultraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lCModulesSettingsViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLCModules;
        private Infragistics.Win.Misc.UltraButton ultraButtonAdd;
        private System.Windows.Forms.BindingSource lCModulesSettingsViewModelBindingSource;
    }
}
