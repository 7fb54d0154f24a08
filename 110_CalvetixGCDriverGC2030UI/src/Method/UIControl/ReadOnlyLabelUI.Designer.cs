namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class ReadOnlyLabelUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._txValue = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lbKey
            // 
            appearance3.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance3;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 2;
            this._lbKey.Text = "lbKey";
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // _txValue
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._txValue.Appearance = appearance2;
            this._txValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(100, 22);
            this._txValue.TabIndex = 1;
            this._txValue.Text = "ultraLabel1";
            // 
            // ReadOnlyLabelUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "ReadOnlyLabelUI";
            this.Size = new System.Drawing.Size(277, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _txValue;


    }
}
