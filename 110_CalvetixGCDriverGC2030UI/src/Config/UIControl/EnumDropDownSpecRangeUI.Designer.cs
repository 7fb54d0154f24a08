namespace Calvetix.GCDriver.GC2030UI.Config.UIControl
{
    partial class EnumDropDownSpecRangeUI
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._comboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._textBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this.space = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance1;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 5;
            this._lbKey.Text = "lbKey";
            // 
            // _comboBox
            // 
            this._comboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._comboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._comboBox.Location = new System.Drawing.Point(140, 0);
            this._comboBox.Name = "_comboBox";
            this._comboBox.Size = new System.Drawing.Size(100, 21);
            this._comboBox.TabIndex = 7;
            // 
            // _textBox
            // 
            this._textBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._textBox.Location = new System.Drawing.Point(240, 0);
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.Size = new System.Drawing.Size(100, 21);
            this._textBox.TabIndex = 10;
            // 
            // _lbUnit
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = appearance2;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(345, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 8;
            this._lbUnit.Text = "lbUnit";
            // 
            // space
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.space.Appearance = appearance3;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(340, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 11;
            // 
            // EnumDropDownSpecRangeUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._comboBox);
            this.Controls.Add(this._lbKey);
            this.Name = "EnumUI";
            this.Size = new System.Drawing.Size(424, 22);
            ((System.ComponentModel.ISupportInitialize)(this._comboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _textBox;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel space;
    }
}
