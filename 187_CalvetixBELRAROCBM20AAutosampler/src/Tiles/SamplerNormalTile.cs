/*
 * Builds a sampler status tile whose picture, model name, vial and volume are shown, with the text
 * fields bound to bindingSource, plus a cooler button. The button's enabled state, lit status and
 * visibility come from CanDirectControl, CoolerOn and CoolerTemp_Visible. A click on the button is
 * handed to _statusUI.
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

    public class SamplerNormalTile : TileBase
    {
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabelModelName;
        private UltraLabel ultraLabelVial;
        private UltraPictureBox ultraPictureBox1;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitVolume;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonCoolerOn;

        public SamplerNormalTile()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing while _statusUI is null, so a click before a status object is attached is
        /// dropped.
        /// </summary>
        private void statusButtonCoolerOn_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonCoolerOn_Click();
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, while base.Dispose
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SamplerNormalTile));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.ultraLabelModelName = new UltraLabel();
            this.statusButtonCoolerOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabelVial = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((ISupportInitialize) this.bindingSource).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = Color.Empty;
            this.ultraPictureBox1.Image = Resources.S_Sampler_N;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = ScaleImage.Never;
            this.toolTip.SetToolTip(this.ultraPictureBox1, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new Binding("Text", this.bindingSource, "ModelName", true, DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.toolTip.SetToolTip(this.ultraLabelModelName, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this.statusButtonCoolerOn, "statusButtonCoolerOn");
            this.statusButtonCoolerOn.BackColor = Color.FromArgb(222, 224, 227);
            this.statusButtonCoolerOn.Color = Color.FromArgb(222, 224, 227);
            this.statusButtonCoolerOn.DataBindings.Add(new Binding("Enabled", this.bindingSource, "CanDirectControl", true, DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonCoolerOn.DataBindings.Add(new Binding("Status", this.bindingSource, "CoolerOn", true, DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonCoolerOn.DataBindings.Add(new Binding("Visible", this.bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonCoolerOn.Image = Resources.S_Cooler_N;
            this.statusButtonCoolerOn.Name = "statusButtonCoolerOn";
            this.statusButtonCoolerOn.Status = false;
            this.statusButtonCoolerOn.StatusColor = Color.FromArgb(0x3f, 0xab, 0xff);
            this.statusButtonCoolerOn.StatusImage = Resources.S_Cooler_S;
            this.toolTip.SetToolTip(this.statusButtonCoolerOn, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            this.statusButtonCoolerOn.Click += new EventHandler(this.statusButtonCoolerOn_Click);
            manager.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.toolTip.SetToolTip(this.ultraLabel1, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.toolTip.SetToolTip(this.ultraLabel2, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this.ultraLabelVial, "ultraLabelVial");
            appearance.ForeColor = Color.FromArgb(13, 0x67, 0xac);
            manager.ApplyResources(appearance, "appearance2");
            this.ultraLabelVial.Appearance = appearance;
            this.ultraLabelVial.DataBindings.Add(new Binding("Text", this.bindingSource, "Vial", true, DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelVial.Name = "ultraLabelVial";
            this.toolTip.SetToolTip(this.ultraLabelVial, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.toolTip.SetToolTip(this.ultraLabel3, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this.monitVolume, "monitVolume");
            this.monitVolume.BackColor = Color.FromArgb(222, 224, 227);
            this.monitVolume.DataBindings.Add(new Binding("Text", this.bindingSource, "Volume", true, DataSourceUpdateMode.OnPropertyChanged));
            this.monitVolume.ForeColor = Color.FromArgb(13, 0x67, 0xac);
            this.monitVolume.LabelLocation = new Point(-3, -5);
            this.monitVolume.LabelSize = new Size(0x3d, 0x21);
            this.monitVolume.Name = "monitVolume";
            this.toolTip.SetToolTip(this.monitVolume, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.monitVolume);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.statusButtonCoolerOn);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraLabelVial);
            this.Name = "SamplerNormalTile";
            this.toolTip.SetToolTip(this, Calvetix.BELRARO.CBM20A.Autosampler.Resources.NamedValues.Inject_0);
            ((ISupportInitialize) this.bindingSource).EndInit();
            base.ResumeLayout(false);
        }
    }
}
