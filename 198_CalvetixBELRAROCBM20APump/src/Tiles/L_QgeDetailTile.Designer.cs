namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    partial class L_QgeDetailTile
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_QgeDetailTile));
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
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.concControl = new Calvetix.BELRARO.CBM20A.Pump.L_ConcControl_QGE();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.mobilePhaseBottleA = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleB = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleC = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
            this.mobilePhaseBottleD = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl();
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
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.toolTip.SetToolTip(this.ultraLabel5, resources.GetString("ultraLabel5.ToolTip"));
            // 
            // concControl
            // 
            resources.ApplyResources(this.concControl, "concControl");
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentB", this.bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentC", this.bindingSource, "PercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentD", this.bindingSource, "PercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.concControl.Name = "concControl";
            this.concControl.PercentB = 0D;
            this.concControl.PercentC = 0D;
            this.concControl.PercentD = 0D;
            this.concControl.Selected = false;
            this.toolTip.SetToolTip(this.concControl, resources.GetString("concControl.ToolTip"));
            this.concControl.ValueAvailable = false;
            this.concControl.Click += new System.EventHandler(this.concControl_Click);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.toolTip.SetToolTip(this.ultraLabel6, resources.GetString("ultraLabel6.ToolTip"));
            // 
            // mobilePhaseBottleA
            // 
            resources.ApplyResources(this.mobilePhaseBottleA, "mobilePhaseBottleA");
            this.mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleA.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleA.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.A;
            this.mobilePhaseBottleA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseBottleA.Name = "mobilePhaseBottleA";
            this.mobilePhaseBottleA.RemainingPercent = 0;
            this.toolTip.SetToolTip(this.mobilePhaseBottleA, resources.GetString("mobilePhaseBottleA.ToolTip"));
            // 
            // mobilePhaseBottleB
            // 
            resources.ApplyResources(this.mobilePhaseBottleB, "mobilePhaseBottleB");
            this.mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleB.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleB.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.B;
            this.mobilePhaseBottleB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseBottleB.Name = "mobilePhaseBottleB";
            this.mobilePhaseBottleB.RemainingPercent = 0;
            this.toolTip.SetToolTip(this.mobilePhaseBottleB, resources.GetString("mobilePhaseBottleB.ToolTip"));
            // 
            // mobilePhaseBottleC
            // 
            resources.ApplyResources(this.mobilePhaseBottleC, "mobilePhaseBottleC");
            this.mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleC.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleC.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.C;
            this.mobilePhaseBottleC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseBottleC.Name = "mobilePhaseBottleC";
            this.mobilePhaseBottleC.RemainingPercent = 0;
            this.toolTip.SetToolTip(this.mobilePhaseBottleC, resources.GetString("mobilePhaseBottleC.ToolTip"));
            // 
            // mobilePhaseBottleD
            // 
            resources.ApplyResources(this.mobilePhaseBottleD, "mobilePhaseBottleD");
            this.mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseBottleD.BottleSize = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this.mobilePhaseBottleD.BottleType = Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl.EnumBottleType.D;
            this.mobilePhaseBottleD.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseBottleD.Name = "mobilePhaseBottleD";
            this.mobilePhaseBottleD.RemainingPercent = 0;
            this.toolTip.SetToolTip(this.mobilePhaseBottleD, resources.GetString("mobilePhaseBottleD.ToolTip"));
            // 
            // L_QgeDetailTile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.mobilePhaseBottleD);
            this.Controls.Add(this.mobilePhaseBottleC);
            this.Controls.Add(this.mobilePhaseBottleB);
            this.Controls.Add(this.mobilePhaseBottleA);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.concControl);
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
            this.Name = "L_QgeDetailTile";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Calvetix.BELRARO.CBM20A.Pump.L_ConcControl_QGE concControl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl mobilePhaseBottleA;
        private Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl mobilePhaseBottleB;
        private Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl mobilePhaseBottleC;
        private Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseBottleControl mobilePhaseBottleD;
    }
}
