using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">Default UI control class for direct control.</para>
    /// <para lang="ja">即時制御専用デフォルトUIコントロールクラス</para>
    /// </summary>
    partial class DefaultUIDirectControl : UserControl, IRootDataUIDirectControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;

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
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._flowLayoutPanel.AutoScroll = true;
            this._flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(460, 400);
            this._flowLayoutPanel.TabIndex = 1;
            // 
            // DefaultUIDirectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._flowLayoutPanel);
            this.Name = "DefaultUIDirectControl";
            this.Size = new System.Drawing.Size(460, 400);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
