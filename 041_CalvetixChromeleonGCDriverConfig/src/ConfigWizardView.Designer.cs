namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
	partial class ConfigWizardView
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
			this.ultraTabControl_Pages = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraButton_Next = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton_Help = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton_Cancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton_Back = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl_Pages)).BeginInit();
			this.ultraTabControl_Pages.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabControl_Pages
			// 
			this.ultraTabControl_Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabControl_Pages.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl_Pages.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl_Pages.Name = "ultraTabControl_Pages";
			this.ultraTabControl_Pages.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl_Pages.Size = new System.Drawing.Size(613, 471);
			this.ultraTabControl_Pages.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControl_Pages.TabIndex = 1;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(613, 471);
			// 
			// ultraButton_Next
			// 
			this.ultraButton_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButton_Next.Location = new System.Drawing.Point(365, 477);
			this.ultraButton_Next.Name = "ultraButton_Next";
			this.ultraButton_Next.Size = new System.Drawing.Size(75, 23);
			this.ultraButton_Next.TabIndex = 4;
			this.ultraButton_Next.Text = "Next >";
			this.ultraButton_Next.Click += new System.EventHandler(this.ultraButton_Next_Click);
			// 
			// ultraButton_Help
			// 
			this.ultraButton_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButton_Help.Location = new System.Drawing.Point(527, 477);
			this.ultraButton_Help.Name = "ultraButton_Help";
			this.ultraButton_Help.Size = new System.Drawing.Size(75, 23);
			this.ultraButton_Help.TabIndex = 6;
			this.ultraButton_Help.Text = "Help";
			this.ultraButton_Help.Click += new System.EventHandler(this.ultraButton_Help_Click);
			// 
			// ultraButton_Cancel
			// 
			this.ultraButton_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButton_Cancel.Location = new System.Drawing.Point(446, 477);
			this.ultraButton_Cancel.Name = "ultraButton_Cancel";
			this.ultraButton_Cancel.Size = new System.Drawing.Size(75, 23);
			this.ultraButton_Cancel.TabIndex = 5;
			this.ultraButton_Cancel.Text = "Cancel";
			// 
			// ultraButton_Back
			// 
			this.ultraButton_Back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraButton_Back.Location = new System.Drawing.Point(284, 477);
			this.ultraButton_Back.Name = "ultraButton_Back";
			this.ultraButton_Back.Size = new System.Drawing.Size(75, 23);
			this.ultraButton_Back.TabIndex = 7;
			this.ultraButton_Back.Text = "< Back";
			this.ultraButton_Back.Click += new System.EventHandler(this.ultraButton_Back_Click);
			// 
			// ConfigWizardView
			// 
			this.AcceptButton = this.ultraButton_Next;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ultraButton_Cancel;
			this.ClientSize = new System.Drawing.Size(614, 512);
			this.Controls.Add(this.ultraButton_Back);
			this.Controls.Add(this.ultraButton_Next);
			this.Controls.Add(this.ultraButton_Help);
			this.Controls.Add(this.ultraButton_Cancel);
			this.Controls.Add(this.ultraTabControl_Pages);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(358, 300);
			this.Name = "ConfigWizardView";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "ConfigWizardView";
			this.Load += new System.EventHandler(this.ConfigWizardView_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigWizardView_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl_Pages)).EndInit();
			this.ultraTabControl_Pages.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl_Pages;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.Misc.UltraButton ultraButton_Next;
		private Infragistics.Win.Misc.UltraButton ultraButton_Help;
		private Infragistics.Win.Misc.UltraButton ultraButton_Cancel;
		private Infragistics.Win.Misc.UltraButton ultraButton_Back;
	}
}
