namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    partial class StatusIndicatorUI
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusIndicatorUI));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraPanelIndicator = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelAnalysisTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSystemStatus = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelIndicator.ClientArea.SuspendLayout();
            this._ultraPanelIndicator.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelIndicator
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(166, 169, 173);
            this._ultraPanelIndicator.Appearance = appearance1;
            // 
            // _ultraPanelIndicator.ClientArea
            // 
            this._ultraPanelIndicator.ClientArea.Controls.Add(this._ultraLabelAnalysisTime);
            this._ultraPanelIndicator.ClientArea.Controls.Add(this._ultraLabelUnit);
            this._ultraPanelIndicator.ClientArea.Controls.Add(this._ultraLabelSystemStatus);
            resources.ApplyResources(this._ultraPanelIndicator, "_ultraPanelIndicator");
            this._ultraPanelIndicator.MaximumSize = new System.Drawing.Size(445, 38);
            this._ultraPanelIndicator.MinimumSize = new System.Drawing.Size(325, 28);
            this._ultraPanelIndicator.Name = "_ultraPanelIndicator";
            // 
            // _ultraLabelAnalysisTime
            // 
            appearance2.FontData.Name = resources.GetString("resource.Name");
            appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance2.ForeColor = System.Drawing.Color.FromArgb(37, 37, 37);
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.Character;
            this._ultraLabelAnalysisTime.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelAnalysisTime, "_ultraLabelAnalysisTime");
            this._ultraLabelAnalysisTime.MaximumSize = new System.Drawing.Size(214, 38);
            this._ultraLabelAnalysisTime.MinimumSize = new System.Drawing.Size(126, 28);
            this._ultraLabelAnalysisTime.Name = "_ultraLabelAnalysisTime";
            this._ultraLabelAnalysisTime.WrapText = false;
            // 
            // _ultraLabelUnit
            // 
            appearance3.FontData.Name = resources.GetString("resource.Name1");
            appearance3.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            appearance3.ForeColor = System.Drawing.Color.FromArgb(37, 37, 37);
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.MaximumSize = new System.Drawing.Size(39, 37);
            this._ultraLabelUnit.MinimumSize = new System.Drawing.Size(29, 27);
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraLabelSystemStatus
            // 
            appearance4.FontData.Name = resources.GetString("resource.Name2");
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            appearance4.ForeColor = System.Drawing.Color.FromArgb(37, 37, 37);
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelSystemStatus.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelSystemStatus, "_ultraLabelSystemStatus");
            this._ultraLabelSystemStatus.MaximumSize = new System.Drawing.Size(445, 38);
            this._ultraLabelSystemStatus.MinimumSize = new System.Drawing.Size(315, 28);
            this._ultraLabelSystemStatus.Name = "_ultraLabelSystemStatus";
            this._ultraLabelSystemStatus.TextChanged += new System.EventHandler(this._ultraLabelSystemStatus_TextChanged);
            // 
            // StatusIndicatorUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(84, 88, 92);
            this.Controls.Add(this._ultraPanelIndicator);
            this.MaximumSize = new System.Drawing.Size(452, 54);
            this.MinimumSize = new System.Drawing.Size(332, 40);
            this.Name = "StatusIndicatorUI";
            resources.ApplyResources(this, "$this");
            this._ultraPanelIndicator.ClientArea.ResumeLayout(false);
            this._ultraPanelIndicator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel _ultraPanelIndicator;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSystemStatus;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAnalysisTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
    }
}
