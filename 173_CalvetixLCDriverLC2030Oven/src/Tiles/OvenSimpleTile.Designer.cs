namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
	public class OvenSimpleTile : TileBase
	{
        private System.ComponentModel.IContainer components;
        
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabel1;
		private global::Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabel2;
		private global::Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramOvenTemp;
		private global::Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitOvenTemp;
        
        #region vs constructor method
        public OvenSimpleTile()
		{
			InitializeComponent();
		}
		#endregion

		
		private void paramOvenTemp_Click(object sender, System.EventArgs e)
		{
			OvenTemp_Click(sender, e);
		}


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenSimpleTile));
			this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._paramOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this._monitOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabel1
			// 
			resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
			this._ultraLabel1.Name = "_ultraLabel1";
			// 
			// _ultraPictureBox1
			// 
			this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.O_Oven_N;
			resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
			this._ultraPictureBox1.Name = "_ultraPictureBox1";
			this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			// 
			// _ultraLabel2
			// 
			resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
			this._ultraLabel2.Name = "_ultraLabel2";
			// 
			// _paramOvenTemp
			// 
            this._paramOvenTemp.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._paramOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._paramOvenTemp, "_paramOvenTemp");
			this._paramOvenTemp.ForeColor = global::System.Drawing.Color.FromArgb(13, 103, 172);
			this._paramOvenTemp.InnerMargin = 1;
			this._paramOvenTemp.LabelLocation = new System.Drawing.Point(8, -3);
            this._paramOvenTemp.LabelSize = new global::System.Drawing.Size(40, 27);
			this._paramOvenTemp.Name = "_paramOvenTemp";
			this._paramOvenTemp.Selected = false;
			this._paramOvenTemp.Click += new System.EventHandler(this.paramOvenTemp_Click);
			// 
			// _monitOvenTemp
			// 
            this._monitOvenTemp.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._monitOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._monitOvenTemp, "_monitOvenTemp");
			this._monitOvenTemp.ForeColor = global::System.Drawing.Color.FromArgb(13, 103, 172);
            this._monitOvenTemp.LabelLocation = new global::System.Drawing.Point(0, -5);
            this._monitOvenTemp.LabelSize = new global::System.Drawing.Size(66, 33);
			this._monitOvenTemp.Name = "_monitOvenTemp";
			// 
			// OvenSimpleTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this.Controls.Add(this._monitOvenTemp);
 			this.Controls.Add(this._paramOvenTemp);
			this.Controls.Add(this._ultraLabel2);
			this.Controls.Add(this._ultraLabel1);
			this.Controls.Add(this._ultraPictureBox1);
			resources.ApplyResources(this, "$this");
            this.Name = "OvenSimpleTile";
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
