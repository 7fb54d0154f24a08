namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
	public partial class TileBase
	{
        private System.ComponentModel.IContainer components;
        protected global::System.Windows.Forms.BindingSource _bindingSource;

        #region vs constructor method
        public TileBase()
        {
        	InitializeComponent();
        }
        #endregion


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
            this.components = new global::System.ComponentModel.Container();
            this._bindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(StatusUIData);
            // 
            // TileBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TileBase";
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
