using System;

namespace Calvetix.LCDriver.LC2030.Pump.Tiles
{
    public class L_QgeDetailTile : TileBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public L_QgeDetailTile()
        {
            InitializeComponent();
        }
        
        #region ConcControl押下

        private void concControl_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.concControl_Click();
            }
        }

        #endregion

        #region ControlFlow押下

        /// <summary>
        /// ControlFlow押下
        /// </summary>
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

        #endregion

        #region ParamLowerLimitControl押下
        /// <summary>
        /// ParamLowerLimitControl押下
        /// </summary>
        private void paramPMin_Click(object sender, EventArgs e)
        {
            this.PMin_Click(sender, e);
        }
        #endregion

        #region ParamUpperLimitControl押下
        /// <summary>
        /// ParamUpperLimitControl押下
        /// </summary>
        private void paramPMax_Click(object sender, EventArgs e)
        {
            this.PMax_Click(sender, e);
        }
        #endregion

        private void statusButtonPumpOn_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.statusPumpOn_Click();
            }
        }

        /// <summary>
        /// ParamControlMode押下
        /// </summary>
        private void _paramControlMode_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.statusPumpMode_Click();
            }
        }

        /// <summary>
        /// L_QgeConcAndMobilePhaseControl Conc押下
        /// </summary>
        private void l_QgeConcAndMobilePhaseControl1_ParamConc_Clicked(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.concControl_Click();
            }
        }

        /// <summary>
        /// L_QgeConcAndMobilePhaseControl Grad押下
        /// </summary>
        private void l_QgeConcAndMobilePhaseControl1_ParamMobilePhaseGrad_Clicked(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.GradValveControl_Click();
            }
        }

        /// <summary>
        /// L_QgeConcAndMobilePhaseControl 等濃度押下
        /// </summary>
        private void l_QgeConcAndMobilePhaseControl1_ParamMobilePhaseIso_Clicked(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.IsoValveControl_Click();
            }
        }

        /// <summary>
        /// L_FlowLineControl Click
        /// </summary>
        private void _l_FlowLineControl_Click(object sender, EventArgs e)
        {
            this.ControlFlowLine_Click(sender, e);
        }

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_QgeDetailTile));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this._mobilePhaseBottleA = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleB = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleC = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleD = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleA2 = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleB2 = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleC2 = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._mobilePhaseBottleD2 = new Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl();
            this._paramControlMode = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelA1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelA2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelB2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.l_QgeConcAndMobilePhaseControl1 = new Calvetix.LCDriver.LC2030.Pump.L_QgeConcAndMobilePhaseControl();
            this._l_FlowLineControl = new Calvetix.LCDriver.LC2030.Pump.L_FlowLineControl();
            this._ultraLabelLine = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureBox1
            // 
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_Line_H_M;
            resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
            this._ultraPictureBox1.Name = "_ultraPictureBox1";
            // 
            // _paramPMax
            // 
            this._paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramPMax, "_paramPMax");
            this._paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramPMax.InnerMargin = 1;
            this._paramPMax.LabelLocation = new System.Drawing.Point(-4, 3);
            this._paramPMax.LabelSize = new System.Drawing.Size(54, 24);
            this._paramPMax.Name = "_paramPMax";
            this._paramPMax.Selected = false;
            this._paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
            // 
            // _paramPMin
            // 
            this._paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramPMin, "_paramPMin");
            this._paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramPMin.InnerMargin = 1;
            this._paramPMin.LabelLocation = new System.Drawing.Point(-4, 3);
            this._paramPMin.LabelSize = new System.Drawing.Size(54, 24);
            this._paramPMin.Name = "_paramPMin";
            this._paramPMin.Selected = false;
            this._paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
            // 
            // _ultraLabel4
            // 
            resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
            this._ultraLabel4.Name = "_ultraLabel4";
            // 
            // _ultraLabel3
            // 
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            // 
            // _ultraLabelPressUnit
            // 
            this._ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPressUnit, "_ultraLabelPressUnit");
            this._ultraLabelPressUnit.Name = "_ultraLabelPressUnit";
            // 
            // _ultraLabel2
            // 
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._ultraLabel2.Name = "_ultraLabel2";
            // 
            // _monitPressure
            // 
            this._monitPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitPressure, "_monitPressure");
            this._monitPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._monitPressure.LabelLocation = new System.Drawing.Point(-3, -2);
            this._monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this._monitPressure.Name = "_monitPressure";
            // 
            // _paramControlFlow
            // 
            this._paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramControlFlow, "_paramControlFlow");
            this._paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramControlFlow.InnerMargin = 1;
            this._paramControlFlow.LabelLocation = new System.Drawing.Point(-8, -7);
            this._paramControlFlow.LabelSize = new System.Drawing.Size(123, 44);
            this._paramControlFlow.Name = "_paramControlFlow";
            this._paramControlFlow.Selected = false;
            this._paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
            // 
            // _ultraLabel1
            // 
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._ultraLabel1.Name = "_ultraLabel1";
            // 
            // _statusButtonPumpOn
            // 
            this._statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._statusButtonPumpOn, "_statusButtonPumpOn");
            this._statusButtonPumpOn.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_P_Press_N;
            this._statusButtonPumpOn.Name = "_statusButtonPumpOn";
            this._statusButtonPumpOn.Status = false;
            this._statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this._statusButtonPumpOn.StatusImage = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_P_Press_S;
            this._statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
            // 
            // _mobilePhaseBottleA
            // 
            resources.ApplyResources(this._mobilePhaseBottleA, "_mobilePhaseBottleA");
            this._mobilePhaseBottleA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleA.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleA.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.A;
            this._mobilePhaseBottleA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortA1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortA1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleA.Name = "_mobilePhaseBottleA";
            this._mobilePhaseBottleA.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleB
            // 
            resources.ApplyResources(this._mobilePhaseBottleB, "_mobilePhaseBottleB");
            this._mobilePhaseBottleB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleB.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleB.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.B;
            this._mobilePhaseBottleB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortB1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortB1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleB.Name = "_mobilePhaseBottleB";
            this._mobilePhaseBottleB.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleC
            // 
            resources.ApplyResources(this._mobilePhaseBottleC, "_mobilePhaseBottleC");
            this._mobilePhaseBottleC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleC.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleC.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.C;
            this._mobilePhaseBottleC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortC1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortC1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleC.Name = "_mobilePhaseBottleC";
            this._mobilePhaseBottleC.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleD
            // 
            resources.ApplyResources(this._mobilePhaseBottleD, "_mobilePhaseBottleD");
            this._mobilePhaseBottleD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleD.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleD.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.D;
            this._mobilePhaseBottleD.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortD1_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleD.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortD1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleD.Name = "_mobilePhaseBottleD";
            this._mobilePhaseBottleD.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleA2
            // 
            resources.ApplyResources(this._mobilePhaseBottleA2, "_mobilePhaseBottleA2");
            this._mobilePhaseBottleA2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleA2.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleA2.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.A;
            this._mobilePhaseBottleA2.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortA2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleA2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortA2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleA2.Name = "_mobilePhaseBottleA2";
            this._mobilePhaseBottleA2.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleB2
            // 
            resources.ApplyResources(this._mobilePhaseBottleB2, "_mobilePhaseBottleB2");
            this._mobilePhaseBottleB2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleB2.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleB2.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.B;
            this._mobilePhaseBottleB2.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortB2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleB2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortB2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleB2.Name = "_mobilePhaseBottleB2";
            this._mobilePhaseBottleB2.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleC2
            // 
            resources.ApplyResources(this._mobilePhaseBottleC2, "_mobilePhaseBottleC2");
            this._mobilePhaseBottleC2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleC2.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleC2.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.C;
            this._mobilePhaseBottleC2.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortC2_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleC2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortC2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleC2.Name = "_mobilePhaseBottleC2";
            this._mobilePhaseBottleC2.RemainingPercent = ((byte)(0));
            // 
            // _mobilePhaseBottleD2
            // 
            resources.ApplyResources(this._mobilePhaseBottleD2, "_mobilePhaseBottleD2");
            this._mobilePhaseBottleD2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._mobilePhaseBottleD2.BottleSize = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleSize.Normal;
            this._mobilePhaseBottleD2.BottleType = Calvetix.LCDriver.LC2030.Pump.Tiles.L_MobilePhaseBottleControl.EnumBottleType.D;
            this._mobilePhaseBottleD2.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercent", this.bindingSource, "PortD2_RemainingPercent", true));
            this._mobilePhaseBottleD2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortD2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mobilePhaseBottleD2.Name = "_mobilePhaseBottleD2";
            this._mobilePhaseBottleD2.RemainingPercent = ((byte)(0));
            // 
            // _paramControlMode
            // 
            this._paramControlMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._paramControlMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PumpModeText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramControlMode, "_paramControlMode");
            this._paramControlMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramControlMode.InnerMargin = 1;
            this._paramControlMode.LabelLocation = new System.Drawing.Point(-10, -7);
            this._paramControlMode.LabelSize = new System.Drawing.Size(101, 33);
            this._paramControlMode.Name = "_paramControlMode";
            this._paramControlMode.Selected = false;
            this._paramControlMode.Click += new System.EventHandler(this._paramControlMode_Click);
            // 
            // _ultraLabelMode
            // 
            resources.ApplyResources(this._ultraLabelMode, "_ultraLabelMode");
            this._ultraLabelMode.Name = "_ultraLabelMode";
            // 
            // _ultraLabelModelName
            // 
            this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
            this._ultraLabelModelName.Name = "_ultraLabelModelName";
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
            // _ultraLabelA2
            // 
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelA2.Appearance = appearance10;
            this._ultraLabelA2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortA2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelA2, "_ultraLabelA2");
            this._ultraLabelA2.Name = "_ultraLabelA2";
            // 
            // _ultraLabelB2
            // 
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(207)))), ((int)(((byte)(44)))));
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelB2.Appearance = appearance11;
            this._ultraLabelB2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortB2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelB2, "_ultraLabelB2");
            this._ultraLabelB2.Name = "_ultraLabelB2";
            // 
            // ultraLabel2
            // 
            appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(207)))), ((int)(((byte)(44)))));
            resources.ApplyResources(appearance12, "appearance12");
            this.ultraLabel2.Appearance = appearance12;
            this.ultraLabel2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(151)))), ((int)(((byte)(214)))));
            resources.ApplyResources(appearance13, "appearance13");
            this.ultraLabel3.Appearance = appearance13;
            this.ultraLabel3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortC2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel4
            // 
            appearance14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(151)))), ((int)(((byte)(214)))));
            resources.ApplyResources(appearance14, "appearance14");
            this.ultraLabel4.Appearance = appearance14;
            this.ultraLabel4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel5
            // 
            appearance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(126)))), ((int)(((byte)(132)))));
            resources.ApplyResources(appearance15, "appearance15");
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "IsAvailablePortD2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel6
            // 
            appearance16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(126)))), ((int)(((byte)(132)))));
            resources.ApplyResources(appearance16, "appearance16");
            this.ultraLabel6.Appearance = appearance16;
            this.ultraLabel6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BottleNameD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // l_QgeConcAndMobilePhaseControl1
            // 
            resources.ApplyResources(this.l_QgeConcAndMobilePhaseControl1, "l_QgeConcAndMobilePhaseControl1");
            this.l_QgeConcAndMobilePhaseControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("IsGradient", this.bindingSource, "IsGradient", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("IsocraticPosition", this.bindingSource, "PortValve", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PercentB", this.bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PercentC", this.bindingSource, "PercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("PercentD", this.bindingSource, "PercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("portAPositoion", this.bindingSource, "SolventAPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("portBPositoion", this.bindingSource, "SolventBPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("portCPositoion", this.bindingSource, "SolventCPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.DataBindings.Add(new System.Windows.Forms.Binding("portDPositoion", this.bindingSource, "SolventDPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.l_QgeConcAndMobilePhaseControl1.IsGradient = true;
            this.l_QgeConcAndMobilePhaseControl1.IsocraticPosition = "A-2";
            this.l_QgeConcAndMobilePhaseControl1.Name = "l_QgeConcAndMobilePhaseControl1";
            this.l_QgeConcAndMobilePhaseControl1.PercentB = 0D;
            this.l_QgeConcAndMobilePhaseControl1.PercentC = 0D;
            this.l_QgeConcAndMobilePhaseControl1.PercentD = 0D;
            this.l_QgeConcAndMobilePhaseControl1.PortAPositoion = "A-2";
            this.l_QgeConcAndMobilePhaseControl1.PortBPositoion = "B-2";
            this.l_QgeConcAndMobilePhaseControl1.PortCPositoion = "C-2";
            this.l_QgeConcAndMobilePhaseControl1.PortDPositoion = "A-2";
            this.l_QgeConcAndMobilePhaseControl1.ParamConc_Clicked += new System.EventHandler<System.EventArgs>(this.l_QgeConcAndMobilePhaseControl1_ParamConc_Clicked);
            this.l_QgeConcAndMobilePhaseControl1.ParamMobilePhaseGrad_Clicked += new System.EventHandler<System.EventArgs>(this.l_QgeConcAndMobilePhaseControl1_ParamMobilePhaseGrad_Clicked);
            this.l_QgeConcAndMobilePhaseControl1.ParamMobilePhaseIso_Clicked += new System.EventHandler<System.EventArgs>(this.l_QgeConcAndMobilePhaseControl1_ParamMobilePhaseIso_Clicked);
            // 
            // _l_FlowLineControl
            // 
            this._l_FlowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("FlowLine", this.bindingSource, "FlowLine", true));
            this._l_FlowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("MixerVolume1", this.bindingSource, "MixerVolume1", true));
            this._l_FlowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("MixerVolume2", this.bindingSource, "MixerVolume2", true));
            this._l_FlowLineControl.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ShowFlowLineControl", true));
            this._l_FlowLineControl.FlowLine = StatusUIData.EnumFlowLine.None;
            resources.ApplyResources(this._l_FlowLineControl, "_l_FlowLineControl");
            this._l_FlowLineControl.MixerVolume1 = null;
            this._l_FlowLineControl.MixerVolume2 = null;
            this._l_FlowLineControl.Name = "_l_FlowLineControl";
            this._l_FlowLineControl.Click += new System.EventHandler(this._l_FlowLineControl_Click);
            // 
            // _ultraLabelLine
            // 
            this._ultraLabelLine.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ShowFlowLineControl", true));
            resources.ApplyResources(this._ultraLabelLine, "_ultraLabelLine");
            this._ultraLabelLine.Name = "_ultraLabelLine";
            // 
            // L_QgeDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._l_FlowLineControl);
            this.Controls.Add(this._ultraLabelLine);
            this.Controls.Add(this._paramControlMode);
            this.Controls.Add(this.l_QgeConcAndMobilePhaseControl1);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this._ultraLabelB2);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this._ultraLabelA2);
            this.Controls.Add(this._ultraLabelA1);
            this.Controls.Add(this._ultraLabelModelName);
            this.Controls.Add(this._ultraLabelMode);
            this.Controls.Add(this._mobilePhaseBottleD2);
            this.Controls.Add(this._mobilePhaseBottleC2);
            this.Controls.Add(this._mobilePhaseBottleB2);
            this.Controls.Add(this._mobilePhaseBottleA2);
            this.Controls.Add(this._mobilePhaseBottleD);
            this.Controls.Add(this._mobilePhaseBottleC);
            this.Controls.Add(this._mobilePhaseBottleB);
            this.Controls.Add(this._mobilePhaseBottleA);
            this.Controls.Add(this._ultraPictureBox1);
            this.Controls.Add(this._paramPMax);
            this.Controls.Add(this._paramPMin);
            this.Controls.Add(this._ultraLabel4);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabelPressUnit);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._monitPressure);
            this.Controls.Add(this._paramControlFlow);
            this.Controls.Add(this._statusButtonPumpOn);
            this.Controls.Add(this._ultraLabel1);
            resources.ApplyResources(this, "$this");
            this.Name = "L_QgeDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
        private CBM20A.CommonUI.ParamControl _paramPMax;
        private CBM20A.CommonUI.ParamControl _paramPMin;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPressUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2;
        private CBM20A.CommonUI.MonitControl _monitPressure;
        private CBM20A.CommonUI.ParamControl _paramControlFlow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel1;
        private CBM20A.CommonUI.StatusButtonControl _statusButtonPumpOn;
        private L_MobilePhaseBottleControl _mobilePhaseBottleA;
        private L_MobilePhaseBottleControl _mobilePhaseBottleB;
        private L_MobilePhaseBottleControl _mobilePhaseBottleC;
        private L_MobilePhaseBottleControl _mobilePhaseBottleD;
        private L_MobilePhaseBottleControl _mobilePhaseBottleA2;
        private L_MobilePhaseBottleControl _mobilePhaseBottleB2;
        private L_MobilePhaseBottleControl _mobilePhaseBottleC2;
        private L_MobilePhaseBottleControl _mobilePhaseBottleD2;
        private CBM20A.CommonUI.ParamControl _paramControlMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelA1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelA2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelB2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private L_QgeConcAndMobilePhaseControl l_QgeConcAndMobilePhaseControl1;
        private L_FlowLineControl _l_FlowLineControl;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelLine;
    }
}
