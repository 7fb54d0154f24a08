namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
	partial class ValveSettingControl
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValveSettingControl));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.rvSettingControl_Column6 = new RVSettingControl_Column();
			this.rvSettingControl_Column2 = new RVSettingControl_Column2();
			this.rvSettingControl_6pos = new RVSettingControl_6pos();
			this.rvSettingControl_2pos = new RVSettingControl_2pos();
			this.SuspendLayout();
			// 
			// ultraButtonOK
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonOK.Appearance = appearance1;
			this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonOK.HotTrackAppearance = appearance2;
			resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
			this.ultraButtonOK.Name = "ultraButtonOK";
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonOK.PressedAppearance = appearance3;
			this.ultraButtonOK.ShowFocusRect = false;
			this.ultraButtonOK.ShowOutline = false;
			this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
			// 
			// ultraButtonCancel
			// 
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonCancel.Appearance = appearance4;
			this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonCancel.HotTrackAppearance = appearance5;
			resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
			this.ultraButtonCancel.Name = "ultraButtonCancel";
			appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this.ultraButtonCancel.PressedAppearance = appearance6;
			this.ultraButtonCancel.ShowFocusRect = false;
			this.ultraButtonCancel.ShowOutline = false;
			this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// rvSettingControl_Column6
			// 
			this.rvSettingControl_Column6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			resources.ApplyResources(this.rvSettingControl_Column6, "rvSettingControl_Column6");
			this.rvSettingControl_Column6.Name = "rvSettingControl_Column6";
			this.rvSettingControl_Column6.Nickname1 = "Column1";
			this.rvSettingControl_Column6.Nickname2 = "Column2";
			this.rvSettingControl_Column6.Nickname3 = "Column3";
			this.rvSettingControl_Column6.Nickname4 = "Column4";
			this.rvSettingControl_Column6.Nickname5 = "Column5";
			this.rvSettingControl_Column6.Nickname6 = "Column6";
			this.rvSettingControl_Column6.ValvePosition = 1;
			// 
			// rvSettingControl_Column2
			// 
			this.rvSettingControl_Column2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			resources.ApplyResources(this.rvSettingControl_Column2, "rvSettingControl_Column2");
			this.rvSettingControl_Column2.Name = "rvSettingControl_Column2";
			this.rvSettingControl_Column2.Nickname1 = "Column1";
			this.rvSettingControl_Column2.Nickname2 = "Column2";
			this.rvSettingControl_Column2.ValvePosition = 0;
			// 
			// rvSettingControl_6pos
			// 
			this.rvSettingControl_6pos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			resources.ApplyResources(this.rvSettingControl_6pos, "rvSettingControl_6pos");
			this.rvSettingControl_6pos.Name = "rvSettingControl_6pos";
			this.rvSettingControl_6pos.ValvePosition = 1;
			// 
			// rvSettingControl_2pos
			// 
			this.rvSettingControl_2pos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			resources.ApplyResources(this.rvSettingControl_2pos, "rvSettingControl_2pos");
			this.rvSettingControl_2pos.Name = "rvSettingControl_2pos";
			this.rvSettingControl_2pos.ValvePosition = 0;
			// 
			// ValveSettingControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.rvSettingControl_Column6);
			this.Controls.Add(this.rvSettingControl_Column2);
			this.Controls.Add(this.rvSettingControl_6pos);
			this.Controls.Add(this.rvSettingControl_2pos);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraButtonCancel);
			this.Controls.Add(this.ultraButtonOK);
			resources.ApplyResources(this, "$this");
			this.Name = "ValveSettingControl";
			this.ResumeLayout(false);
		}

		private Infragistics.Win.Misc.UltraButton ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private RVSettingControl_2pos rvSettingControl_2pos;
		private RVSettingControl_6pos rvSettingControl_6pos;
		private RVSettingControl_Column2 rvSettingControl_Column2;
		private RVSettingControl_Column rvSettingControl_Column6;
	}
}
