namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    partial class ActionFrameUI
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionFrameUI));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelBase = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanel.SuspendLayout();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this._ultraPanelBase.ClientArea.SuspendLayout();
            this._ultraPanelBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraPanel.Appearance = appearance5;
            this._ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            resources.ApplyResources(this._ultraPanel.ClientArea, "_ultraPanel.ClientArea");
            this._ultraPanel.MinimumSize = new System.Drawing.Size(162, 86);
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _ultraPanelHeader
            // 
            resources.ApplyResources(this._ultraPanelHeader, "_ultraPanelHeader");
            appearance1.BackColor = System.Drawing.Color.FromArgb(84, 88, 92);
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraPanelHeader.Appearance = appearance1;
            resources.ApplyResources(this._ultraPanelHeader.ClientArea, "_ultraPanelHeader.ClientArea");
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            // 
            // _ultraLabelTitle
            // 
            resources.ApplyResources(this._ultraLabelTitle, "_ultraLabelTitle");
            appearance6.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelTitle.Appearance = appearance6;
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseDown);
            this._ultraLabelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseMove);
            this._ultraLabelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseUp);
            // 
            // _ultraPanelBase
            // 
            resources.ApplyResources(this._ultraPanelBase, "_ultraPanelBase");
            appearance2.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraPanelBase.Appearance = appearance2;
            this._ultraPanelBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this._ultraPanelBase.ClientArea, "_ultraPanelBase.ClientArea");
            this._ultraPanelBase.ClientArea.Controls.Add(this._ultraPanel);
            this._ultraPanelBase.ClientArea.Controls.Add(this._ultraPanelHeader);
            this._ultraPanelBase.Name = "_ultraPanelBase";
            // 
            // ActionFrameUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._ultraPanelBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParameterSettingUI";
            this.Tag = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParameterSettingUI_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParameterSettingUI_FormClosed);
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanel.PerformLayout();
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this._ultraPanelBase.ClientArea.ResumeLayout(false);
            this._ultraPanelBase.ClientArea.PerformLayout();
            this._ultraPanelBase.ResumeLayout(false);
            this._ultraPanelBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelBase;
    }
}
