namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    partial class AutoConfigForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._pnlAutoConfigUI = new System.Windows.Forms.Panel();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._btHelp = new Infragistics.Win.Misc.UltraButton();
            this._btCancel = new Infragistics.Win.Misc.UltraButton();
            this._btOK = new Infragistics.Win.Misc.UltraButton();
            this._flowLayoutPanel.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Controls.Add(this._pnlAutoConfigUI);
            this._flowLayoutPanel.Controls.Add(this._pnlButtons);
            this._flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanel.WrapContents = false;
            this._flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(457, 75);
            this._flowLayoutPanel.TabIndex = 4;
            // 
            // _pnlAutoConfigUI
            // 
            this._pnlAutoConfigUI.AutoSize = true;
            this._pnlAutoConfigUI.Location = new System.Drawing.Point(3, 3);
            this._pnlAutoConfigUI.MinimumSize = new System.Drawing.Size(450, 30);
            this._pnlAutoConfigUI.Name = "_pnlAutoConfigUI";
            this._pnlAutoConfigUI.Size = new System.Drawing.Size(450, 30);
            this._pnlAutoConfigUI.TabIndex = 5;
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._btHelp);
            this._pnlButtons.Controls.Add(this._btCancel);
            this._pnlButtons.Controls.Add(this._btOK);
            this._pnlButtons.Location = new System.Drawing.Point(3, 39);
            this._pnlButtons.Name = "_pnlButtons";
            this._pnlButtons.Size = new System.Drawing.Size(450, 30);
            this._pnlButtons.TabIndex = 4;
            // 
            // _btHelp
            // 
            this._btHelp.Location = new System.Drawing.Point(367, 3);
            this._btHelp.Name = "_btHelp";
            this._btHelp.Size = new System.Drawing.Size(75, 23);
            this._btHelp.TabIndex = 5;
            this._btHelp.Text = "Help";
            this._btHelp.Click += new System.EventHandler(this._btHelp_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(286, 3);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 4;
            this._btCancel.Text = "Cancel";
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _btOK
            // 
            this._btOK.Location = new System.Drawing.Point(205, 3);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 3;
            this._btOK.Text = "OK";
            this._btOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // AutoConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(457, 75);
            this.Controls.Add(this._flowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoConfigForm";
            this.ShowIcon = false;
            this.Text = "Auto Configuration";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AutoConfigForm_HelpRequested);
            this._flowLayoutPanel.ResumeLayout(false);
            this._flowLayoutPanel.PerformLayout();
            this._pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Panel _pnlAutoConfigUI;
        private Infragistics.Win.Misc.UltraButton _btHelp;
        private Infragistics.Win.Misc.UltraButton _btCancel;
        private Infragistics.Win.Misc.UltraButton _btOK;
    }
}
