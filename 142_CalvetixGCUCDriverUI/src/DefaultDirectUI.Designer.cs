using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default direct UI class.</para>
    /// <para lang="ja">デフォルト即時制御UI</para>
    /// </summary>
    partial class DefaultDirectUI : UserControl, IUICommandDesigner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Button _buttonSubmit;
        private Label _labelDisplayName;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._buttonSubmit = new System.Windows.Forms.Button();
            this._labelDisplayName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _buttonSubmit
            // 
            this._buttonSubmit.Location = new System.Drawing.Point(235, 0);
            this._buttonSubmit.Name = "_buttonSubmit";
            this._buttonSubmit.Size = new System.Drawing.Size(212, 20);
            this._buttonSubmit.TabIndex = 10;
            this._buttonSubmit.Text = "Submit";
            this._buttonSubmit.UseVisualStyleBackColor = true;
            this._buttonSubmit.Click += new System.EventHandler(this._buttonSubmit_Click);
            // 
            // _labelDisplayName
            // 
            this._labelDisplayName.AutoSize = true;
            this._labelDisplayName.Location = new System.Drawing.Point(4, 7);
            this._labelDisplayName.Name = "_labelDisplayName";
            this._labelDisplayName.Size = new System.Drawing.Size(35, 12);
            this._labelDisplayName.TabIndex = 11;
            this._labelDisplayName.Text = "label1";
            // 
            // DefaultDirectUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._labelDisplayName);
            this.Controls.Add(this._buttonSubmit);
            this.Name = "DefaultDirectUI";
            this.Size = new System.Drawing.Size(450, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
