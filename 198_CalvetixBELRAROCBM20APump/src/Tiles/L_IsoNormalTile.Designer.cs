namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	partial class L_IsoNormalTile
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(L_IsoNormalTile));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPictureBox1
			// 
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.BorderShadowColor = global::System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Pump1_N;
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
			this.toolTip.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
			// 
			// ultraLabelModelName
			// 
			resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
			this.ultraLabelModelName.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabelModelName.Name = "ultraLabelModelName";
			this.toolTip.SetToolTip(this.ultraLabelModelName, resources.GetString("ultraLabelModelName.ToolTip"));
			// 
			// statusButtonPumpOn
			// 
			resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
			this.statusButtonPumpOn.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.Color = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.DataBindings.Add(new global::System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusButtonPumpOn.DataBindings.Add(new global::System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusButtonPumpOn.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_N;
			this.statusButtonPumpOn.Name = "statusButtonPumpOn";
			this.statusButtonPumpOn.Status = false;
			this.statusButtonPumpOn.StatusColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
			this.statusButtonPumpOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_S;
			this.toolTip.SetToolTip(this.statusButtonPumpOn, resources.GetString("statusButtonPumpOn.ToolTip"));
			this.statusButtonPumpOn.Click += new global::System.EventHandler(this.statusButtonPumpOn_Click);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			this.toolTip.SetToolTip(this.ultraLabel1, resources.GetString("ultraLabel1.ToolTip"));
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			this.toolTip.SetToolTip(this.ultraLabel3, resources.GetString("ultraLabel3.ToolTip"));
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			this.toolTip.SetToolTip(this.ultraLabel2, resources.GetString("ultraLabel2.ToolTip"));
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			this.toolTip.SetToolTip(this.ultraLabel4, resources.GetString("ultraLabel4.ToolTip"));
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			this.toolTip.SetToolTip(this.ultraLabel5, resources.GetString("ultraLabel5.ToolTip"));
			// 
			// paramControlFlow
			// 
			resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
			this.paramControlFlow.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramControlFlow.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramControlFlow.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramControlFlow.InnerMargin = 1;
			this.paramControlFlow.LabelLocation = new global::System.Drawing.Point(-8, -7);
			this.paramControlFlow.LabelSize = new global::System.Drawing.Size(123, 44);
			this.paramControlFlow.Name = "paramControlFlow";
			this.paramControlFlow.Selected = false;
			this.toolTip.SetToolTip(this.paramControlFlow, resources.GetString("paramControlFlow.ToolTip"));
			this.paramControlFlow.Click += new global::System.EventHandler(this.paramControlFlow_Click);
			// 
			// paramPMin
			// 
			resources.ApplyResources(this.paramPMin, "paramPMin");
			this.paramPMin.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMin.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramPMin.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMin.InnerMargin = 1;
			this.paramPMin.LabelLocation = new global::System.Drawing.Point(-4, 3);
			this.paramPMin.LabelSize = new global::System.Drawing.Size(54, 24);
			this.paramPMin.Name = "paramPMin";
			this.paramPMin.Selected = false;
			this.toolTip.SetToolTip(this.paramPMin, resources.GetString("paramPMin.ToolTip"));
			this.paramPMin.Click += new global::System.EventHandler(this.paramPMin_Click);
			// 
			// paramPMax
			// 
			resources.ApplyResources(this.paramPMax, "paramPMax");
			this.paramPMax.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMax.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramPMax.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMax.InnerMargin = 1;
			this.paramPMax.LabelLocation = new global::System.Drawing.Point(-4, 3);
			this.paramPMax.LabelSize = new global::System.Drawing.Size(54, 24);
			this.paramPMax.Name = "paramPMax";
			this.paramPMax.Selected = false;
			this.toolTip.SetToolTip(this.paramPMax, resources.GetString("paramPMax.ToolTip"));
			this.paramPMax.Click += new global::System.EventHandler(this.paramPMax_Click);
			// 
			// monitPressure
			// 
			resources.ApplyResources(this.monitPressure, "monitPressure");
			this.monitPressure.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.monitPressure.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.monitPressure.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.monitPressure.LabelLocation = new global::System.Drawing.Point(-3, 0);
			this.monitPressure.LabelSize = new global::System.Drawing.Size(77, 37);
			this.monitPressure.Name = "monitPressure";
			this.toolTip.SetToolTip(this.monitPressure, resources.GetString("monitPressure.ToolTip"));
			// 
			// ultraLabelPressUnit
			// 
			resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
			resources.ApplyResources(appearance1, "appearance1");
			this.ultraLabelPressUnit.Appearance = appearance1;
			this.ultraLabelPressUnit.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, global::System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
			this.toolTip.SetToolTip(this.ultraLabelPressUnit, resources.GetString("ultraLabelPressUnit.ToolTip"));
			// 
			// L_IsoNormalTile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.ultraLabelPressUnit);
			this.Controls.Add(this.monitPressure);
			this.Controls.Add(this.paramPMax);
			this.Controls.Add(this.paramPMin);
			this.Controls.Add(this.paramControlFlow);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.statusButtonPumpOn);
			this.Controls.Add(this.ultraLabelModelName);
			this.Controls.Add(this.ultraPictureBox1);
			this.Name = "L_IsoNormalTile";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
	}
}
