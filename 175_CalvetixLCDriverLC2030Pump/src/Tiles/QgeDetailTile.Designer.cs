using System;
using System.ComponentModel;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.Pump.Tiles
{
	/// <summary>
	/// QgeのTile詳細です。
	/// </summary>
	public class QgeDetailTile : TileBase
	{
		IContainer components = null;
		StatusButtonControl statusButtonPumpOn;
		Infragistics.Win.Misc.UltraLabel ultraLabel1;
		Infragistics.Win.Misc.UltraLabel ultraLabel2;
		Infragistics.Win.Misc.UltraLabel ultraLabel3;
		Infragistics.Win.Misc.UltraLabel ultraLabel4;
		Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
		ParamControl paramControlFlow;
		ParamControl paramPMin;
		ParamControl paramPMax;
		Infragistics.Win.Misc.UltraLabel ultraLabelPressure;
		MobilePhaseBottleControl mobilePhaseBottleA;
		MobilePhaseBottleControl mobilePhaseBottleB;
		MobilePhaseBottleControl mobilePhaseBottleC;
		MobilePhaseBottleControl mobilePhaseBottleD;
		Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		MobilePhaseBottleControl mobilePhaseBottleControl1;
		MobilePhaseBottleControl mobilePhaseBottleControl2;
		MobilePhaseBottleControl mobilePhaseBottleControl3;
		MobilePhaseBottleControl mobilePhaseBottleControl4;
		Infragistics.Win.Misc.UltraLabel _ultraLabelMode;
		ParamControl _paramControlMode;
		Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
		Infragistics.Win.Misc.UltraLabel ultraLabel5;
		Infragistics.Win.Misc.UltraLabel ultraLabel6;
		Infragistics.Win.Misc.UltraLabel ultraLabel7;
		Infragistics.Win.Misc.UltraLabel ultraLabel8;
		Infragistics.Win.Misc.UltraLabel _ultraLabelB2;
		Infragistics.Win.Misc.UltraLabel ultraLabel9;
		Infragistics.Win.Misc.UltraLabel _ultraLabelA2;
		Infragistics.Win.Misc.UltraLabel _ultraLabelA1;
		QgeConcAndMobilePhaseControl qgeConcAndMobilePhaseControl1;
		FlowLineControl _flowLineControl;
		Infragistics.Win.Misc.UltraLabel _ultraLabelLine;

		public QgeDetailTile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QgeDetailTile));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
			this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.ultraLabelPressure = new Infragistics.Win.Misc.UltraLabel();
			this.mobilePhaseBottleA = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.mobilePhaseBottleB = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.mobilePhaseBottleC = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.mobilePhaseBottleD = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.mobilePhaseBottleControl1 = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.mobilePhaseBottleControl2 = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.mobilePhaseBottleControl3 = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this.mobilePhaseBottleControl4 = new Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl();
			this._ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
			this._paramControlMode = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelB2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelA2 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelA1 = new Infragistics.Win.Misc.UltraLabel();
			this.qgeConcAndMobilePhaseControl1 = new Calvetix.LCDriver.LC2030.Pump.QgeConcAndMobilePhaseControl();
			this._flowLineControl = new Calvetix.LCDriver.LC2030.Pump.FlowLineControl();
			this._ultraLabelLine = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// statusButtonPumpOn
			// 
			this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
			this.statusButtonPumpOn.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.P_Press_N;
			this.statusButtonPumpOn.Name = "statusButtonPumpOn";
			this.statusButtonPumpOn.Status = false;
			this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
			this.statusButtonPumpOn.StatusImage = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.P_Press_S;
			this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabelPressUnit
			// 
			this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
			this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
			// 
			// paramControlFlow
			// 
			this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
			this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramControlFlow.InnerMargin = 1;
			this.paramControlFlow.LabelLocation = new System.Drawing.Point(-4, -4);
			this.paramControlFlow.LabelSize = new System.Drawing.Size(88, 33);
			this.paramControlFlow.Name = "paramControlFlow";
			this.paramControlFlow.Selected = false;
			this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
			// 
			// paramPMin
			// 
			this.paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.paramPMin, "paramPMin");
			this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMin.InnerMargin = 1;
			this.paramPMin.LabelLocation = new System.Drawing.Point(-3, 0);
			this.paramPMin.LabelSize = new System.Drawing.Size(46, 21);
			this.paramPMin.Name = "paramPMin";
			this.paramPMin.Selected = false;
			this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
			// 
			// paramPMax
			// 
			this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.paramPMax, "paramPMax");
			this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMax.InnerMargin = 1;
			this.paramPMax.LabelLocation = new System.Drawing.Point(-3, 0);
			this.paramPMax.LabelSize = new System.Drawing.Size(46, 21);
			this.paramPMax.Name = "paramPMax";
			this.paramPMax.Selected = false;
			this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
			// 
			// ultraLabelPressure
			// 
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			resources.ApplyResources(appearance1, "appearance1");
			this.ultraLabelPressure.Appearance = appearance1;
			this.ultraLabelPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabelPressure, "ultraLabelPressure");
			this.ultraLabelPressure.Name = "ultraLabelPressure";
			// 
			// mobilePhaseBottleA
			// 
			resources.ApplyResources(this.mobilePhaseBottleA, "mobilePhaseBottleA");
			this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleA.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleA.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.A;
			this.mobilePhaseBottleA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortA1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortA1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
			this.mobilePhaseBottleA.RemainingPercent = 0;
			// 
			// mobilePhaseBottleB
			// 
			resources.ApplyResources(this.mobilePhaseBottleB, "mobilePhaseBottleB");
			this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleB.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleB.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.B;
			this.mobilePhaseBottleB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortB2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortB2", true));
			this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
			this.mobilePhaseBottleB.RemainingPercent = 0;
			// 
			// mobilePhaseBottleC
			// 
			resources.ApplyResources(this.mobilePhaseBottleC, "mobilePhaseBottleC");
			this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleC.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleC.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.C;
			this.mobilePhaseBottleC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortC1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortC1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
			this.mobilePhaseBottleC.RemainingPercent = 0;
			// 
			// mobilePhaseBottleD
			// 
			resources.ApplyResources(this.mobilePhaseBottleD, "mobilePhaseBottleD");
			this.mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleD.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleD.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.D;
			this.mobilePhaseBottleD.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortD1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleD.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortD1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
			this.mobilePhaseBottleD.RemainingPercent = 0;
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.Line_H_M;
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			// 
			// mobilePhaseBottleControl1
			// 
			resources.ApplyResources(this.mobilePhaseBottleControl1, "mobilePhaseBottleControl1");
			this.mobilePhaseBottleControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleControl1.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleControl1.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.D;
			this.mobilePhaseBottleControl1.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortD2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortD2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl1.Name = "mobilePhaseBottleControl1";
			this.mobilePhaseBottleControl1.RemainingPercent = 0;
			// 
			// mobilePhaseBottleControl2
			// 
			resources.ApplyResources(this.mobilePhaseBottleControl2, "mobilePhaseBottleControl2");
			this.mobilePhaseBottleControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleControl2.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleControl2.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.C;
			this.mobilePhaseBottleControl2.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortC2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortC2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl2.Name = "mobilePhaseBottleControl2";
			this.mobilePhaseBottleControl2.RemainingPercent = 0;
			// 
			// mobilePhaseBottleControl3
			// 
			resources.ApplyResources(this.mobilePhaseBottleControl3, "mobilePhaseBottleControl3");
			this.mobilePhaseBottleControl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleControl3.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleControl3.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.B;
			this.mobilePhaseBottleControl3.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortB1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortB1", true));
			this.mobilePhaseBottleControl3.Name = "mobilePhaseBottleControl3";
			this.mobilePhaseBottleControl3.RemainingPercent = 0;
			// 
			// mobilePhaseBottleControl4
			// 
			resources.ApplyResources(this.mobilePhaseBottleControl4, "mobilePhaseBottleControl4");
			this.mobilePhaseBottleControl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseBottleControl4.BottleSize = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
			this.mobilePhaseBottleControl4.BottleType = Calvetix.LCDriver.LC2030.Pump.MobilePhaseBottleControl.EnumBottleType.A;
			this.mobilePhaseBottleControl4.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortA2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl4.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortA2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseBottleControl4.Name = "mobilePhaseBottleControl4";
			this.mobilePhaseBottleControl4.RemainingPercent = 0;
			// 
			// _ultraLabelMode
			// 
			resources.ApplyResources(this._ultraLabelMode, "_ultraLabelMode");
			this._ultraLabelMode.Name = "_ultraLabelMode";
			// 
			// _paramControlMode
			// 
			this._paramControlMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._paramControlMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PumpModeText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._paramControlMode, "_paramControlMode");
			this._paramControlMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._paramControlMode.InnerMargin = 1;
			this._paramControlMode.LabelLocation = new System.Drawing.Point(-9, 0);
			this._paramControlMode.LabelSize = new System.Drawing.Size(50, 21);
			this._paramControlMode.Name = "_paramControlMode";
			this._paramControlMode.Selected = false;
			this._paramControlMode.Click += new System.EventHandler(this._paramControlMode_Click);
			// 
			// _ultraLabelModelName
			// 
			this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
			this._ultraLabelModelName.Name = "_ultraLabelModelName";
			// 
			// ultraLabel5
			// 
			appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(126)))), ((int)(((byte)(132)))));
			resources.ApplyResources(appearance2, "appearance2");
			this.ultraLabel5.Appearance = appearance2;
			this.ultraLabel5.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortD2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// ultraLabel6
			// 
			appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(126)))), ((int)(((byte)(132)))));
			resources.ApplyResources(appearance3, "appearance3");
			this.ultraLabel6.Appearance = appearance3;
			this.ultraLabel6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// ultraLabel7
			// 
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(151)))), ((int)(((byte)(214)))));
			resources.ApplyResources(appearance4, "appearance4");
			this.ultraLabel7.Appearance = appearance4;
			this.ultraLabel7.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortC2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			// 
			// ultraLabel8
			// 
			appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(151)))), ((int)(((byte)(214)))));
			resources.ApplyResources(appearance5, "appearance5");
			this.ultraLabel8.Appearance = appearance5;
			this.ultraLabel8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// _ultraLabelB2
			// 
			appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(207)))), ((int)(((byte)(44)))));
			resources.ApplyResources(appearance6, "appearance6");
			this._ultraLabelB2.Appearance = appearance6;
			this._ultraLabelB2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortB2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraLabelB2, "_ultraLabelB2");
			this._ultraLabelB2.Name = "_ultraLabelB2";
			// 
			// ultraLabel9
			// 
			appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(207)))), ((int)(((byte)(44)))));
			resources.ApplyResources(appearance7, "appearance7");
			this.ultraLabel9.Appearance = appearance7;
			this.ultraLabel9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.Name = "ultraLabel9";
			// 
			// _ultraLabelA2
			// 
			appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
			resources.ApplyResources(appearance8, "appearance8");
			this._ultraLabelA2.Appearance = appearance8;
			this._ultraLabelA2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortA2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraLabelA2, "_ultraLabelA2");
			this._ultraLabelA2.Name = "_ultraLabelA2";
			// 
			// _ultraLabelA1
			// 
			appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
			resources.ApplyResources(appearance9, "appearance9");
			this._ultraLabelA1.Appearance = appearance9;
			this._ultraLabelA1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameA", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraLabelA1, "_ultraLabelA1");
			this._ultraLabelA1.Name = "_ultraLabelA1";
			// 
			// qgeConcAndMobilePhaseControl1
			// 
			resources.ApplyResources(this.qgeConcAndMobilePhaseControl1, "qgeConcAndMobilePhaseControl1");
			this.qgeConcAndMobilePhaseControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("IsGradient", this.bindingSource, "IsGradient", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("IsocraticPosition", this.bindingSource, "PortValve", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PercentB", this.bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PercentC", this.bindingSource, "PercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PercentD", this.bindingSource, "PercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PortAPositoion", this.bindingSource, "SolventAPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PortBPositoion", this.bindingSource, "SolventBPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PortCPositoion", this.bindingSource, "SolventCPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PortDPositoion", this.bindingSource, "SolventDPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.qgeConcAndMobilePhaseControl1.IsGradient = true;
			this.qgeConcAndMobilePhaseControl1.IsocraticPosition = "A-2";
			this.qgeConcAndMobilePhaseControl1.Name = "qgeConcAndMobilePhaseControl1";
			this.qgeConcAndMobilePhaseControl1.PercentB = 0;
			this.qgeConcAndMobilePhaseControl1.PercentC = 0;
			this.qgeConcAndMobilePhaseControl1.PercentD = 0;
			this.qgeConcAndMobilePhaseControl1.PortAPositoion = "A";
			this.qgeConcAndMobilePhaseControl1.PortBPositoion = "B-2";
			this.qgeConcAndMobilePhaseControl1.PortCPositoion = "C-2";
			this.qgeConcAndMobilePhaseControl1.PortDPositoion = "A";
			this.qgeConcAndMobilePhaseControl1.ParamConc_Clicked += new System.EventHandler<System.EventArgs>(this.concControl_Click);
			this.qgeConcAndMobilePhaseControl1.ParamMobilePhaseGrad_Clicked += new System.EventHandler<System.EventArgs>(this.concControl_GradClicked);
			this.qgeConcAndMobilePhaseControl1.ParamMobilePhaseIso_Clicked += new System.EventHandler<System.EventArgs>(this.concControl_IsoClicked);
			// 
			// _flowLineControl
			// 
			this._flowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("FlowLine", this.bindingSource, "FlowLine", true));
			this._flowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("MixerVolume1", this.bindingSource, "MixerVolume1", true));
			this._flowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("MixerVolume2", this.bindingSource, "MixerVolume2", true));
			this._flowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ShowFlowLineControl", true));
			this._flowLineControl.FlowLine = Calvetix.LCDriver.LC2030.Pump.StatusUIData.EnumFlowLine.None;
			resources.ApplyResources(this._flowLineControl, "_flowLineControl");
			this._flowLineControl.MixerVolume1 = null;
			this._flowLineControl.MixerVolume2 = null;
			this._flowLineControl.Name = "_flowLineControl";
			this._flowLineControl.Click += new System.EventHandler(this._flowLineControl_Click);
			// 
			// _ultraLabelLine
			// 
			this._ultraLabelLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ShowFlowLineControl", true));
			resources.ApplyResources(this._ultraLabelLine, "_ultraLabelLine");
			this._ultraLabelLine.Name = "_ultraLabelLine";
			// 
			// QgeDetailTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this._flowLineControl);
			this.Controls.Add(this._ultraLabelLine);
			this.Controls.Add(this.qgeConcAndMobilePhaseControl1);
			this.Controls.Add(this.mobilePhaseBottleControl1);
			this.Controls.Add(this.mobilePhaseBottleControl2);
			this.Controls.Add(this.mobilePhaseBottleControl3);
			this.Controls.Add(this.mobilePhaseBottleControl4);
			this.Controls.Add(this.mobilePhaseBottleD);
			this.Controls.Add(this.mobilePhaseBottleC);
			this.Controls.Add(this.mobilePhaseBottleB);
			this.Controls.Add(this.mobilePhaseBottleA);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.ultraLabel7);
			this.Controls.Add(this.ultraLabel8);
			this.Controls.Add(this._ultraLabelB2);
			this.Controls.Add(this.ultraLabel9);
			this.Controls.Add(this._ultraLabelA2);
			this.Controls.Add(this._ultraLabelA1);
			this.Controls.Add(this._ultraLabelModelName);
			this.Controls.Add(this._paramControlMode);
			this.Controls.Add(this._ultraLabelMode);
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.statusButtonPumpOn);
			this.Controls.Add(this.paramPMax);
			this.Controls.Add(this.paramPMin);
			this.Controls.Add(this.paramControlFlow);
			this.Controls.Add(this.ultraLabelPressUnit);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraLabelPressure);
			resources.ApplyResources(this, "$this");
			this.Name = "QgeDetailTile";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>Concイベントハンドラです</summary>
		private void concControl_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.concControl_Click();
			}
		}

		/// <summary>グラジェント用MobilePhaseのClickイベントハンドラです</summary>
		private void concControl_GradClicked(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.GradValveControl_Click();
			}
		}

		/// <summary>Iso側用MobilePhaseのClickイベントハンドラです</summary>
		private void concControl_IsoClicked(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.IsoValveControl_Click();
			}
		}

		/// <summary>流量のClickイベントハンドラです</summary>
		private void paramControlFlow_Click(object sender, EventArgs e)
		{
			this.ControlFlow_Click(sender, e);
		}

		/// <summary>Pmin用ParamControlのClickイベントハンドラです</summary>
		private void paramPMin_Click(object sender, EventArgs e)
		{
			this.PMin_Click(sender, e);
		}

		/// <summary>Pmax用ParamControlのClickイベントハンドラです</summary>
		private void paramPMax_Click(object sender, EventArgs e)
		{
			this.PMax_Click(sender, e);
		}

		/// <summary>ポンプon/offのClickイベントハンドラです</summary>
		private void statusButtonPumpOn_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.statusPumpOn_Click();
			}
		}

		/// <summary>modeのClickイベントハンドラです</summary>
		private void _paramControlMode_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.statusPumpMode_Click();
			}
		}

		/// <summary>FlowLineControlのClickイベントハンドラです</summary>
		private void _flowLineControl_Click(object sender, EventArgs e)
		{
			this.ControlFlowLine_Click(sender, e);
		}
	}
}
