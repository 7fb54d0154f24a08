/*
 * Builds a pump tile whose controls are bound to the inherited bindingSource: flow, live pressure
 * and its unit, minimum and maximum pressure limits, a pump-on status button and a flow-line view.
 * Clicks on the flow, limit and flow-line controls are passed to base-class handlers, while the
 * pump-on click goes to _statusUI.
 */
using Calvetix.LCDriver.CBM20A.CommonUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
namespace Calvetix.LCDriver.LC2030.Pump.Tiles
{
    public class L_QgeNormalTile : TileBase
    {
        private IContainer components = null;
        private UltraPictureBox _ultraPictureBox1;
        private UltraLabel _ultraLabelPressUnit;
        private ParamControl _paramPMax;
        private MonitControl _monitPressure;
        private ParamControl _paramPMin;
        private UltraLabel _ultraLabel5;
        private UltraLabel _ultraLabel4;
        private UltraLabel _ultraLabel2;
        private UltraLabel _ultraLabel3;
        private ParamControl _paramControlFlow;
        private UltraLabel _ultraLabel1;
        private StatusButtonControl _statusButtonPumpOn;
        private L_FlowLineControl l_FlowLineControl1;

        public L_QgeNormalTile()
        {
            this.InitializeComponent();
        }

        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

        private void paramPMin_Click(object sender, EventArgs e)
        {
            this.PMin_Click(sender, e);
        }

        private void paramPMax_Click(object sender, EventArgs e)
        {
            this.PMax_Click(sender, e);
        }

        /// <summary>
        /// When _statusUI is still null the click is dropped silently, so the button does nothing
        /// until it is assigned.
        /// </summary>
        private void statusButtonPumpOn_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.statusPumpOn_Click();
            }
        }

        private void l_FlowLineControl1_Click(object sender, EventArgs e)
        {
            this.ControlFlowLine_Click(sender, e);
        }

        /// <summary>
        /// Child controls held in Controls are released by base.Dispose; only the components
        /// container needs disposing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit around the setup hold back the bindings until all are added. The
        /// button's Enabled follows CanDirectControl and its Status follows PumpOn, while the
        /// flow-line bindings keep the default update mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_QgeNormalTile));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this._paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.l_FlowLineControl1 = new L_FlowLineControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_P_Pump4_N;
            resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
            this._ultraPictureBox1.Name = "_ultraPictureBox1";
            this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            resources.ApplyResources(appearance, "appearance1");
            this._ultraLabelPressUnit.Appearance = appearance;
            this._ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPressUnit, "_ultraLabelPressUnit");
            this._ultraLabelPressUnit.Name = "_ultraLabelPressUnit";
            this._paramPMax.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramPMax, "_paramPMax");
            this._paramPMax.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this._paramPMax.InnerMargin = 1;
            this._paramPMax.LabelLocation = new System.Drawing.Point(-4, 3);
            this._paramPMax.LabelSize = new System.Drawing.Size(54, 24);
            this._paramPMax.Name = "_paramPMax";
            this._paramPMax.Selected = false;
            this._paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
            this._monitPressure.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitPressure, "_monitPressure");
            this._monitPressure.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this._monitPressure.LabelLocation = new System.Drawing.Point(-3, 0);
            this._monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this._monitPressure.Name = "_monitPressure";
            this._paramPMin.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramPMin, "_paramPMin");
            this._paramPMin.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this._paramPMin.InnerMargin = 1;
            this._paramPMin.LabelLocation = new System.Drawing.Point(-4, 3);
            this._paramPMin.LabelSize = new System.Drawing.Size(54, 24);
            this._paramPMin.Name = "_paramPMin";
            this._paramPMin.Selected = false;
            this._paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
            resources.ApplyResources(this._ultraLabel5, "_ultraLabel5");
            this._ultraLabel5.Name = "_ultraLabel5";
            resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
            this._ultraLabel4.Name = "_ultraLabel4";
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._ultraLabel2.Name = "_ultraLabel2";
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            this._paramControlFlow.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramControlFlow, "_paramControlFlow");
            this._paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this._paramControlFlow.InnerMargin = 1;
            this._paramControlFlow.LabelLocation = new System.Drawing.Point(-8, -7);
            this._paramControlFlow.LabelSize = new System.Drawing.Size(123, 44);
            this._paramControlFlow.Name = "_paramControlFlow";
            this._paramControlFlow.Selected = false;
            this._paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._ultraLabel1.Name = "_ultraLabel1";
            this._statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(222, 224, 227);
            this._statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._statusButtonPumpOn, "_statusButtonPumpOn");
            this._statusButtonPumpOn.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_P_Press_N;
            this._statusButtonPumpOn.Name = "_statusButtonPumpOn";
            this._statusButtonPumpOn.Status = false;
            this._statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(63, 171, 255);
            this._statusButtonPumpOn.StatusImage = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_P_Press_S;
            this._statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
            this.l_FlowLineControl1.DataBindings.Add(new System.Windows.Forms.Binding("FlowLine", this.bindingSource, "FlowLine", true));
            this.l_FlowLineControl1.DataBindings.Add(new System.Windows.Forms.Binding("MixerVolume1", this.bindingSource, "MixerVolume1", true));
            this.l_FlowLineControl1.DataBindings.Add(new System.Windows.Forms.Binding("MixerVolume2", this.bindingSource, "MixerVolume2", true));
            this.l_FlowLineControl1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "ShowFlowLineControl", true));
            this.l_FlowLineControl1.FlowLine = StatusUIData.EnumFlowLine.None;
            resources.ApplyResources(this.l_FlowLineControl1, "l_FlowLineControl1");
            this.l_FlowLineControl1.MixerVolume1 = null;
            this.l_FlowLineControl1.MixerVolume2 = null;
            this.l_FlowLineControl1.Name = "l_FlowLineControl1";
            this.l_FlowLineControl1.Click += new System.EventHandler(this.l_FlowLineControl1_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.l_FlowLineControl1);
            this.Controls.Add(this._ultraLabelPressUnit);
            this.Controls.Add(this._paramPMax);
            this.Controls.Add(this._monitPressure);
            this.Controls.Add(this._paramPMin);
            this.Controls.Add(this._ultraLabel5);
            this.Controls.Add(this._ultraLabel4);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._paramControlFlow);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._statusButtonPumpOn);
            this.Controls.Add(this._ultraPictureBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "L_QgeNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
