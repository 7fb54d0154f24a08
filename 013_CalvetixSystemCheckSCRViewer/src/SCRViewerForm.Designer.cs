namespace Calvetix.SystemCheck.SCRViewer
{
    partial class SCRViewerForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ページ設定のレジストリキー
        /// </summary>
        private static readonly string REGKEY_PAGESETUP = @"Software\Microsoft\Internet Explorer\PageSetup";
        private static readonly string REGKEY_HEADER = "header";
        private static readonly string REGKEY_FOOTER = "footer";
        private static readonly string REGKEY_MARGIN_TOP = "margin_top";
        private static readonly string REGKEY_MARGIN_BOTTOM = "margin_bottom";
        private static readonly string REGKEY_MARGIN_LEFT = "margin_left";
        private static readonly string REGKEY_MARGIN_RIGHT = "margin_right";
        private static readonly string REGKEY_PRINTBACKGROUND = "Print_Background";
        private static readonly string REGKEY_SHRINK_TO_FIT = "Shrink_To_Fit";

        private static readonly string REPORTHTML_HEADER = "&bPage &p / &P";           //上部見出しに設定する値
        private static readonly string REPORTHTML_FOOTER = "";                          //下部見出しに設定する値
        private static readonly string REPORTHTML_MARGINTOP = "0.59055";                //上余白余白に設定する値（ini。通常15mm）
        private static readonly string REPORTHTML_MARGINBOTTOM = "0.59055";             //下部の余白に設定する値（ini。通常15mm）
        private static readonly string REPORTHTML_MARGINLEFT = "0.59055";               //左部の余白に設定する値（ini。通常15mm）
        private static readonly string REPORTHTML_MARGINRIGHT = "0.59055";              //右部の余白に設定する値（ini。通常15mm）
        private static readonly string REPORTHTML_PRINTBACKGROUNG = "no";             //背景色を印刷するかどうかに設定する値
        private static readonly string REPORTHTML_SHRINK_TO_FIT = "yes";              //ページに合わせて印刷するかどうかに設定する値

        private static readonly string FILEOPEN_DEFAULTFILENAME = "*.lscx";
        private static readonly string FILEOPEN_DEFAULTFOLDER = "";
        private static readonly string FILEOPEN_FILEKIND = "|*.lscx";

        private static readonly string MODE_DEVELOPMENT = "Development";
        private static readonly string MODE_USER = "User";

        private static readonly string DEFAULT_ITEM = "Default(En)";

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCRViewerForm));
            this.BrowserResult = new System.Windows.Forms.WebBrowser();
            this._comboBoxCulture = new System.Windows.Forms.ComboBox();
            this.ButtonLoad = new System.Windows.Forms.Button();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.ButtonPreview = new System.Windows.Forms.Button();
            this._buttonExport = new System.Windows.Forms.Button();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BrowserResult
            // 
            resources.ApplyResources(this.BrowserResult, "BrowserResult");
            this.BrowserResult.AllowWebBrowserDrop = false;
            this.BrowserResult.Name = "BrowserResult";
            this.BrowserResult.TabStop = false;
            this.BrowserResult.WebBrowserShortcutsEnabled = false;
            this.BrowserResult.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.BrowserResult_DocumentCompleted);
            // 
            // _comboBoxCulture
            // 
            resources.ApplyResources(this._comboBoxCulture, "_comboBoxCulture");
            this._comboBoxCulture.FormattingEnabled = true;
            this._comboBoxCulture.Name = "_comboBoxCulture";
            this._comboBoxCulture.SelectedIndexChanged += new System.EventHandler(this._comboBoxCulture_SelectedIndexChanged);
            // 
            // ButtonLoad
            // 
            resources.ApplyResources(this.ButtonLoad, "ButtonLoad");
            this.ButtonLoad.Name = "ButtonLoad";
            this.ButtonLoad.UseVisualStyleBackColor = true;
            this.ButtonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
            // 
            // ButtonPrint
            // 
            resources.ApplyResources(this.ButtonPrint, "ButtonPrint");
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.UseVisualStyleBackColor = true;
            this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // ButtonPreview
            // 
            resources.ApplyResources(this.ButtonPreview, "ButtonPreview");
            this.ButtonPreview.Name = "ButtonPreview";
            this.ButtonPreview.UseVisualStyleBackColor = true;
            this.ButtonPreview.Click += new System.EventHandler(this.ButtonPreview_Click);
            // 
            // _buttonExport
            // 
            resources.ApplyResources(this._buttonExport, "_buttonExport");
            this._buttonExport.Name = "_buttonExport";
            this._buttonExport.UseVisualStyleBackColor = true;
            this._buttonExport.Click += new System.EventHandler(this._buttonExport_Click);
            // 
            // ButtonClose
            // 
            resources.ApplyResources(this.ButtonClose, "ButtonClose");
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonHelp
            // 
            resources.ApplyResources(this.ButtonHelp, "ButtonHelp");
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
            // 
            // SCRViewerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this._buttonExport);
            this.Controls.Add(this.ButtonPreview);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.ButtonLoad);
            this.Controls.Add(this._comboBoxCulture);
            this.Controls.Add(this.BrowserResult);
            this.MaximizeBox = false;
            this.Name = "SCRViewerForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SCRViewerForm_FormClosed);
            this.Load += new System.EventHandler(this.SCRViewerForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser BrowserResult;
        private System.Windows.Forms.ComboBox _comboBoxCulture;
        private System.Windows.Forms.Button ButtonLoad;
        private System.Windows.Forms.Button ButtonPrint;
        private System.Windows.Forms.Button ButtonPreview;
        private System.Windows.Forms.Button _buttonExport;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonHelp;

        private object _registryValueHeader;
        private object _registryValueFooter;
        private object _registryValueMarginTop;
        private object _registryValueMarginBottom;
        private object _registryValueMarginLeft;
        private object _registryValueMarginRight;
        private object _registryValuePrintBackground;
        private object _registryValueShrinkToFit;

        private string _mode;
        private string _filePath;
        private bool _autoPrint;

        private bool _isNoPageSetupKey;
    }
}
