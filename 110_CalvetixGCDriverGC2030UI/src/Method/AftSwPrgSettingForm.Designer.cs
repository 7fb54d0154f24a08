namespace Calvetix.GCDriver.GC2030UI.Method
{
	partial class AftSwPrgSettingForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftSwPrgSettingForm));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this._pnlButton = new Infragistics.Win.Misc.UltraPanel();
			this._btnAdd = new Infragistics.Win.Misc.UltraButton();
			this._btnEdit = new Infragistics.Win.Misc.UltraButton();
			this._btnCancel = new Infragistics.Win.Misc.UltraButton();
			this._btnHelp = new Infragistics.Win.Misc.UltraButton();
			this._lblStartTime = new Infragistics.Win.Misc.UltraLabel();
			this._lblEndTime = new Infragistics.Win.Misc.UltraLabel();
			this._txtStartTime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._txtEndTime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._lblStartTimeUnit = new Infragistics.Win.Misc.UltraLabel();
			this._lblEndTimeUnit = new Infragistics.Win.Misc.UltraLabel();
			this._pnlButton.ClientArea.SuspendLayout();
			this._pnlButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._txtStartTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._txtEndTime)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlButton
			// 
			resources.ApplyResources(this._pnlButton, "_pnlButton");
			// 
			// _pnlButton.ClientArea
			// 
			resources.ApplyResources(this._pnlButton.ClientArea, "_pnlButton.ClientArea");
			this._pnlButton.ClientArea.Controls.Add(this._btnAdd);
			this._pnlButton.ClientArea.Controls.Add(this._btnEdit);
			this._pnlButton.ClientArea.Controls.Add(this._btnCancel);
			this._pnlButton.ClientArea.Controls.Add(this._btnHelp);
			this._pnlButton.Name = "_pnlButton";
			// 
			// _btnAdd
			// 
			resources.ApplyResources(this._btnAdd, "_btnAdd");
			this._btnAdd.Name = "_btnAdd";
			this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
			// 
			// _btnEdit
			// 
			resources.ApplyResources(this._btnEdit, "_btnEdit");
			this._btnEdit.Name = "_btnEdit";
			this._btnEdit.Click += new System.EventHandler(this._btnEdit_Click);
			// 
			// _btnCancel
			// 
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// _btnHelp
			// 
			resources.ApplyResources(this._btnHelp, "_btnHelp");
			this._btnHelp.Name = "_btnHelp";
			this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
			// 
			// _lblStartTime
			// 
			resources.ApplyResources(this._lblStartTime, "_lblStartTime");
			resources.ApplyResources(appearance1, "appearance1");
			this._lblStartTime.Appearance = appearance1;
			this._lblStartTime.Name = "_lblStartTime";
			// 
			// _lblEndTime
			// 
			resources.ApplyResources(this._lblEndTime, "_lblEndTime");
			resources.ApplyResources(appearance2, "appearance2");
			this._lblEndTime.Appearance = appearance2;
			this._lblEndTime.Name = "_lblEndTime";
			// 
			// _txtStartTime
			// 
			resources.ApplyResources(this._txtStartTime, "_txtStartTime");
			resources.ApplyResources(appearance3, "appearance3");
			this._txtStartTime.Appearance = appearance3;
			this._txtStartTime.Name = "_txtStartTime";
			// 
			// _txtEndTime
			// 
			resources.ApplyResources(this._txtEndTime, "_txtEndTime");
			resources.ApplyResources(appearance4, "appearance4");
			this._txtEndTime.Appearance = appearance4;
			this._txtEndTime.Name = "_txtEndTime";
			// 
			// _lblStartTimeUnit
			// 
			resources.ApplyResources(this._lblStartTimeUnit, "_lblStartTimeUnit");
			resources.ApplyResources(appearance5, "appearance5");
			this._lblStartTimeUnit.Appearance = appearance5;
			this._lblStartTimeUnit.Name = "_lblStartTimeUnit";
			// 
			// _lblEndTimeUnit
			// 
			resources.ApplyResources(this._lblEndTimeUnit, "_lblEndTimeUnit");
			resources.ApplyResources(appearance6, "appearance6");
			this._lblEndTimeUnit.Appearance = appearance6;
			this._lblEndTimeUnit.Name = "_lblEndTimeUnit";
			// 
			// AftSwPrgSettingForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this._btnCancel;
			this.Controls.Add(this._pnlButton);
			this.Controls.Add(this._lblEndTimeUnit);
			this.Controls.Add(this._lblStartTimeUnit);
			this.Controls.Add(this._txtEndTime);
			this.Controls.Add(this._txtStartTime);
			this.Controls.Add(this._lblEndTime);
			this.Controls.Add(this._lblStartTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AftSwPrgSettingForm";
			this.ShowIcon = false;
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AftSwPrgSettingForm_HelpRequested);
			this._pnlButton.ClientArea.ResumeLayout(false);
			this._pnlButton.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._txtStartTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._txtEndTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel _lblStartTime;
		private Infragistics.Win.Misc.UltraLabel _lblEndTime;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtStartTime;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtEndTime;
		private Infragistics.Win.Misc.UltraLabel _lblStartTimeUnit;
		private Infragistics.Win.Misc.UltraLabel _lblEndTimeUnit;
		private Infragistics.Win.Misc.UltraButton _btnAdd;
		private Infragistics.Win.Misc.UltraButton _btnCancel;
		private Infragistics.Win.Misc.UltraPanel _pnlButton;
		private Infragistics.Win.Misc.UltraButton _btnEdit;
		private Infragistics.Win.Misc.UltraButton _btnHelp;
	}
}
