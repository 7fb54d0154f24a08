/*
 * Builds the multi-rack sampler tile, which shows the same picture, model name, vial and volume
 * bindings as the single-cooler tile. Here one CoolerControl_MP replaces the cooler button and
 * shows three statuses, bound to RackL_CoolerOn, RackM_CoolerOn and RackR_CoolerOn. Its ClickL,
 * ClickM and ClickR events each go to a matching handler that calls the corresponding _statusUI
 * method. All three parts are enabled or disabled together through CanDirectControl.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Tiles
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.BELRARO.CBM20A.Autosampler.Properties;
    using Calvetix.BELRARO.CBM20A.CommonUI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SamplerNormalTile_MP : TileBase
    {
        private IContainer components;
        private CoolerControl_MP coolerControl;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabelModelName;
        private UltraLabel ultraLabelVial;
        private UltraPictureBox ultraPictureBox1;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitVolume;

        public SamplerNormalTile_MP()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Like the M and R handlers, this ignores the click while _statusUI is null, so no rack
        /// cooler command is issued before a status object exists.
        /// </summary>
        private void coolerControl_ClickL(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.coolerControlL_Click();
            }
        }

        private void coolerControl_ClickM(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.coolerControlM_Click();
            }
        }

        private void coolerControl_ClickR(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.coolerControlR_Click();
            }
        }

        /// <summary>
        /// Only the designer container is disposed here, and the child controls are left to
        /// base.Dispose.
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
        /// The cooler control's three Status properties are set to false after their bindings are
        /// added, and all three click events are wired after that.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SamplerNormalTile_MP));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this.ultraLabelModelName = new UltraLabel();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabelVial = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.ultraLabel6 = new UltraLabel();
            this.coolerControl = new CoolerControl_MP();
            ((ISupportInitialize) this.bindingSource).BeginInit();
            base.SuspendLayout();
            this.ultraLabelModelName.DataBindings.Add(new Binding("Text", this.bindingSource, "ModelName", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.ultraPictureBox1.BorderShadowColor = Color.Empty;
            this.ultraPictureBox1.Image = Resources.S_Sampler_N;
            manager.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = ScaleImage.Never;
            manager.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            manager.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            appearance.ForeColor = Color.FromArgb(13, 0x67, 0xac);
            this.ultraLabelVial.Appearance = appearance;
            this.ultraLabelVial.DataBindings.Add(new Binding("Text", this.bindingSource, "Vial", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.ultraLabelVial, "ultraLabelVial");
            this.ultraLabelVial.Name = "ultraLabelVial";
            manager.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.monitVolume.BackColor = Color.FromArgb(222, 224, 227);
            this.monitVolume.DataBindings.Add(new Binding("Text", this.bindingSource, "Volume", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.monitVolume, "monitVolume");
            this.monitVolume.ForeColor = Color.FromArgb(13, 0x67, 0xac);
            this.monitVolume.LabelLocation = new Point(-3, -5);
            this.monitVolume.LabelSize = new Size(0x3d, 0x21);
            this.monitVolume.Name = "monitVolume";
            manager.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            manager.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            manager.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.coolerControl.BackColor = Color.FromArgb(222, 224, 227);
            this.coolerControl.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanDirectControl", true, DataSourceUpdateMode.OnPropertyChanged));
            this.coolerControl.DataBindings.Add(new Binding("StatusL", this.bindingSource, "RackL_CoolerOn", true, DataSourceUpdateMode.OnPropertyChanged));
            this.coolerControl.DataBindings.Add(new Binding("StatusM", this.bindingSource, "RackM_CoolerOn", true, DataSourceUpdateMode.OnPropertyChanged));
            this.coolerControl.DataBindings.Add(new Binding("StatusR", this.bindingSource, "RackR_CoolerOn", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.coolerControl, "coolerControl");
            this.coolerControl.Name = "coolerControl";
            this.coolerControl.StatusL = false;
            this.coolerControl.StatusM = false;
            this.coolerControl.StatusR = false;
            this.coolerControl.ClickL += new EventHandler(this.coolerControl_ClickL);
            this.coolerControl.ClickM += new EventHandler(this.coolerControl_ClickM);
            this.coolerControl.ClickR += new EventHandler(this.coolerControl_ClickR);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.coolerControl);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.monitVolume);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraLabelVial);
            manager.ApplyResources(this, "$this");
            this.Name = "SamplerNormalTile_MP";
            ((ISupportInitialize) this.bindingSource).EndInit();
            base.ResumeLayout(false);
        }
    }
}
