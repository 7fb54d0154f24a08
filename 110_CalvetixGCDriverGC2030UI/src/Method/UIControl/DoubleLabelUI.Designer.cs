namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class DoubleLabelUI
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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoubleLabelUI));
            _lbKey = new Infragistics.Win.Misc.UltraLabel();
            _lbUnit = new Infragistics.Win.Misc.UltraLabel();
            space = new Infragistics.Win.Misc.UltraLabel();
            _lblValue = new Infragistics.Win.Misc.UltraLabel();
            _warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(_warningProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _lbKey
            // 
            appearance2.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance2;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 11;
            this._lbKey.Text = "lbKey";
            // 
            // _lbUnit
            // 
            appearance7.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = appearance7;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(205, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 14;
            this._lbUnit.Text = "lbUnit";
            // 
            // space
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.space.Appearance = appearance5;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(200, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 13;
            // 
            // _lblValue
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this._lblValue.Appearance = appearance1;
            this._lblValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._lblValue.Location = new System.Drawing.Point(140, 0);
            this._lblValue.Name = "_lblValue";
            this._lblValue.Size = new System.Drawing.Size(60, 22);
            this._lblValue.TabIndex = 12;
            this._lblValue.Text = "9999.99";
            // 
            // _warningProvider
            // 
            this._warningProvider.ContainerControl = this;
            this._warningProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("_warningProvider.Icon")));
            // 
            // DoubleLabelUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._lblValue);
            this.Controls.Add(this._lbKey);
            this.Name = "DoubleLabelUI";
            this.Size = new System.Drawing.Size(282, 22);
            ((System.ComponentModel.ISupportInitialize)(_warningProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel space;
        private Infragistics.Win.Misc.UltraLabel _lblValue;
        private System.Windows.Forms.ErrorProvider _warningProvider;
    }
}
