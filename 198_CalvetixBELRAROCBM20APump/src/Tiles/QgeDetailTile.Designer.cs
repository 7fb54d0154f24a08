namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
/// <summary>
/// QGE Detail Tile
/// </summary>
partial class QgeDetailTile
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

  #region Component Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QgeDetailTile));
    Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
    this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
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
    this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
    this.concControl = new Calvetix.BELRARO.CBM20A.Pump.ConcControl_QGE();
    this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
    this.mobilePhaseBottleA = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
    this.mobilePhaseBottleB = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
    this.mobilePhaseBottleC = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
    this.mobilePhaseBottleD = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl();
    this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
    ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
    this.SuspendLayout();
    // 
    // ultraLabelModelName
    // 
    resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
    this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.ultraLabelModelName.Name = "ultraLabelModelName";
    // 
    // statusButtonPumpOn
    // 
    this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
    this.statusButtonPumpOn.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Press_N;
    this.statusButtonPumpOn.Name = "statusButtonPumpOn";
    this.statusButtonPumpOn.Status = false;
    this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
    this.statusButtonPumpOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Press_S;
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
    // appearance1
    // 
    appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
    resources.ApplyResources(appearance1, "appearance1");
    this.ultraLabelPressure.Appearance = appearance1;
    this.ultraLabelPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    resources.ApplyResources(this.ultraLabelPressure, "ultraLabelPressure");
    this.ultraLabelPressure.Name = "ultraLabelPressure";
    // 
    // ultraLabel5
    // 
    resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
    this.ultraLabel5.Name = "ultraLabel5";
    // 
    // concControl
    // 
    this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentB", this.bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentC", this.bindingSource, "PercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentD", this.bindingSource, "PercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    resources.ApplyResources(this.concControl, "concControl");
    this.concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
    this.concControl.Name = "concControl";
    this.concControl.PercentB = 0D;
    this.concControl.PercentC = 0D;
    this.concControl.PercentD = 0D;
    this.concControl.Selected = false;
    this.concControl.ValueAvailable = false;
    this.concControl.Click += new System.EventHandler(this.concControl_Click);
    // 
    // ultraLabel6
    // 
    resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
    this.ultraLabel6.Name = "ultraLabel6";
    // 
    // mobilePhaseBottleA
    // 
    resources.ApplyResources(this.mobilePhaseBottleA, "mobilePhaseBottleA");
    this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.mobilePhaseBottleA.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
    this.mobilePhaseBottleA.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.A;
    this.mobilePhaseBottleA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
    this.mobilePhaseBottleA.RemainingPercent = 0;
    // 
    // mobilePhaseBottleB
    // 
    resources.ApplyResources(this.mobilePhaseBottleB, "mobilePhaseBottleB");
    this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.mobilePhaseBottleB.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
    this.mobilePhaseBottleB.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.B;
    this.mobilePhaseBottleB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
    this.mobilePhaseBottleB.RemainingPercent = 0;
    // 
    // mobilePhaseBottleC
    // 
    resources.ApplyResources(this.mobilePhaseBottleC, "mobilePhaseBottleC");
    this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.mobilePhaseBottleC.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
    this.mobilePhaseBottleC.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.C;
    this.mobilePhaseBottleC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
    this.mobilePhaseBottleC.RemainingPercent = 0;
    // 
    // mobilePhaseBottleD
    // 
    resources.ApplyResources(this.mobilePhaseBottleD, "mobilePhaseBottleD");
    this.mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.mobilePhaseBottleD.BottleSize = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleSize.Normal;
    this.mobilePhaseBottleD.BottleType = Calvetix.BELRARO.CBM20A.Pump.MobilePhaseBottleControl.EnumBottleType.D;
    this.mobilePhaseBottleD.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
    this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
    this.mobilePhaseBottleD.RemainingPercent = 0;
    // 
    // ultraPictureBox1
    // 
    this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
    this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.Line_H_M;
    resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
    this.ultraPictureBox1.Name = "ultraPictureBox1";
    // 
    // QgeDetailTile
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
    this.Controls.Add(this.ultraPictureBox1);
    this.Controls.Add(this.statusButtonPumpOn);
    this.Controls.Add(this.mobilePhaseBottleD);
    this.Controls.Add(this.mobilePhaseBottleC);
    this.Controls.Add(this.mobilePhaseBottleB);
    this.Controls.Add(this.mobilePhaseBottleA);
    this.Controls.Add(this.ultraLabel6);
    this.Controls.Add(this.concControl);
    this.Controls.Add(this.ultraLabel5);
    this.Controls.Add(this.paramPMax);
    this.Controls.Add(this.paramPMin);
    this.Controls.Add(this.paramControlFlow);
    this.Controls.Add(this.ultraLabelPressUnit);
    this.Controls.Add(this.ultraLabel4);
    this.Controls.Add(this.ultraLabel3);
    this.Controls.Add(this.ultraLabel2);
    this.Controls.Add(this.ultraLabel1);
    this.Controls.Add(this.ultraLabelModelName);
    this.Controls.Add(this.ultraLabelPressure);
    resources.ApplyResources(this, "$this");
    this.Name = "QgeDetailTile";
    ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }
  #endregion
  private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
  private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
  private Infragistics.Win.Misc.UltraLabel ultraLabel1;
  private Infragistics.Win.Misc.UltraLabel ultraLabel2;
  private Infragistics.Win.Misc.UltraLabel ultraLabel3;
  private Infragistics.Win.Misc.UltraLabel ultraLabel4;
  private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
  private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
  private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
  private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
  private Infragistics.Win.Misc.UltraLabel ultraLabelPressure;
  private Infragistics.Win.Misc.UltraLabel ultraLabel5;
  private ConcControl_QGE concControl;
  private Infragistics.Win.Misc.UltraLabel ultraLabel6;
  private MobilePhaseBottleControl mobilePhaseBottleA;
  private MobilePhaseBottleControl mobilePhaseBottleB;
  private MobilePhaseBottleControl mobilePhaseBottleC;
  private MobilePhaseBottleControl mobilePhaseBottleD;
  private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
}
}
