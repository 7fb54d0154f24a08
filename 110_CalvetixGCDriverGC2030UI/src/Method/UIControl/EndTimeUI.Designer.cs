namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class EndTimeUI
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._lblValue = new Infragistics.Win.Misc.UltraLabel();
            this._lblUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lbKey
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance2;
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
            // _lblValue
            // 
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this._lblValue.Appearance = appearance3;
            this._lblValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._lblValue.Location = new System.Drawing.Point(140, 0);
            this._lblValue.Name = "_lblValue";
            this._lblValue.Size = new System.Drawing.Size(80, 22);
            this._lblValue.TabIndex = 3;
            this._lblValue.Text = "0.00";
            // 
            // _lblUnit
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lblUnit.Appearance = appearance1;
            this._lblUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lblUnit.Location = new System.Drawing.Point(220, 0);
            this._lblUnit.Name = "_lblUnit";
            this._lblUnit.Size = new System.Drawing.Size(54, 22);
            this._lblUnit.TabIndex = 4;
            this._lblUnit.Text = "min";
            // 
            // EndTimeUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._lblUnit);
            this.Controls.Add(this._lblValue);
            this.Controls.Add(this._lbKey);
            this.Name = "EndTimeUI";
            this.Size = new System.Drawing.Size(277, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _lblUnit;
        private Infragistics.Win.Misc.UltraLabel _lblValue;


    }
}
