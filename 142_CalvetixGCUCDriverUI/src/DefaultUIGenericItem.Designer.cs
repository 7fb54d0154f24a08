using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Generic item user control.</para>
    /// <para lang="ja">汎用アイテムユーザーコントロール</para>
    /// </summary>
    partial class DefaultUIGenericItem : UserControl
    {
        private IContainer components = null;
        private System.Windows.Forms.Button _btClose;
        private System.Windows.Forms.Panel _pnlParent;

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
            this._btClose = new System.Windows.Forms.Button();
            this._pnlParent = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _btClose
            // 
            this._btClose.Location = new System.Drawing.Point(365, 250);
            this._btClose.Name = "_btClose";
            this._btClose.Size = new System.Drawing.Size(90, 23);
            this._btClose.TabIndex = 0;
            this._btClose.Text = "Close";
            this._btClose.UseVisualStyleBackColor = true;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // _pnlParent
            // 
            this._pnlParent.AutoScroll = true;
            this._pnlParent.AutoSize = true;
            this._pnlParent.Location = new System.Drawing.Point(5, 5);
            this._pnlParent.Margin = new System.Windows.Forms.Padding(0);
            this._pnlParent.Name = "_pnlParent";
            this._pnlParent.Size = new System.Drawing.Size(450, 240);
            this._pnlParent.TabIndex = 1;
            // 
            // DefaultUIGenericItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlParent);
            this.Controls.Add(this._btClose);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "DefaultUIGenericItem";
            this.Size = new System.Drawing.Size(460, 282);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
