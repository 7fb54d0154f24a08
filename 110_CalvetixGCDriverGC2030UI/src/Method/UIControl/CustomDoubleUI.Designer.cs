namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class CustomDoubleUI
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomDoubleUI));
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._txValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._lbKey = new Infragistics.Win.Misc.UltraLabel();
            this._lbUnit = new Infragistics.Win.Misc.UltraLabel();
            this.space = new Infragistics.Win.Misc.UltraLabel();
            this._warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warningProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this._errorProvider.ContainerControl = this;
            // 
            // _txValue
            // 
            appearance4.TextHAlignAsString = "Right";
            this._txValue.Appearance = appearance4;
            this._txValue.Dock = System.Windows.Forms.DockStyle.Left;
            this._txValue.Location = new System.Drawing.Point(140, 0);
            this._txValue.Name = "_txValue";
            this._txValue.Size = new System.Drawing.Size(100, 21);
            this._txValue.TabIndex = 10;
            this._txValue.AfterEnterEditMode += new System.EventHandler(this._txValue_AfterEnterEditMode);
            this._txValue.AfterExitEditMode += new System.EventHandler(this._txValue_AfterExitEditMode);
            // 
            // _lbKey
            // 
            appearance3.TextVAlignAsString = "Middle";
            this._lbKey.Appearance = appearance3;
            this._lbKey.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbKey.Location = new System.Drawing.Point(0, 0);
            this._lbKey.Name = "_lbKey";
            this._lbKey.Size = new System.Drawing.Size(140, 22);
            this._lbKey.TabIndex = 11;
            this._lbKey.Text = "lbKey";
            // 
            // _lbUnit
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._lbUnit.Appearance = appearance1;
            this._lbUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbUnit.Location = new System.Drawing.Point(245, 0);
            this._lbUnit.Name = "_lbUnit";
            this._lbUnit.Size = new System.Drawing.Size(72, 22);
            this._lbUnit.TabIndex = 12;
            this._lbUnit.Text = "lbUnit";
            // 
            // space
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.space.Appearance = appearance2;
            this.space.Dock = System.Windows.Forms.DockStyle.Left;
            this.space.Location = new System.Drawing.Point(240, 0);
            this.space.Name = "space";
            this.space.Size = new System.Drawing.Size(5, 22);
            this.space.TabIndex = 13;
            // 
            // _warningProvider
            // 
            this._warningProvider.ContainerControl = this;
            this._warningProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("_warningProvider.Icon")));
            // 
            // CustomDoubleUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._lbUnit);
            this.Controls.Add(this.space);
            this.Controls.Add(this._txValue);
            this.Controls.Add(this._lbKey);
            this.Name = "CustomDoubleUI";
            this.Size = new System.Drawing.Size(300, 22);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warningProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txValue;
        private Infragistics.Win.Misc.UltraLabel _lbKey;
        private Infragistics.Win.Misc.UltraLabel _lbUnit;
        private Infragistics.Win.Misc.UltraLabel space;
        private System.Windows.Forms.ErrorProvider _warningProvider;
    }
}
