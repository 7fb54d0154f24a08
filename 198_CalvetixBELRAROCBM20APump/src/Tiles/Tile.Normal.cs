/*
 * Two WinForms tile controls derived from TileBase display pump values through the inherited
 * bindingSource. The full tile binds flow, pressure, minimum and maximum pressure limits, pressure
 * unit, model name and pump-on state. The simple tile binds only flow, pressure, pressure unit and
 * model name. Clicks on parameter controls go to TileBase handlers, and the pump button goes to
 * the base status UI when one is set. Layout and texts come from each class's resources through
 * ApplyResources.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /// <summary>
    /// Full tile with editable flow and pressure limits, a live pressure readout and a pump on/off
    /// button.
    /// </summary>
    public class L_TgeNormalTile : TileBase
    {
        private System.ComponentModel.IContainer components;

        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_TgeNormalTile()
            : base()
        {
            // Builds the child controls and attaches their bindings to bindingSource, so it must
            // run before the tile is shown or its data source is set.
            InitializeComponent();

        }

        /// <summary>
        /// Each click handler passes its arguments unchanged to the matching TileBase handler,
        /// which decides how to edit the value.
        /// </summary>
        private void paramControlFlow_Click(object sender, System.EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

        private void paramPMin_Click(object sender, System.EventArgs e)
        {
            this.PMin_Click(sender, e);
        }

        private void paramPMax_Click(object sender, System.EventArgs e)
        {
            this.PMax_Click(sender, e);
        }



        /// <summary>
        /// The button's Enabled is bound to CanDirectControl and its Status to PumpOn, so it can be
        /// clicked only while direct control is allowed.
        /// </summary>
        private void statusButtonPumpOn_Click(object sender, System.EventArgs e)
        {
            // If the status UI has not been assigned yet, the click is ignored instead of
            // throwing.
            if (this._statusUI != null)
            {
                this._statusUI.statusPumpOn_Click();
            }
        }


		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs in both cases so TileBase can release its own resources.
			base.Dispose( disposing );
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_TgeNormalTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            resources.ApplyResources((object)this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = (object)global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Pump3_N;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.toolTip.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
            // 
            // ultraLabelPressUnit
            // 
            resources.ApplyResources((object)this.ultraLabelPressUnit, "ultraLabelPressUnit");
            resources.ApplyResources((object)appearance1, "appearance1");
            this.ultraLabelPressUnit.Appearance = appearance1;
            this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
            this.toolTip.SetToolTip(this.ultraLabelPressUnit, resources.GetString("ultraLabelPressUnit.ToolTip"));
            // 
            // paramPMax
            // 
            resources.ApplyResources((object)this.paramPMax, "paramPMax");
            this.paramPMax.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.paramPMax.InnerMargin = 1;
            this.paramPMax.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMax.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMax.Name = "paramPMax";
            this.paramPMax.Selected = false;
            this.toolTip.SetToolTip(this.paramPMax, resources.GetString("paramPMax.ToolTip"));
            this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
            // 
            // monitPressure
            // 
            resources.ApplyResources((object)this.monitPressure, "monitPressure");
            this.monitPressure.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.monitPressure.LabelLocation = new System.Drawing.Point(-3, 0);
            this.monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this.monitPressure.Name = "monitPressure";
            this.toolTip.SetToolTip(this.monitPressure, resources.GetString("monitPressure.ToolTip"));
            // 
            // paramPMin
            // 
            resources.ApplyResources((object)this.paramPMin, "paramPMin");
            this.paramPMin.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.paramPMin.InnerMargin = 1;
            this.paramPMin.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMin.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMin.Name = "paramPMin";
            this.paramPMin.Selected = false;
            this.toolTip.SetToolTip(this.paramPMin, resources.GetString("paramPMin.ToolTip"));
            this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources((object)this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.toolTip.SetToolTip(this.ultraLabel5, resources.GetString("ultraLabel5.ToolTip"));
            // 
            // ultraLabel4
            // 
            resources.ApplyResources((object)this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.toolTip.SetToolTip(this.ultraLabel4, resources.GetString("ultraLabel4.ToolTip"));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources((object)this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.toolTip.SetToolTip(this.ultraLabel2, resources.GetString("ultraLabel2.ToolTip"));
            // 
            // ultraLabel3
            // 
            resources.ApplyResources((object)this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.toolTip.SetToolTip(this.ultraLabel3, resources.GetString("ultraLabel3.ToolTip"));
            // 
            // paramControlFlow
            // 
            resources.ApplyResources((object)this.paramControlFlow, "paramControlFlow");
            this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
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
            resources.ApplyResources((object)this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.toolTip.SetToolTip(this.ultraLabel1, resources.GetString("ultraLabel1.ToolTip"));
            // 
            // statusButtonPumpOn
            // 
            resources.ApplyResources((object)this.statusButtonPumpOn, "statusButtonPumpOn");
            this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(222, 224, 227);
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonPumpOn.Image = (System.Drawing.Image)global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_N;
            this.statusButtonPumpOn.Name = "statusButtonPumpOn";
            this.statusButtonPumpOn.Status = false;
            this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(63, 171, 255);
            this.statusButtonPumpOn.StatusImage = (System.Drawing.Image)global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_S;
            this.toolTip.SetToolTip(this.statusButtonPumpOn, resources.GetString("statusButtonPumpOn.ToolTip"));
            this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
            // 
            // ultraLabelModelName
            // 
            resources.ApplyResources((object)this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.toolTip.SetToolTip(this.ultraLabelModelName, resources.GetString("ultraLabelModelName.ToolTip"));
            // 
            // L_TgeNormalTile
            // 
            resources.ApplyResources((object)this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.ultraLabelPressUnit);
            this.Controls.Add(this.paramPMax);
            this.Controls.Add(this.monitPressure);
            this.Controls.Add(this.paramPMin);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.paramControlFlow);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.statusButtonPumpOn);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            this.Name = "L_TgeNormalTile";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

    }

    /// <summary>
    /// Reduced tile with only flow, pressure and model name, and no pressure limits or pump button.
    /// </summary>
    public class L_TgeSimpleTile : TileBase
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_TgeSimpleTile()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to the same TileBase flow handler that the full tile uses.
        /// </summary>
        private void paramControlFlow_Click(object sender, System.EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

 
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_TgeSimpleTile));
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = (object)global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Pump3_N;
            resources.ApplyResources((object)this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // ultraLabelPressUnit
            // 
            this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources((object)this.ultraLabelPressUnit, "ultraLabelPressUnit");
            this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
            // 
            // monitPressure
            // 
            this.monitPressure.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources((object)this.monitPressure, "monitPressure");
            this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.monitPressure.LabelLocation = new System.Drawing.Point(-3, 0);
            this.monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this.monitPressure.Name = "monitPressure";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources((object)this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // paramControlFlow
            // 
            this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources((object)this.paramControlFlow, "paramControlFlow");
            this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
            this.paramControlFlow.InnerMargin = 1;
            this.paramControlFlow.LabelLocation = new System.Drawing.Point(-8, -7);
            this.paramControlFlow.LabelSize = new System.Drawing.Size(123, 44);
            this.paramControlFlow.Name = "paramControlFlow";
            this.paramControlFlow.Selected = false;
            this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources((object)this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources((object)this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources((object)this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // L_TgeSimpleTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.ultraLabelPressUnit);
            this.Controls.Add(this.monitPressure);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.paramControlFlow);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources((object)this, "$this");
            this.Name = "L_TgeSimpleTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
