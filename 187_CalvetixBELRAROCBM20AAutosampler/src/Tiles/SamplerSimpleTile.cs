/*
 * Builds a display-only sampler tile that shows the picture, model name, vial and volume, with
 * each text bound to bindingSource. It has no cooler control and no click handlers, so it never
 * calls _statusUI.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler.Tiles
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.BELRARO.CBM20A.Autosampler.Properties;
    using Calvetix.BELRARO.CBM20A.CommonUI;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SamplerSimpleTile : TileBase
    {
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabelModelName;
        private UltraLabel ultraLabelVial;
        private UltraPictureBox ultraPictureBox1;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitControl1;

        public SamplerSimpleTile()
        {
            this.InitializeComponent();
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
        /// The volume display is named monitControl1 and binds Text to Volume. The vial label and
        /// the volume display share the same foreground colour.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SamplerSimpleTile));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.ultraLabelModelName = new UltraLabel();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabelVial = new UltraLabel();
            this.monitControl1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((ISupportInitialize) this.bindingSource).BeginInit();
            base.SuspendLayout();
            this.ultraPictureBox1.BorderShadowColor = Color.Empty;
            this.ultraPictureBox1.Image = Resources.S_Sampler_N;
            manager.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = ScaleImage.Never;
            this.ultraLabelModelName.DataBindings.Add(new Binding("Text", this.bindingSource, "ModelName", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            manager.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            manager.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            manager.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            appearance.ForeColor = Color.FromArgb(13, 0x67, 0xac);
            this.ultraLabelVial.Appearance = appearance;
            this.ultraLabelVial.DataBindings.Add(new Binding("Text", this.bindingSource, "Vial", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.ultraLabelVial, "ultraLabelVial");
            this.ultraLabelVial.Name = "ultraLabelVial";
            this.monitControl1.BackColor = Color.FromArgb(222, 224, 227);
            this.monitControl1.DataBindings.Add(new Binding("Text", this.bindingSource, "Volume", true, DataSourceUpdateMode.OnPropertyChanged));
            manager.ApplyResources(this.monitControl1, "monitControl1");
            this.monitControl1.ForeColor = Color.FromArgb(13, 0x67, 0xac);
            this.monitControl1.LabelLocation = new Point(-3, -5);
            this.monitControl1.LabelSize = new Size(0x3d, 0x21);
            this.monitControl1.Name = "monitControl1";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.monitControl1);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraLabelVial);
            manager.ApplyResources(this, "$this");
            this.Name = "SamplerSimpleTile";
            ((ISupportInitialize) this.bindingSource).EndInit();
            base.ResumeLayout(false);
        }
    }
}
