namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class CustomBoolCheckBoxUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region モジュールビュー・プロパティデザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._checkBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this._checkBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkBox
            // 
            this._checkBox.AutoSize = true;
            this._checkBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._checkBox.Location = new System.Drawing.Point(0, 0);
            this._checkBox.Name = "_checkBox";
            this._checkBox.Size = new System.Drawing.Size(114, 22);
            this._checkBox.TabIndex = 2;
            this._checkBox.Text = "ultraCheckEditor1";
            // 
            // BoolCheckBoxUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._checkBox);
            this.Name = "BoolCheckBoxUI";
            this.Size = new System.Drawing.Size(450, 22);
            ((System.ComponentModel.ISupportInitialize)(this._checkBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _checkBox;

    }
}
