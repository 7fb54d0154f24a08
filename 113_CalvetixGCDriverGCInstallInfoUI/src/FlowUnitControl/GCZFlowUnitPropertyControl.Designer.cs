namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    partial class GCZFlowUnitPropertyControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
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
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelSlotName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorFlowUnitType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelRomVer = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextEditorROMversion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelType = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorFlowUnitType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorROMversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelSlotName
            // 
            appearance.TextHAlignAsString = "Left";
            appearance.TextVAlignAsString = "Middle";
            this._ultraLabelSlotName.Appearance = appearance;
            this._ultraLabelSlotName.Location = new System.Drawing.Point(3, 2);
            this._ultraLabelSlotName.Name = "_ultraLabelSlotName";
            this._ultraLabelSlotName.Size = new System.Drawing.Size(115, 21);
            this._ultraLabelSlotName.TabIndex = 0;
            this._ultraLabelSlotName.Text = "Slot name";
            // 
            // _ultraComboEditorFlowUnitType
            // 
            this._ultraComboEditorFlowUnitType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._ultraComboEditorFlowUnitType.Location = new System.Drawing.Point(174, 3);
            this._ultraComboEditorFlowUnitType.Name = "_ultraComboEditorFlowUnitType";
            this._ultraComboEditorFlowUnitType.Size = new System.Drawing.Size(133, 21);
            this._ultraComboEditorFlowUnitType.TabIndex = 1;
            // 
            // _ultraLabelRomVer
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this._ultraLabelRomVer.Appearance = appearance2;
            this._ultraLabelRomVer.Location = new System.Drawing.Point(353, 3);
            this._ultraLabelRomVer.Name = "_ultraLabelRomVer";
            this._ultraLabelRomVer.Size = new System.Drawing.Size(84, 21);
            this._ultraLabelRomVer.TabIndex = 0;
            this._ultraLabelRomVer.Text = "ROM version:";
            // 
            // _ultraTextEditorROMversion
            // 
            this._ultraTextEditorROMversion.Location = new System.Drawing.Point(443, 3);
            this._ultraTextEditorROMversion.Name = "_ultraTextEditorROMversion";
            this._ultraTextEditorROMversion.Size = new System.Drawing.Size(114, 21);
            this._ultraTextEditorROMversion.TabIndex = 2;
            // 
            // _ultraLabelType
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this._ultraLabelType.Appearance = appearance3;
            this._ultraLabelType.Location = new System.Drawing.Point(124, 3);
            this._ultraLabelType.Name = "_ultraLabelType";
            this._ultraLabelType.Size = new System.Drawing.Size(44, 21);
            this._ultraLabelType.TabIndex = 0;
            this._ultraLabelType.Text = "Type:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // GCZFlowUnitPropertyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraTextEditorROMversion);
            this.Controls.Add(this._ultraComboEditorFlowUnitType);
            this.Controls.Add(this._ultraLabelRomVer);
            this.Controls.Add(this._ultraLabelType);
            this.Controls.Add(this._ultraLabelSlotName);
            this.Name = "GCZFlowUnitPropertyControl";
            this.Size = new System.Drawing.Size(581, 28);
            this.Load += new System.EventHandler(this.GCZFlowUnitPropertyControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorFlowUnitType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorROMversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelSlotName;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorFlowUnitType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRomVer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorROMversion;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelType;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
