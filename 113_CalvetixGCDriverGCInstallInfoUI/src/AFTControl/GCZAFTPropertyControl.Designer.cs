namespace Calvetix.GCDriver.GCInstallInfoUI.AFTControl
{
    partial class GCZAFTPropertyControl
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelAPC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboEditorAPC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorAPC)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelName
            // 
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            appearance1.TextVAlignAsString = "Middle";
            this._ultraLabelName.Appearance = appearance1;
            this._ultraLabelName.Location = new System.Drawing.Point(3, 3);
            this._ultraLabelName.Name = "_ultraLabelName";
            this._ultraLabelName.Size = new System.Drawing.Size(74, 23);
            this._ultraLabelName.TabIndex = 0;
            this._ultraLabelName.Text = "<<Name>>";
            // 
            // _ultraLabelType
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._ultraLabelType.Appearance = appearance2;
            this._ultraLabelType.Location = new System.Drawing.Point(83, 3);
            this._ultraLabelType.Name = "_ultraLabelType";
            this._ultraLabelType.Size = new System.Drawing.Size(46, 23);
            this._ultraLabelType.TabIndex = 0;
            this._ultraLabelType.Text = "Type:";
            // 
            // _ultraComboEditorType
            // 
            this._ultraComboEditorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._ultraComboEditorType.Location = new System.Drawing.Point(135, 3);
            this._ultraComboEditorType.Name = "_ultraComboEditorType";
            this._ultraComboEditorType.Size = new System.Drawing.Size(153, 21);
            this._ultraComboEditorType.TabIndex = 1;
            // 
            // _ultraLabelAPC
            // 
            appearance3.TextVAlignAsString = "Middle";
            this._ultraLabelAPC.Appearance = appearance3;
            this._ultraLabelAPC.Location = new System.Drawing.Point(317, 3);
            this._ultraLabelAPC.Name = "_ultraLabelAPC";
            this._ultraLabelAPC.Size = new System.Drawing.Size(43, 23);
            this._ultraLabelAPC.TabIndex = 0;
            this._ultraLabelAPC.Text = "APC:";
            // 
            // _ultraComboEditorAPC
            // 
            this._ultraComboEditorAPC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._ultraComboEditorAPC.Location = new System.Drawing.Point(366, 3);
            this._ultraComboEditorAPC.Name = "_ultraComboEditorAPC";
            this._ultraComboEditorAPC.Size = new System.Drawing.Size(88, 21);
            this._ultraComboEditorAPC.TabIndex = 1;
            // 
            // GCZAFTPropertyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraComboEditorAPC);
            this.Controls.Add(this._ultraComboEditorType);
            this.Controls.Add(this._ultraLabelAPC);
            this.Controls.Add(this._ultraLabelType);
            this.Controls.Add(this._ultraLabelName);
            this.Name = "GCZAFTPropertyControl";
            this.Size = new System.Drawing.Size(482, 28);
            this.Load += new System.EventHandler(this.GCZAFTPropertyControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorAPC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAPC;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorAPC;
    }
}
