namespace Calvetix.GCUCDriver
{
    partial class CombinedConfigUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CombinedConfigUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Name = "CombinedConfigUI";
            this.Size = new System.Drawing.Size(368, 308);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
