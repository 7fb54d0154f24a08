/*
 * Builds a reduced panel with the same sampler picture, static labels and bound Vial and Volume
 * readouts as the normal tile, but with no cooler buttons and no click handling. The constructor
 * lays out the controls once, and later updates arrive only through the Vial and Volume bindings
 * on _bindingSource.
 */
using System.Windows.Forms;

using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    /// <summary>
    /// 簡易表示用Tile 
    /// </summary>
    public class L_SamplerSimpleTile : TileBase
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Initializes a new instance of the <see cref="L_SamplerSimpleTile"/> class. </summary>
        public L_SamplerSimpleTile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cleans up all the resources being used.
        /// </summary>
        /// <param name="disposing">Whether to release both managed and unmanaged resources or release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when called with disposing true, not from a
            // finalizer, while base disposal runs either way.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SamplerSimpleTile));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
            this._monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureBox1
            // 
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.BorderShadowDepth = ((byte)(0));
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
            // L_SamplerSimpleTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._monitVolume);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._ultraPictureBox1);
            this.Controls.Add(this._ultraLabelVial);
            resources.ApplyResources(this, "$this");
            this.Name = "L_SamplerSimpleTile";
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
    }
}
