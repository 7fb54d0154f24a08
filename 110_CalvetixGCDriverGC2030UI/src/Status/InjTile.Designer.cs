namespace Calvetix.GCDriver.GC2030UI.Status
{
	partial class InjTile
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

		#region コンポーネント デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this._contentsPanel = new Infragistics.Win.Misc.UltraPanel();
			this._contentsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _contentsPanel
			// 
			this._contentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._contentsPanel.Location = new System.Drawing.Point(0, 0);
			this._contentsPanel.Name = "_contentsPanel";
			this._contentsPanel.Size = new System.Drawing.Size(150, 150);
			this._contentsPanel.TabIndex = 1;
			// 
			// InjTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._contentsPanel);
			this.Name = "InjTile";
			this._contentsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _contentsPanel;
	}
}
