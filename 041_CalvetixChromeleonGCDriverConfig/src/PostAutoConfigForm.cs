/*
 * Shows the editing UI that an AutoConfigResult builds, above a row of OK, Cancel and Help
 * buttons. Initialize must be called before the form is shown: it keeps the result and places the
 * UI in the top panel. OK writes the user's edits back into that same result through UpdateBy.
 * Cancel closes without calling it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public class PostAutoConfigForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private System.Windows.Forms.Panel _pnlPostAutoConfigUI;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Button _btHelp;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btOK;
        /// <summary>
        /// Kept from Initialize so OK updates the very object the caller passed in.
        /// </summary>
        private AutoConfigResult _result;
        private IUCUIPostAutoConfig _postAutoConfigUI;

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

        /// <summary>
        /// The flow panel stacks the UI panel above the button panel. Because the panels and the
        /// form auto-size, a larger configured UI grows the dialog instead of being clipped.
        /// </summary>
        private void InitializeComponent()
        {
            _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            _pnlPostAutoConfigUI = new System.Windows.Forms.Panel();
            _pnlButtons = new System.Windows.Forms.Panel();
            _btHelp = new System.Windows.Forms.Button();
            _btCancel = new System.Windows.Forms.Button();
            _btOK = new System.Windows.Forms.Button();
            _flowLayoutPanel.SuspendLayout();
            _pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Controls.Add(_pnlPostAutoConfigUI);
            _flowLayoutPanel.Controls.Add(_pnlButtons);
            _flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            _flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            _flowLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            _flowLayoutPanel.Name = "_flowLayoutPanel";
            _flowLayoutPanel.Size = new System.Drawing.Size(760, 108);
            _flowLayoutPanel.TabIndex = 5;
            // 
            // _pnlPostAutoConfigUI
            // 
            _pnlPostAutoConfigUI.AutoSize = true;
            _pnlPostAutoConfigUI.Location = new System.Drawing.Point(5, 4);
            _pnlPostAutoConfigUI.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            _pnlPostAutoConfigUI.MinimumSize = new System.Drawing.Size(750, 45);
            _pnlPostAutoConfigUI.Name = "_pnlPostAutoConfigUI";
            _pnlPostAutoConfigUI.Size = new System.Drawing.Size(750, 45);
            _pnlPostAutoConfigUI.TabIndex = 5;
            // 
            // _pnlButtons
            // 
            _pnlButtons.Controls.Add(_btHelp);
            _pnlButtons.Controls.Add(_btCancel);
            _pnlButtons.Controls.Add(_btOK);
            _pnlButtons.Location = new System.Drawing.Point(5, 57);
            _pnlButtons.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            _pnlButtons.Name = "_pnlButtons";
            _pnlButtons.Size = new System.Drawing.Size(750, 45);
            _pnlButtons.TabIndex = 4;
            // 
            // _btHelp
            // 
            _btHelp.Location = new System.Drawing.Point(612, 4);
            _btHelp.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            _btHelp.Name = "_btHelp";
            _btHelp.Size = new System.Drawing.Size(125, 34);
            _btHelp.TabIndex = 5;
            _btHelp.Text = "Help";
            _btHelp.UseVisualStyleBackColor = true;
            _btHelp.Click += new System.EventHandler(_btHelp_Click);
            // 
            // _btCancel
            // 
            _btCancel.Location = new System.Drawing.Point(477, 4);
            _btCancel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            _btCancel.Name = "_btCancel";
            _btCancel.Size = new System.Drawing.Size(125, 34);
            _btCancel.TabIndex = 4;
            _btCancel.Text = "Cancel";
            _btCancel.UseVisualStyleBackColor = true;
            _btCancel.Click += new System.EventHandler(_btCancel_Click);
            // 
            // _btOK
            // 
            _btOK.Location = new System.Drawing.Point(342, 4);
            _btOK.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            _btOK.Name = "_btOK";
            _btOK.Size = new System.Drawing.Size(125, 34);
            _btOK.TabIndex = 3;
            _btOK.Text = "OK";
            _btOK.UseVisualStyleBackColor = true;
            _btOK.Click += new System.EventHandler(_btOK_Click);
            // 
            // PostAutoConfigForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(760, 108);
            Controls.Add(_flowLayoutPanel);
            Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PostAutoConfigForm";
            ShowIcon = false;
            Text = "Simulation mode";
            _flowLayoutPanel.ResumeLayout(false);
            _flowLayoutPanel.PerformLayout();
            _pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        public PostAutoConfigForm()
        {
            InitializeComponent();
        }

        public void Initialize(AutoConfigResult result)
        {
            _result = result;
            this._postAutoConfigUI = this._result.CreateConfiguredUI();

            // An interface instance that is not a UserControl is never displayed, yet OK still
            // passes it to UpdateBy.
            UserControl uc = _postAutoConfigUI as UserControl;
            if (uc != null)
            {
                this._pnlPostAutoConfigUI.Controls.Add(uc);
            }
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void _btOK_Click(object sender, EventArgs e)
        {
            // The null check covers OK pressed before Initialize, or a null returned by
            // CreateConfiguredUI.
            if (this._postAutoConfigUI != null)
            {
                this._result.UpdateBy(this._postAutoConfigUI);
            }
            this.Close();
        }

        private void _btHelp_Click(object sender, EventArgs e)
        {
            if (this._postAutoConfigUI != null)
            {
                this._postAutoConfigUI.ShowHelp();
            }
        }

    }
}
