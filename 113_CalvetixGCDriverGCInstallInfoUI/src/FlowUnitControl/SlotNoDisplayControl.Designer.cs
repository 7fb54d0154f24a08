namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    partial class SlotNoDisplayControl
    {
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._ultraLabelCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextEditorSlotNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorSlotNo)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelCaption
            // 
            appearance.TextHAlignAsString = "Left";
            appearance.TextVAlignAsString = "Middle";
            this._ultraLabelCaption.Appearance = appearance;
            this._ultraLabelCaption.Location = new System.Drawing.Point(3, 3);
            this._ultraLabelCaption.Name = "_ultraLabelCaption";
            this._ultraLabelCaption.Size = new System.Drawing.Size(80, 23);
            this._ultraLabelCaption.TabIndex = 0;
            this._ultraLabelCaption.Text = "Caption";
            // 
            // _ultraTextEditorSlotNo
            // 
            this._ultraTextEditorSlotNo.Location = new System.Drawing.Point(89, 3);
            this._ultraTextEditorSlotNo.Name = "_ultraTextEditorSlotNo";
            this._ultraTextEditorSlotNo.ReadOnly = true;
            this._ultraTextEditorSlotNo.Size = new System.Drawing.Size(96, 21);
            this._ultraTextEditorSlotNo.TabIndex = 1;
            // 
            // SlotNoDisplayControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraTextEditorSlotNo);
            this.Controls.Add(this._ultraLabelCaption);
            this.Name = "SlotNoDisplayControl";
            this.Size = new System.Drawing.Size(209, 29);
            this.Load += new System.EventHandler(this.SlotNoDisplayControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorSlotNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorSlotNo;
    }
}
