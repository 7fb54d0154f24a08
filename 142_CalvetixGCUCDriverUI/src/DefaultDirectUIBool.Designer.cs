using System;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default direct button class.</para>
    /// <para lang="ja">デフォルト即時制御ボタンクラス</para>
    /// </summary>
    partial class DefaultDirectUIBool : UserControl, IUICommandDesigner
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _buttonSubmit;
        private System.Windows.Forms.CheckBox _checkBoxValue;

        /// <summary>
        /// <para lang="en">Dispose method.</para>
        /// <para lang="ja">破壊メソッド.</para>
        /// </summary>
        /// <param name="disposing"><para lang="en">To dispose or not.</para><para lang="ja">破壊するか.</para></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._buttonSubmit = new System.Windows.Forms.Button();
            this._checkBoxValue = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _buttonSubmit
            // 
            this._buttonSubmit.Location = new System.Drawing.Point(235, 0);
            this._buttonSubmit.Name = "_buttonSubmit";
            this._buttonSubmit.Size = new System.Drawing.Size(212, 20);
            this._buttonSubmit.TabIndex = 9;
            this._buttonSubmit.Text = "Submit";
            this._buttonSubmit.UseVisualStyleBackColor = true;
            this._buttonSubmit.Click += new System.EventHandler(this._buttonSubmit_Click);
            // 
            // _checkBoxValue
            // 
            this._checkBoxValue.AutoSize = true;
            this._checkBoxValue.Location = new System.Drawing.Point(3, 3);
            this._checkBoxValue.Name = "_checkBoxValue";
            this._checkBoxValue.Size = new System.Drawing.Size(83, 16);
            this._checkBoxValue.TabIndex = 10;
            this._checkBoxValue.Text = "checkValue";
            this._checkBoxValue.UseVisualStyleBackColor = true;
            // 
            // DefaultDirectButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._checkBoxValue);
            this.Controls.Add(this._buttonSubmit);
            this.Name = "DefaultDirectButton";
            this.Size = new System.Drawing.Size(450, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
