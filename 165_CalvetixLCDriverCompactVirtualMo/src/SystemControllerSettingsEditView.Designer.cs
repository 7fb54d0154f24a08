using System.ComponentModel;
namespace Calvetix.LCDriver.CompactVirtualMode
{
    partial class SystemControllerSettingsEditView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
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

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemControllerSettingsEditView));
            this.ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            this.ultraComboEditorRomVersion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.systemControllerSettingsEditViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraMaskedEditIPAddress = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraComboEditorModel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelIPAddress = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelADBoard = new Infragistics.Win.Misc.UltraPanel();
            this.ultraCheckEditorAD2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditorAD1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanelGeneral.ClientArea.SuspendLayout();
            this.ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemControllerSettingsEditViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorSerialNumber)).BeginInit();
            this.ultraPanelADBoard.ClientArea.SuspendLayout();
            this.ultraPanelADBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelGeneral
            // 
            // 
            // ultraPanelGeneral.ClientArea
            // 
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraComboEditorRomVersion);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraLabelModel);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraMaskedEditIPAddress);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraComboEditorModel);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraTextEditorSerialNumber);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraLabelRomVersion);
            this.ultraPanelGeneral.ClientArea.Controls.Add(this.ultraLabelIPAddress);
            this.ultraPanelGeneral.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.systemControllerSettingsEditViewModelBindingSource, "SettingsEnable", true));
            resources.ApplyResources(this.ultraPanelGeneral, "ultraPanelGeneral");
            this.ultraPanelGeneral.Name = "ultraPanelGeneral";
            // 
            // ultraComboEditorRomVersion
            // 
            this.ultraComboEditorRomVersion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.systemControllerSettingsEditViewModelBindingSource, "ROMVersion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditorRomVersion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ultraComboEditorRomVersion, "ultraComboEditorRomVersion");
            this.ultraComboEditorRomVersion.Name = "ultraComboEditorRomVersion";
            // 
            // ultraLabelModel
            // 
            resources.ApplyResources(this.ultraLabelModel, "ultraLabelModel");
            this.ultraLabelModel.Name = "ultraLabelModel";
            // 
            // ultraMaskedEditIPAddress
            // 
            this.ultraMaskedEditIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.systemControllerSettingsEditViewModelBindingSource, "IPAddress", true));
            this.ultraMaskedEditIPAddress.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiteralsWithPadding;
            this.ultraMaskedEditIPAddress.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.ultraMaskedEditIPAddress.InputMask = "nnn\\.nnn\\.nnn\\.nnn";
            resources.ApplyResources(this.ultraMaskedEditIPAddress, "ultraMaskedEditIPAddress");
            this.ultraMaskedEditIPAddress.Name = "ultraMaskedEditIPAddress";
            this.ultraMaskedEditIPAddress.PromptChar = ' ';
            // 
            // ultraComboEditorModel
            // 
            this.ultraComboEditorModel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.systemControllerSettingsEditViewModelBindingSource, "ModelID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditorModel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.ultraComboEditorModel, "ultraComboEditorModel");
            this.ultraComboEditorModel.Name = "ultraComboEditorModel";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraTextEditorSerialNumber
            // 
            this.ultraTextEditorSerialNumber.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.systemControllerSettingsEditViewModelBindingSource, "SerialNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditorSerialNumber, "ultraTextEditorSerialNumber");
            this.ultraTextEditorSerialNumber.Name = "ultraTextEditorSerialNumber";
            // 
            // ultraLabelRomVersion
            // 
            resources.ApplyResources(this.ultraLabelRomVersion, "ultraLabelRomVersion");
            this.ultraLabelRomVersion.Name = "ultraLabelRomVersion";
            // 
            // ultraLabelIPAddress
            // 
            resources.ApplyResources(this.ultraLabelIPAddress, "ultraLabelIPAddress");
            this.ultraLabelIPAddress.Name = "ultraLabelIPAddress";
            // 
            // ultraPanelADBoard
            // 
            // 
            // ultraPanelADBoard.ClientArea
            // 
            this.ultraPanelADBoard.ClientArea.Controls.Add(this.ultraCheckEditorAD2);
            this.ultraPanelADBoard.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanelADBoard.ClientArea.Controls.Add(this.ultraCheckEditorAD1);
            this.ultraPanelADBoard.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.systemControllerSettingsEditViewModelBindingSource, "SettingsEnable", true));
            resources.ApplyResources(this.ultraPanelADBoard, "ultraPanelADBoard");
            this.ultraPanelADBoard.Name = "ultraPanelADBoard";
            // 
            // ultraCheckEditorAD2
            // 
            this.ultraCheckEditorAD2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.systemControllerSettingsEditViewModelBindingSource, "UseAD2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraCheckEditorAD2, "ultraCheckEditorAD2");
            this.ultraCheckEditorAD2.Name = "ultraCheckEditorAD2";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraCheckEditorAD1
            // 
            this.ultraCheckEditorAD1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.systemControllerSettingsEditViewModelBindingSource, "UseAD1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraCheckEditorAD1, "ultraCheckEditorAD1");
            this.ultraCheckEditorAD1.Name = "ultraCheckEditorAD1";
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.ShowFocusRect = false;
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            this.ultraButtonOK.Name = "ultraButtonOK";
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraButtonCancel);
            this.ultraGroupBox1.Controls.Add(this.ultraPanelGeneral);
            this.ultraGroupBox1.Controls.Add(this.ultraButtonOK);
            this.ultraGroupBox1.Controls.Add(this.ultraPanelADBoard);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // SystemControllerSettingsEditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SystemControllerSettingsEditView";
            this.ShowInTaskbar = false;
            this.ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this.ultraPanelGeneral.ClientArea.PerformLayout();
            this.ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemControllerSettingsEditViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorSerialNumber)).EndInit();
            this.ultraPanelADBoard.ClientArea.ResumeLayout(false);
            this.ultraPanelADBoard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEditIPAddress;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAD2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAD1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelIPAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabelRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorSerialNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorModel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModel;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorRomVersion;
        private System.Windows.Forms.BindingSource systemControllerSettingsEditViewModelBindingSource;
        private Infragistics.Win.Misc.UltraPanel ultraPanelGeneral;
        private Infragistics.Win.Misc.UltraPanel ultraPanelADBoard;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    }
}   // namespace  Calvetix.LCDriver.CompactVirtualMode
