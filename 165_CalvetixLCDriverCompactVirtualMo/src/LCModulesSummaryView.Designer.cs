namespace Calvetix.LCDriver.CompactVirtualMode
{
    partial class LCModulesSummaryView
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            this.bindingSourceLCModulesSummaryViewModel = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabelModuleName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLCModulesSummaryViewModel)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelSerialNumber
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabelSerialNumber.Appearance = appearance1;
            this.ultraLabelSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLCModulesSummaryViewModel, "SerialNumber", true));
            this.ultraLabelSerialNumber.Location = new System.Drawing.Point(165, 5);
            this.ultraLabelSerialNumber.Margin = new System.Windows.Forms.Padding(0);
            this.ultraLabelSerialNumber.Name = "ultraLabelSerialNumber";
            this.ultraLabelSerialNumber.Size = new System.Drawing.Size(84, 23);
            this.ultraLabelSerialNumber.TabIndex = 4;
            this.ultraLabelSerialNumber.Text = "L12345678901";
            this.ultraLabelSerialNumber.Click += new System.EventHandler(this.ModuleSummaryView_Click);
            this.ultraLabelSerialNumber.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraLabelSerialNumber.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // bindingSourceLCModulesSummaryViewModel
            // 
            this.bindingSourceLCModulesSummaryViewModel.DataSource = typeof(Calvetix.LCDriver.CompactVirtualMode.LCModulesSummaryViewModel);
            // 
            // ultraLabelModuleName
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabelModuleName.Appearance = appearance2;
            this.ultraLabelModuleName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLCModulesSummaryViewModel, "ModelName", true));
            this.ultraLabelModuleName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ultraLabelModuleName.Location = new System.Drawing.Point(5, 5);
            this.ultraLabelModuleName.Name = "ultraLabelModuleName";
            this.ultraLabelModuleName.Size = new System.Drawing.Size(157, 23);
            this.ultraLabelModuleName.TabIndex = 3;
            this.ultraLabelModuleName.Text = "Module name";
            this.ultraLabelModuleName.Click += new System.EventHandler(this.ModuleSummaryView_Click);
            this.ultraLabelModuleName.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraLabelModuleName.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // ultraButtonDelete
            // 
            this.ultraButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.Image = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.Delete_N;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButtonDelete.Appearance = appearance3;
            this.ultraButtonDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ultraButtonDelete.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSourceLCModulesSummaryViewModel, "DeleteButtonVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance4.Image = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.Delete_Hot2;
            this.ultraButtonDelete.HotTrackAppearance = appearance4;
            this.ultraButtonDelete.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraButtonDelete.Location = new System.Drawing.Point(252, 0);
            this.ultraButtonDelete.Name = "ultraButtonDelete";
            appearance5.Image = global::Calvetix.LCDriver.CompactVirtualMode.Properties.Resources.Delete_Hot3;
            this.ultraButtonDelete.PressedAppearance = appearance5;
            this.ultraButtonDelete.ShowFocusRect = false;
            this.ultraButtonDelete.ShowOutline = false;
            this.ultraButtonDelete.Size = new System.Drawing.Size(30, 30);
            this.ultraButtonDelete.TabIndex = 5;
            this.ultraButtonDelete.UseAppStyling = false;
            this.ultraButtonDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonDelete.Click += new System.EventHandler(this.ultraButtonDelete_Click);
            this.ultraButtonDelete.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.ultraButtonDelete.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // LCModulesSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraButtonDelete);
            this.Controls.Add(this.ultraLabelModuleName);
            this.Controls.Add(this.ultraLabelSerialNumber);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LCModulesSummaryView";
            this.Size = new System.Drawing.Size(290, 30);
            this.Click += new System.EventHandler(this.ModuleSummaryView_Click);
            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLCModulesSummaryViewModel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourceLCModulesSummaryViewModel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSerialNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModuleName;
        private Infragistics.Win.Misc.UltraButton ultraButtonDelete;
    }
}
