namespace Calvetix.GCDriver.GC2030UI.Config
{
	partial class InjUISystemCheckContents
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjUISystemCheckContents));
			this._btnInitialize = new Infragistics.Win.Misc.UltraButton();
			this._intInsertUsedCounts = new Calvetix.GCDriver.GCUIControl.IntUI();
			this._intSeptumUsedCounts = new Calvetix.GCDriver.GCUIControl.IntUI();
			this.SuspendLayout();
			// 
			// _btnInitialize
			// 
			resources.ApplyResources(this._btnInitialize, "_btnInitialize");
			this._btnInitialize.Name = "_btnInitialize";
			this._btnInitialize.Click += new System.EventHandler(this._btnInitialize_Click);
			// 
			// _intInsertUsedCounts
			// 
			this._intInsertUsedCounts.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this._intInsertUsedCounts.DisplayString = "Insert used counts:";
			this._intInsertUsedCounts.ID = null;
			this._intInsertUsedCounts.LabelVisible = true;
			this._intInsertUsedCounts.LabelWidth = 120;
			resources.ApplyResources(this._intInsertUsedCounts, "_intInsertUsedCounts");
			this._intInsertUsedCounts.Name = "_intInsertUsedCounts";
			this._intInsertUsedCounts.ReadOnly = false;
			this._intInsertUsedCounts.TextBoxWidth = 80;
			// 
			// _intSeptumUsedCounts
			// 
			this._intSeptumUsedCounts.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this._intSeptumUsedCounts.DisplayString = "Septum used counts:";
			this._intSeptumUsedCounts.ID = null;
			this._intSeptumUsedCounts.LabelVisible = true;
			this._intSeptumUsedCounts.LabelWidth = 120;
			resources.ApplyResources(this._intSeptumUsedCounts, "_intSeptumUsedCounts");
			this._intSeptumUsedCounts.Name = "_intSeptumUsedCounts";
			this._intSeptumUsedCounts.ReadOnly = false;
			this._intSeptumUsedCounts.TextBoxWidth = 80;
			// 
			// InjUISystemCheckContents
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._btnInitialize);
			this.Controls.Add(this._intInsertUsedCounts);
			this.Controls.Add(this._intSeptumUsedCounts);
			this.Name = "InjUISystemCheckContents";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}

		#endregion

		private GCDriver.GCUIControl.IntUI _intSeptumUsedCounts;
		private Infragistics.Win.Misc.UltraButton _btnInitialize;
		private GCDriver.GCUIControl.IntUI _intInsertUsedCounts;
		private static int DefaultThreshold = 100;
	}
}
