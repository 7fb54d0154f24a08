/*
 * Builds a panel that shows a sampler picture, the vial and volume values and two cooler buttons,
 * all driven by data bindings on _bindingSource rather than by code. The constructor lays out the
 * controls once. After that, property-change notifications on the bound source update the Vial and
 * Volume text and each cooler button's Enabled, Status and Visible state. Clicks on the two cooler
 * buttons are passed to matching handlers on _statusUI, and are ignored while it is null.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    /// <summary>
    /// Tile that displays the screen to monitor the Auto sampler.
    /// </summary>
    public class L_SamplerNormalTile : TileBase
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Initializes a new instance of the <see cref="L_SamplerNormalTile"/> class. </summary>
        public L_SamplerNormalTile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Invokes the action associated with clicking the cooling control for tray L.
        /// </summary>
        private void coolerControlL_Click(object sender, EventArgs e)
        {
            // Clicks that arrive before a status object is attached are dropped here instead of
            // raising a null reference.
            if (this._statusUI != null)
            {
                _statusUI.coolerControlL_Click();
            }
        }

        /// <summary>
        /// Invokes the action associated with clicking the cooling control for tray R.
        /// </summary>
        private void coolerControlR_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                _statusUI.coolerControlR_Click();
            }
        }

        /// <summary>
        /// Cleans up all the resources being used.
        /// </summary>
        /// <param name="disposing">Whether to release both managed and unmanaged resources or release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on the disposing path, while base disposal
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required processing for designer support - do not change contents using the code editor.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SamplerNormalTile));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
            this._monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._coolerControlL = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this._coolerControlR = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this._ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureBox1
            // 
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Sampler_N;
            resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
            this._ultraPictureBox1.Name = "_ultraPictureBox1";
            this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            // 
            // _ultraLabel1
            // 
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._ultraLabel1.Name = "_ultraLabel1";
            // 
            // _ultraLabel2
            // 
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._ultraLabel2.Name = "_ultraLabel2";
            // 
            // _ultraLabel3
            // 
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            // 
            // _ultraLabelVial
            // 
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._ultraLabelVial.Appearance = appearance5;
            this._ultraLabelVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Vial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelVial, "_ultraLabelVial");
            this._ultraLabelVial.Name = "_ultraLabelVial";
            // 
            // _monitVolume
            // 
            this._monitVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._monitVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Volume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitVolume, "_monitVolume");
            this._monitVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._monitVolume.LabelLocation = new System.Drawing.Point(-7, -5);
            this._monitVolume.LabelSize = new System.Drawing.Size(81, 44);
            this._monitVolume.Name = "_monitVolume";
            // 
            // _coolerControlL
            // 
            this._coolerControlL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._coolerControlL.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._coolerControlL.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ControlTemperature_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControlL.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._bindingSource, "RackL_CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControlL.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._coolerControlL, "_coolerControlL");
            this._coolerControlL.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_N;
            this._coolerControlL.Name = "_coolerControlL";
            this._coolerControlL.Status = false;
            this._coolerControlL.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this._coolerControlL.StatusImage = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_S;
            this._coolerControlL.Click += new System.EventHandler(this.coolerControlL_Click);
            // 
            // _coolerControlR
            // 
            this._coolerControlR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._coolerControlR.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._coolerControlR.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ControlTemperature_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControlR.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._bindingSource, "RackR_CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControlR.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._coolerControlR, "_coolerControlR");
            this._coolerControlR.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_N;
            this._coolerControlR.Name = "_coolerControlR";
            this._coolerControlR.Status = false;
            this._coolerControlR.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this._coolerControlR.StatusImage = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_S;
            this._coolerControlR.Click += new System.EventHandler(this.coolerControlR_Click);
            // 
            // _ultraLabel5
            // 
            this._ultraLabel5.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel5, "_ultraLabel5");
            this._ultraLabel5.Name = "_ultraLabel5";
            // 
            // _ultraLabel4
            // 
            this._ultraLabel4.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
            this._ultraLabel4.Name = "_ultraLabel4";
            // 
            // L_SamplerNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._coolerControlR);
            this.Controls.Add(this._coolerControlL);
            this.Controls.Add(this._ultraLabel4);
            this.Controls.Add(this._ultraLabel5);
            this.Controls.Add(this._monitVolume);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._ultraPictureBox1);
            this.Controls.Add(this._ultraLabelVial);
            resources.ApplyResources(this, "$this");
            this.Name = "L_SamplerNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 内部変数

        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;

        private Infragistics.Win.Misc.UltraLabel _ultraLabel1;

        private Infragistics.Win.Misc.UltraLabel _ultraLabel2;

        private Infragistics.Win.Misc.UltraLabel _ultraLabel3;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelVial;

        private CBM20A.CommonUI.MonitControl _monitVolume;


        #endregion

        /// <summary>
        /// Both cooler buttons share the Enabled and Visible bindings and differ only in which
        /// rack's cooler-on flag drives Status. The two labels below also follow
        /// CoolerTemp_Visible, so the whole cooler group shows and hides together.
        /// </summary>
        private CBM20A.CommonUI.StatusButtonControl _coolerControlL;
        private CBM20A.CommonUI.StatusButtonControl _coolerControlR;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel4;
    }
}
