/*
 * Builds a reduced pump tile with the same bindingSource pattern as the standard tile, but with
 * only a picture, model name, editable flow field and a pressure readout with its unit. It has no
 * pressure limit fields, no pump on/off button and no tooltips, and flow clicks go to
 * ControlFlow_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /*******************************************************************************
     *　クラス名　　　：TgeSimpleTile
     *　クラス概要　　：簡易UI・デモモード ポンプ UserControl
     *********************************************************************/
    public class TgeSimpleTile : Calvetix.BELRARO.CBM20A.Pump.Tiles.TileBase
    {

        /// <summary>
        /// InitializeComponent binds to bindingSource without creating it, so it must already exist
        /// when this runs.
        /// </summary>
        public TgeSimpleTile() : base()
        {
            this.InitializeComponent();
        }

        #region event

        //---------------------------------------------------------------------
        // 概要：  流量　コントロール・クリックイベント
        // 戻り値: なし
        //---------------------------------------------------------------------
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            ControlFlow_Click(sender, e);
        }

        #endregion 

        #region リソース

        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs whether or not components is set.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Each binding uses OnPropertyChanged, so an edited flow value reaches the source as soon
        /// as the control's Text changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.BELRARO.CBM20A.Pump.Tiles.TgeSimpleTile));
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Pump3_N;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // ultraLabelModelName
            // 
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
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
            // ultraLabelPressUnit
            // 
            this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
            this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
            // 
            // monitPressure
            // 
            this.monitPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitPressure, "monitPressure");
            this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitPressure.LabelLocation = new System.Drawing.Point(-4, -5);
            this.monitPressure.LabelSize = new System.Drawing.Size(68, 31);
            this.monitPressure.Name = "monitPressure";
            // 
            // TgeSimpleTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.monitPressure);
            this.Controls.Add(this.paramControlFlow);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraLabelPressUnit);
            resources.ApplyResources(this, "$this");
            this.Name = "TgeSimpleTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
        #endregion

    }
}
