/*
 * A detail tile for one pump that shows flow, pressure, pressure limits, pump-on state, mobile
 * phase levels and valve state by binding each child control to a property of the inherited
 * bindingSource. Clicks on the valve, blending and pump-on controls go to _statusUI when it is
 * set. Clicks on the flow and pressure-limit fields go to the inherited handlers for those values.
 * The constructor must run InitializeComponent before anything else, since it creates the controls
 * and wires these handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	/// <summary>
	/// Ǵ^Cؖj
	/// </summary>
	public class L_IsoDetailTile : TileBase
	{
		/// <summary>
		/// RXgN^
		/// </summary>
		public L_IsoDetailTile()
		{
			// Creates the child controls, their bindings and click wiring. Until it runs, the
			// fields at the end of the class are null.
			InitializeComponent();
		}

		private void valveA_Click(object sender, EventArgs e)
		{
			// _statusUI may be unset, so the click is ignored rather than raising a
			// NullReferenceException.
			if (_statusUI != null)
			{
				_statusUI.svIconA_Click();
			}
		}

		private void blendingA_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.blendingA_Click();
			}
		}

		private void paramControlFlow_Click(object sender, EventArgs e)
		{
			// Passes the original sender and event args on unchanged, so the shared handler sees
			// paramControlFlow as the source.
			ControlFlow_Click(sender, e);
		}
		private void paramPMin_Click(object sender, EventArgs e)
		{
			PMin_Click(sender, e);
		}

		private void paramPMax_Click(object sender, EventArgs e)
		{
			PMax_Click(sender, e);
		}
		private void statusButtonPumpOn_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.statusPumpOn_Click();
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// When components is null, only the base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_IsoDetailTile));
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.mobilePhaseControl = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseControl_ISO();
            this.valveControl = new Calvetix.BELRARO.CBM20A.Pump.L_ValveControl_ISO();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_Line_H_M;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.toolTip.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
            // 
            // paramPMax
            // 
            resources.ApplyResources(this.paramPMax, "paramPMax");
            this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMax.InnerMargin = 1;
            this.paramPMax.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMax.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMax.Name = "paramPMax";
            this.paramPMax.Selected = false;
            this.toolTip.SetToolTip(this.paramPMax, resources.GetString("paramPMax.ToolTip"));
            this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
            // 
            // paramPMin
            // 
            resources.ApplyResources(this.paramPMin, "paramPMin");
            this.paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMin.InnerMargin = 1;
            this.paramPMin.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMin.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMin.Name = "paramPMin";
            this.paramPMin.Selected = false;
            this.toolTip.SetToolTip(this.paramPMin, resources.GetString("paramPMin.ToolTip"));
            this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.toolTip.SetToolTip(this.ultraLabel4, resources.GetString("ultraLabel4.ToolTip"));
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.toolTip.SetToolTip(this.ultraLabel3, resources.GetString("ultraLabel3.ToolTip"));
            // 
            // ultraLabelPressUnit
            // 
            resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
            this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
            this.toolTip.SetToolTip(this.ultraLabelPressUnit, resources.GetString("ultraLabelPressUnit.ToolTip"));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.toolTip.SetToolTip(this.ultraLabel2, resources.GetString("ultraLabel2.ToolTip"));
            // 
            // monitPressure
            // 
            resources.ApplyResources(this.monitPressure, "monitPressure");
            this.monitPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitPressure.LabelLocation = new System.Drawing.Point(-3, -2);
            this.monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this.monitPressure.Name = "monitPressure";
            this.toolTip.SetToolTip(this.monitPressure, resources.GetString("monitPressure.ToolTip"));
            // 
            // paramControlFlow
            // 
            resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
            this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramControlFlow.InnerMargin = 1;
            this.paramControlFlow.LabelLocation = new System.Drawing.Point(-8, -7);
            this.paramControlFlow.LabelSize = new System.Drawing.Size(123, 44);
            this.paramControlFlow.Name = "paramControlFlow";
            this.paramControlFlow.Selected = false;
            this.toolTip.SetToolTip(this.paramControlFlow, resources.GetString("paramControlFlow.ToolTip"));
            this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.toolTip.SetToolTip(this.ultraLabel1, resources.GetString("ultraLabel1.ToolTip"));
            // 
            // statusButtonPumpOn
            // 
            resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
            this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonPumpOn.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_N;
            this.statusButtonPumpOn.Name = "statusButtonPumpOn";
            this.statusButtonPumpOn.Status = false;
            this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonPumpOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_S;
            this.toolTip.SetToolTip(this.statusButtonPumpOn, resources.GetString("statusButtonPumpOn.ToolTip"));
            this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
            // 
            // ultraLabelModelName
            // 
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.toolTip.SetToolTip(this.ultraLabelModelName, resources.GetString("ultraLabelModelName.ToolTip"));
            // 
            // mobilePhaseControl
            // 
            resources.ApplyResources(this.mobilePhaseControl, "mobilePhaseControl");
            this.mobilePhaseControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseControl.Blending = false;
            this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseControl.Name = "mobilePhaseControl";
            this.mobilePhaseControl.RemainingPercentA = 0;
            this.mobilePhaseControl.RemainingPercentB = 0;
            this.mobilePhaseControl.RemainingPercentC = 0;
            this.mobilePhaseControl.RemainingPercentD = 0;
            this.toolTip.SetToolTip(this.mobilePhaseControl, resources.GetString("mobilePhaseControl.ToolTip"));
            // 
            // valveControl
            // 
            resources.ApplyResources(this.valveControl, "valveControl");
            this.valveControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControl.Blending = false;
            this.valveControl.BlendingPercentB = 0D;
            this.valveControl.BlendingPercentC = 0D;
            this.valveControl.BlendingPercentD = 0D;
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpA_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpA_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpA_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpA_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpA_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpA_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.Name = "valveControl";
            this.valveControl.Selected = false;
            this.toolTip.SetToolTip(this.valveControl, resources.GetString("valveControl.ToolTip"));
            this.valveControl.ValueAvailable = false;
            this.valveControl.ValvePosition = 1;
            this.valveControl.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControl.Valve_Click += new System.EventHandler(this.valveA_Click);
            this.valveControl.Blending_Click += new System.EventHandler(this.blendingA_Click);
            // 
            // L_IsoDetailTile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.valveControl);
            this.Controls.Add(this.mobilePhaseControl);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.paramPMax);
            this.Controls.Add(this.paramPMin);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabelPressUnit);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.monitPressure);
            this.Controls.Add(this.paramControlFlow);
            this.Controls.Add(this.statusButtonPumpOn);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "L_IsoDetailTile";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// valveControl's Visible property is bound to PumpA_ValveInstalled, so it hides whenever
		/// that value is false.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private L_MobilePhaseControl_ISO mobilePhaseControl;
		private L_ValveControl_ISO valveControl;
	}
}
