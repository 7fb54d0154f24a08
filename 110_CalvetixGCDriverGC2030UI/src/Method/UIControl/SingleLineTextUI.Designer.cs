namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class SingleLineTextUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
            this.SuspendLayout();
            // 
            // _txValue
            // 
            this._txValue.AcceptsReturn = true;
            this._txValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txValue.AutoSize = false;
            this._txValue.ButtonsRight.Add(dropDownEditorButton1);
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.ReadOnly = true;
            this._txValue.Size = new System.Drawing.Size(135, 22);
            this._txValue.TabIndex = 1;
            this._txValue.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._txValue_EditorButtonClick);
            // 
            // _lbKey
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance1;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 3;
            this._lbKey.Text = "lbKey";
            // 
            // SingleLineTextUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbKey);
            this.Controls.Add(this._txValue);
            this.Name = "SingleLineTextUI";
            this.Size = new System.Drawing.Size(275, 22);
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
    }
}
