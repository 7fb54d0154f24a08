/*
 * Builds a smaller pump tile bound to the inherited bindingSource, showing flow, live pressure
 * with its unit and the flow-line view, but no pressure limits or pump-on button. Clicks on the
 * flow and flow-line controls go to base-class handlers.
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
    public class L_QgeSimpleTile : TileBase
    {
        private IContainer components = null;
        private UltraPictureBox _ultraPictureBox1;
        private UltraLabel _ultraLabelPressUnit;
        private MonitControl _monitPressure;
        private UltraLabel _ultraLabel2;
        private ParamControl _paramControlFlow;
        private UltraLabel _ultraLabel3;
        private UltraLabel _ultraLabel1;
        private L_FlowLineControl l_FlowLineControl1;

        public L_QgeSimpleTile()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Flow clicks are handled by the base class, the same as in the fuller tile.
        /// </summary>
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

        private void l_FlowLineControl1_Click(object sender, EventArgs e)
        {
            this.ControlFlowLine_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binding setup is wrapped in BeginInit/EndInit, so no value flows to a control before
        /// every binding exists. Flow and pressure use OnPropertyChanged, and the flow line uses
        /// the default mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_QgeSimpleTile));
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this._monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_FlowLineControl1 = new L_FlowLineControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Pump.Properties.Resources.L_P_Pump4_N;
            resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
            this._ultraPictureBox1.Name = "_ultraPictureBox1";
            this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this._ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelPressUnit, "_ultraLabelPressUnit");
            this._ultraLabelPressUnit.Name = "_ultraLabelPressUnit";
            this._monitPressure.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this._monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitPressure, "_monitPressure");
            this._monitPressure.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this._monitPressure.LabelLocation = new System.Drawing.Point(-3, 0);
            this._monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this._monitPressure.Name = "_monitPressure";
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._ultraLabel2.Name = "_ultraLabel2";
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
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._ultraLabel1.Name = "_ultraLabel1";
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
            this.Controls.Add(this._monitPressure);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._paramControlFlow);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._ultraPictureBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "L_QgeSimpleTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
