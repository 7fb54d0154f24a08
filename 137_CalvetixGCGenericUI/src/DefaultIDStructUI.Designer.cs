namespace Calvetix.GCGenericUI
{
    partial class DefaultIDStructUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._lbKey = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            this._lbKey.Location = new System.Drawing.Point(3, 4);
            this._lbKey.Margin = new System.Windows.Forms.Padding(0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(195, 12);
            this._lbKey.TabIndex = 4;
            this._lbKey.Text = "lbKey";
            // 
            // DefaultIDStructUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._lbKey);
            this.MinimumSize = new System.Drawing.Size(450, 22);
            this.Name = "DefaultIDStructUI";
            this.Size = new System.Drawing.Size(448, 20);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _lbKey;
    }
}
