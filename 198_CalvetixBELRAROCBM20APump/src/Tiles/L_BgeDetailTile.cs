/*
 * A detail tile for a two-pump LC–BGE setup: the designer-built controls show model name, pump
 * on/off, flow, pressure, pressure limits, concentration, and per-pump mobile phase and valve
 * state. Every control is data-bound to the shared bindingSource with OnPropertyChanged updates,
 * so the values refresh as the source properties change. Valve, blending, concentration and
 * pump-on clicks are forwarded to _statusUI when one is set. Flow and pressure-limit clicks go to
 * the tile's own ControlFlow_Click, PMin_Click and PMax_Click handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	/// <summary>
	/// LCâ€“BGEå°‚ç”¨Detailã‚¿ã‚¤ãƒ«
	/// </summary>
	public class L_BgeDetailTile : TileBase
	{
		/// <summary>
		/// L_BgeDetailTileã®æ–°ã—ã„ãƒ‡ã‚£ãƒ•ã‚©ãƒ«ãƒˆã‚¤ãƒ³ã‚¹ã‚¿ãƒ³ã‚¹ã‚’åˆæœŸåŒ–ã—ã¾ã™ã€‚
		/// </summary>
		public L_BgeDetailTile()
		{
			// Builds the child controls, attaches their data bindings and wires their click
			// handlers, so no handler below can fire before this call.
			InitializeComponent();
		}

		/// <summary>
		/// INTERNAL BUFFER GRADIENT ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void concControl_Click(object sender, EventArgs e)
		{
			// When no _statusUI is attached, the click is ignored rather than throwing.
			if (_statusUI != null) { _statusUI.concControl_Click(); }
		}

		/// <summary>
		/// Aãƒãƒ«ãƒ– ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void valveA_Click(object sender, EventArgs e)
		{
			// Valve A's Valve_Click event routes to svIconA_Click; its Blending_Click goes
			// separately to blendingA_Click.
			if (_statusUI != null) { _statusUI.svIconA_Click(); }
		}

		/// <summary>
		/// Bãƒãƒ«ãƒ– ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void valveB_Click(object sender, EventArgs e)
		{
			// Same guard as valve A, routed to the B-side icon handler.
			if (_statusUI != null) { _statusUI.svIconB_Click(); }
		}

		/// <summary>
		/// Aãƒ–ãƒ¬ãƒ³ãƒ‰ ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void blendingA_Click(object sender, EventArgs e)
		{
			// Raised by valveControlA's Blending_Click, not by a plain Click.
			if (this._statusUI != null) { this._statusUI.blendingA_Click(); }
		}

		/// <summary>
		/// Bãƒ–ãƒ¬ãƒ³ãƒ‰ ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void blendingB_Click(object sender, EventArgs e)
		{
			if (this._statusUI != null) { this._statusUI.blendingB_Click(); }
		}

		/// <summary>
		/// ControlFlow Clickã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void paramControlFlow_Click(object sender, EventArgs e)
		{
			// Forwards sender and e unchanged to the tile's own handler, so no _statusUI null
			// check is needed here.
			this.ControlFlow_Click(sender, e);
		}

		/// <summary>
		/// PMin Clickã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void paramPMin_Click(object sender, EventArgs e)
		{
			this.PMin_Click(sender, e);
		}

		/// <summary>
		/// PMax Clickã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void paramPMax_Click(object sender, EventArgs e)
		{
			this.PMax_Click(sender, e);
		}

		/// <summary>
		/// ãƒãƒ³ãƒ—ã‚³ãƒ³ãƒˆãƒ­ãƒ¼ãƒ«ã‚ªãƒ³ã‚ªãƒ•ã‚¯ãƒªãƒƒã‚¯ã‚¤ãƒ™ãƒ³ãƒˆ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void statusButtonPumpOn_Click(object sender, EventArgs e)
		{
			// The button's Enabled state is bound to CanDirectControl, so this click only arrives
			// while direct control is allowed.
			if (this._statusUI != null) { this._statusUI.statusPumpOn_Click(); }
		}

		/// <summary>
		/// ä½¿ç”¨ä¸­ã®ãƒªã‚½ãƒ¼ã‚¹ã‚’ã™ã¹ã¦ã‚¯ãƒªãƒ¼ãƒ³ã‚¢ãƒƒãƒ—ã—ã¾ã™ã€‚
		/// </summary>
		/// <param name="disposing">ãƒžãƒãƒ¼ã‚¸ç®¡ç†ã®ãƒªã‚½ãƒ¼ã‚¹ã‚’ç ´æ£„ã™ã‚‹å ´åˆã¯ trueã€ç ´æ£„ã—ãªã„å ´åˆã¯ falseã€‚</param>
		protected override void Dispose(bool disposing)
		{
			// Managed child components are released only on an explicit Dispose(true) call, never
			// from finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Must always run so the base control's own resources are released, even when
			// components is null.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// ãƒ‡ã‚¶ã‚¤ãƒŠ ã‚µãƒãƒ¼ãƒˆã«å¿…è¦ãªãƒ¡ã‚½ãƒƒãƒ‰ã§ã™ã€‚ 
		/// ã“ã®ãƒ¡ã‚½ãƒƒãƒ‰ã®å†…å®¹ã‚’ã‚³ãƒ¼ãƒ‰ ã‚¨ãƒ‡ã‚£ã‚¿ã§å¤‰æ›´ã—ãªã„ã§ãã ã•ã„ã€‚ 
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_BgeDetailTile));
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.concControl = new Calvetix.BELRARO.CBM20A.Pump.L_ConcControl_BGE();
            this.mobilePhaseA = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseControl();
            this.mobilePhaseB = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseControl();
            this.valveControlA = new Calvetix.BELRARO.CBM20A.Pump.L_ValveControl();
            this.valveControlB = new Calvetix.BELRARO.CBM20A.Pump.L_ValveControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelModelName
            // 
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.toolTip.SetToolTip(this.ultraLabelModelName, resources.GetString("ultraLabelModelName.ToolTip"));
            // 
            // statusButtonPumpOn
            // 
            resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
            this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.statusButtonPumpOn.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_N;
            this.statusButtonPumpOn.Name = "statusButtonPumpOn";
            this.statusButtonPumpOn.Status = false;
            this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonPumpOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_S;
            this.toolTip.SetToolTip(this.statusButtonPumpOn, resources.GetString("statusButtonPumpOn.ToolTip"));
            this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.toolTip.SetToolTip(this.ultraLabel1, resources.GetString("ultraLabel1.ToolTip"));
            // 
            // paramControlFlow
            // 
            resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
            this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramControlFlow.InnerMargin = 1;
            this.paramControlFlow.LabelLocation = new System.Drawing.Point(-8, -7);
            this.paramControlFlow.LabelSize = new System.Drawing.Size(123, 44);
            this.paramControlFlow.Name = "paramControlFlow";
            this.paramControlFlow.Selected = false;
            this.toolTip.SetToolTip(this.paramControlFlow, resources.GetString("paramControlFlow.ToolTip"));
            this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
            // 
            // monitPressure
            // 
            resources.ApplyResources(this.monitPressure, "monitPressure");
            this.monitPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitPressure.LabelLocation = new System.Drawing.Point(-3, -2);
            this.monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this.monitPressure.Name = "monitPressure";
            this.toolTip.SetToolTip(this.monitPressure, resources.GetString("monitPressure.ToolTip"));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.toolTip.SetToolTip(this.ultraLabel2, resources.GetString("ultraLabel2.ToolTip"));
            // 
            // ultraLabelPressUnit
            // 
            resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
            this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
            this.toolTip.SetToolTip(this.ultraLabelPressUnit, resources.GetString("ultraLabelPressUnit.ToolTip"));
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.toolTip.SetToolTip(this.ultraLabel3, resources.GetString("ultraLabel3.ToolTip"));
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.toolTip.SetToolTip(this.ultraLabel4, resources.GetString("ultraLabel4.ToolTip"));
            // 
            // paramPMin
            // 
            resources.ApplyResources(this.paramPMin, "paramPMin");
            this.paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMin.InnerMargin = 1;
            this.paramPMin.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMin.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMin.Name = "paramPMin";
            this.paramPMin.Selected = false;
            this.toolTip.SetToolTip(this.paramPMin, resources.GetString("paramPMin.ToolTip"));
            this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
            // 
            // paramPMax
            // 
            resources.ApplyResources(this.paramPMax, "paramPMax");
            this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMax.InnerMargin = 1;
            this.paramPMax.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMax.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMax.Name = "paramPMax";
            this.paramPMax.Selected = false;
            this.toolTip.SetToolTip(this.paramPMax, resources.GetString("paramPMax.ToolTip"));
            this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
            // 
            // ultraPictureBox1
            // 
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_Line_H_M;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.toolTip.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.toolTip.SetToolTip(this.ultraLabel5, resources.GetString("ultraLabel5.ToolTip"));
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.toolTip.SetToolTip(this.ultraLabel6, resources.GetString("ultraLabel6.ToolTip"));
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.toolTip.SetToolTip(this.ultraLabel7, resources.GetString("ultraLabel7.ToolTip"));
            // 
            // concControl
            // 
            resources.ApplyResources(this.concControl, "concControl");
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentB", this.bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.concControl.Name = "concControl";
            this.concControl.PercentB = 0D;
            this.concControl.Selected = false;
            this.toolTip.SetToolTip(this.concControl, resources.GetString("concControl.ToolTip"));
            this.concControl.ValueAvailable = false;
            this.concControl.Click += new System.EventHandler(this.concControl_Click);
            // 
            // mobilePhaseA
            // 
            resources.ApplyResources(this.mobilePhaseA, "mobilePhaseA");
            this.mobilePhaseA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseA.Blending = false;
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseA.Name = "mobilePhaseA";
            this.mobilePhaseA.RemainingPercentA = 0;
            this.mobilePhaseA.RemainingPercentB = 0;
            this.mobilePhaseA.RemainingPercentC = 0;
            this.mobilePhaseA.RemainingPercentD = 0;
            this.toolTip.SetToolTip(this.mobilePhaseA, resources.GetString("mobilePhaseA.ToolTip"));
            // 
            // mobilePhaseB
            // 
            resources.ApplyResources(this.mobilePhaseB, "mobilePhaseB");
            this.mobilePhaseB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseB.Blending = false;
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpB_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpB_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpB_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpB_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpB_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.mobilePhaseB.Name = "mobilePhaseB";
            this.mobilePhaseB.RemainingPercentA = 0;
            this.mobilePhaseB.RemainingPercentB = 0;
            this.mobilePhaseB.RemainingPercentC = 0;
            this.mobilePhaseB.RemainingPercentD = 0;
            this.toolTip.SetToolTip(this.mobilePhaseB, resources.GetString("mobilePhaseB.ToolTip"));
            // 
            // valveControlA
            // 
            resources.ApplyResources(this.valveControlA, "valveControlA");
            this.valveControlA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlA.Blending = false;
            this.valveControlA.BlendingPercentB = 0D;
            this.valveControlA.BlendingPercentC = 0D;
            this.valveControlA.BlendingPercentD = 0D;
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpA_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpA_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpA_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpA_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpA_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpA_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlA.Name = "valveControlA";
            this.valveControlA.Selected = false;
            this.toolTip.SetToolTip(this.valveControlA, resources.GetString("valveControlA.ToolTip"));
            this.valveControlA.ValueAvailable = false;
            this.valveControlA.ValvePosition = 1;
            this.valveControlA.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlA.Valve_Click += new System.EventHandler(this.valveA_Click);
            this.valveControlA.Blending_Click += new System.EventHandler(this.blendingA_Click);
            // 
            // valveControlB
            // 
            resources.ApplyResources(this.valveControlB, "valveControlB");
            this.valveControlB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlB.Blending = false;
            this.valveControlB.BlendingPercentB = 0D;
            this.valveControlB.BlendingPercentC = 0D;
            this.valveControlB.BlendingPercentD = 0D;
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpB_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpB_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpB_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpB_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpB_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpB_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpB_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.valveControlB.Name = "valveControlB";
            this.valveControlB.Selected = false;
            this.toolTip.SetToolTip(this.valveControlB, resources.GetString("valveControlB.ToolTip"));
            this.valveControlB.ValueAvailable = false;
            this.valveControlB.ValvePosition = 1;
            this.valveControlB.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlB.Valve_Click += new System.EventHandler(this.valveB_Click);
            this.valveControlB.Blending_Click += new System.EventHandler(this.blendingB_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.valveControlB);
            this.Controls.Add(this.valveControlA);
            this.Controls.Add(this.mobilePhaseB);
            this.Controls.Add(this.mobilePhaseA);
            this.Controls.Add(this.concControl);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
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
            this.Name = "L_BgeDetailTile";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region ---------- ãƒ—ãƒ©ã‚¤ãƒ™ãƒ¼ãƒˆãƒ¡ãƒ³ãƒ‡ãƒ¼ --------------------

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        /// <summary>
        /// concControl and both valve controls share the ValueAvailable binding, so they change
        /// availability together.
        /// </summary>
        private L_ConcControl_BGE concControl;
        private L_MobilePhaseControl mobilePhaseA;
        private L_MobilePhaseControl mobilePhaseB;
        /// <summary>
        /// Visible is bound to PumpA_ValveInstalled, so the valve control hides itself when no
        /// valve is installed. valveControlB mirrors this through the PumpB_ properties.
        /// </summary>
        private L_ValveControl valveControlA;
        private L_ValveControl valveControlB;
        #endregion
	}
}
