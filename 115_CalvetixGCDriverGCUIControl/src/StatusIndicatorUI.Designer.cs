namespace Calvetix.GCDriver.GCUIControl
{
    partial class StatusIndicatorUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusIndicatorUI));
            this.SuspendLayout();
            // 
            // StatusIndicatorUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(121, 125, 129);
            this.MaximumSize = new System.Drawing.Size(606, 55);
            this.MinimumSize = new System.Drawing.Size(445, 40);
            this.Name = "StatusIndicatorUI";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
