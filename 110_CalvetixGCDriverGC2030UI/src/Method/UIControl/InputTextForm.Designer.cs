namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class InputTextForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputTextForm));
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
            this._errorProvider.SetError(this._btnOK, resources.GetString("_btnOK.Error"));
            this._errorProvider.SetIconAlignment(this._btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_btnOK.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._btnOK, ((int)(resources.GetObject("_btnOK.IconPadding"))));
            this._btnOK.Name = "_btnOK";
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._errorProvider.SetError(this._btnCancel, resources.GetString("_btnCancel.Error"));
            this._errorProvider.SetIconAlignment(this._btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_btnCancel.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._btnCancel, ((int)(resources.GetObject("_btnCancel.IconPadding"))));
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _txtInputText
            // 
            this._txtInputText.AcceptsReturn = true;
            resources.ApplyResources(this._txtInputText, "_txtInputText");
            this._errorProvider.SetError(this._txtInputText, resources.GetString("_txtInputText.Error"));
            this._errorProvider.SetIconAlignment(this._txtInputText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtInputText.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._txtInputText, ((int)(resources.GetObject("_txtInputText.IconPadding"))));
            this._txtInputText.Name = "_txtInputText";
            this._txtInputText.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            resources.ApplyResources(this._errorProvider, "_errorProvider");
            // 
            // InputTextForm
            // 
            this.AcceptButton = this._btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._txtInputText);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputTextForm";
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
