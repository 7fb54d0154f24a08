namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class InputTextFormForGrid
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputTextFormForGrid));
            this._btnOK = new Infragistics.Win.Misc.UltraButton();
            this._btnCancel = new Infragistics.Win.Misc.UltraButton();
            this._txtInputText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._txtInputText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _txtInputText
            // 
            this._txtInputText.AcceptsReturn = true;
            resources.ApplyResources(this._txtInputText, "_txtInputText");
            this._txtInputText.Name = "_txtInputText";
            this._txtInputText.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtInputText.ValueChanged += new System.EventHandler(this._txtInputText_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // InputTextFormForGrid
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._txtInputText);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputTextFormForGrid";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this._txtInputText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _btnOK;
        private Infragistics.Win.Misc.UltraButton _btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtInputText;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
