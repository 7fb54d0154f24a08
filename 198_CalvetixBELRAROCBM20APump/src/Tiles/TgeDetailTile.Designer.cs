namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    partial class TgeDetailTile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TgeDetailTile));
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
            this.concControl = new Calvetix.BELRARO.CBM20A.Pump.ConcControl_TGE();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.mobilePhaseA = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseControl();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.mobilePhaseC = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseControl();
            this.valveControlA = new Calvetix.BELRARO.CBM20A.Pump.ValveControl();
            this.valveControlB = new Calvetix.BELRARO.CBM20A.Pump.ValveControl();
            this.valveControlC = new Calvetix.BELRARO.CBM20A.Pump.ValveControl();
            this.mobilePhaseB = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseControl();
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
            // ultraLabelPressure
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
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.concControl, "concControl");
            this.concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.concControl.Name = "concControl";
            this.concControl.PercentB = 0D;
            this.concControl.PercentC = 0D;
            this.concControl.Selected = false;
            this.concControl.ValueAvailable = false;
            this.concControl.Click += new System.EventHandler(this.concControl_Click);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // mobilePhaseA
            // 
            this.mobilePhaseA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseA.Blending = false;
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mobilePhaseA, "mobilePhaseA");
            this.mobilePhaseA.Name = "mobilePhaseA";
            this.mobilePhaseA.RemainingPercentA = 0;
            this.mobilePhaseA.RemainingPercentB = 0;
            this.mobilePhaseA.RemainingPercentC = 0;
            this.mobilePhaseA.RemainingPercentD = 0;
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // mobilePhaseC
            // 
            this.mobilePhaseC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseC.Blending = false;
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpC_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpC_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpC_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpC_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpC_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mobilePhaseC, "mobilePhaseC");
            this.mobilePhaseC.Name = "mobilePhaseC";
            this.mobilePhaseC.RemainingPercentA = 0;
            this.mobilePhaseC.RemainingPercentB = 0;
            this.mobilePhaseC.RemainingPercentC = 0;
            this.mobilePhaseC.RemainingPercentD = 0;
            // 
            // valveControlA
            // 
            this.valveControlA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlA.Blending = false;
            this.valveControlA.BlendingPercentB = 0D;
            this.valveControlA.BlendingPercentC = 0D;
            this.valveControlA.BlendingPercentD = 0D;
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpA_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpA_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpA_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpA_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpA_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpA_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.valveControlA, "valveControlA");
            this.valveControlA.Name = "valveControlA";
            this.valveControlA.Selected = false;
            this.valveControlA.ValueAvailable = false;
            this.valveControlA.ValvePosition = 1;
            this.valveControlA.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlA.Valve_Click += new System.EventHandler(this.valveA_Click);
            this.valveControlA.Blending_Click += new System.EventHandler(this.blendingA_Click);
            // 
            // valveControlB
            // 
            this.valveControlB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlB.Blending = false;
            this.valveControlB.BlendingPercentB = 0D;
            this.valveControlB.BlendingPercentC = 0D;
            this.valveControlB.BlendingPercentD = 0D;
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpB_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpB_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpB_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpB_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpB_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpB_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpB_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.valveControlB, "valveControlB");
            this.valveControlB.Name = "valveControlB";
            this.valveControlB.Selected = false;
            this.valveControlB.ValueAvailable = false;
            this.valveControlB.ValvePosition = 1;
            this.valveControlB.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlB.Valve_Click += new System.EventHandler(this.valveB_Click);
            this.valveControlB.Blending_Click += new System.EventHandler(this.blendingB_Click);
            // 
            // valveControlC
            // 
            this.valveControlC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlC.Blending = false;
            this.valveControlC.BlendingPercentB = 0D;
            this.valveControlC.BlendingPercentC = 0D;
            this.valveControlC.BlendingPercentD = 0D;
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpC_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpC_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpC_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpC_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpC_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpC_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpC_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.valveControlC, "valveControlC");
            this.valveControlC.Name = "valveControlC";
            this.valveControlC.Selected = false;
            this.valveControlC.ValueAvailable = false;
            this.valveControlC.ValvePosition = 1;
            this.valveControlC.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlC.Valve_Click += new System.EventHandler(this.valveC_Click);
            this.valveControlC.Blending_Click += new System.EventHandler(this.blendingC_Click);
            // 
            // mobilePhaseB
            // 
            this.mobilePhaseB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseB.Blending = false;
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpB_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpB_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpB_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpB_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpB_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mobilePhaseB, "mobilePhaseB");
            this.mobilePhaseB.Name = "mobilePhaseB";
            this.mobilePhaseB.RemainingPercentA = 0;
            this.mobilePhaseB.RemainingPercentB = 0;
            this.mobilePhaseB.RemainingPercentC = 0;
            this.mobilePhaseB.RemainingPercentD = 0;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.Line_H_M;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            // 
            // TgeDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.statusButtonPumpOn);
            this.Controls.Add(this.mobilePhaseB);
            this.Controls.Add(this.valveControlC);
            this.Controls.Add(this.valveControlB);
            this.Controls.Add(this.valveControlA);
            this.Controls.Add(this.mobilePhaseC);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.mobilePhaseA);
            this.Controls.Add(this.ultraLabel7);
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
            this.Name = "TgeDetailTile";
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
        private ConcControl_TGE concControl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private MobilePhaseControl mobilePhaseA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private MobilePhaseControl mobilePhaseC;
        private ValveControl valveControlA;
        private ValveControl valveControlB;
        private ValveControl valveControlC;
        private MobilePhaseControl mobilePhaseB;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
    }
}
