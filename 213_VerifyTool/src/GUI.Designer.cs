namespace VerifyTool
{
    partial class GUI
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI));
            this._btVerify = new System.Windows.Forms.Button();
            this._btExport = new System.Windows.Forms.Button();
            this._textReport = new System.Windows.Forms.TextBox();
            this._btClose = new System.Windows.Forms.Button();
            this._lbStatus = new System.Windows.Forms.Label();
            this._txStatus = new System.Windows.Forms.TextBox();
            this._pnlProductInfo = new System.Windows.Forms.Panel();
            this._pnlStatus = new System.Windows.Forms.Panel();
            this._errorStatus = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this._pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // _btVerify
            // 
            resources.ApplyResources(this._btVerify, "_btVerify");
            this._btVerify.Name = "_btVerify";
            this._btVerify.UseVisualStyleBackColor = true;
            this._btVerify.Click += new System.EventHandler(this._btVerify_Click);
            // 
            // _btExport
            // 
            resources.ApplyResources(this._btExport, "_btExport");
            this._btExport.Name = "_btExport";
            this._btExport.UseVisualStyleBackColor = true;
            this._btExport.Click += new System.EventHandler(this._btExport_Click);
            // 
            // _textReport
            // 
            resources.ApplyResources(this._textReport, "_textReport");
            this._textReport.Name = "_textReport";
            this._textReport.ReadOnly = true;
            this._textReport.TabStop = false;
            // 
            // _btClose
            // 
            resources.ApplyResources(this._btClose, "_btClose");
            this._btClose.Name = "_btClose";
            this._btClose.UseVisualStyleBackColor = true;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // _lbStatus
            // 
            resources.ApplyResources(this._lbStatus, "_lbStatus");
            this._lbStatus.Name = "_lbStatus";
            // 
            // _txStatus
            // 
            resources.ApplyResources(this._txStatus, "_txStatus");
            this._txStatus.Name = "_txStatus";
            this._txStatus.ReadOnly = true;
            this._txStatus.TabStop = false;
            // 
            // _pnlProductInfo
            // 
            resources.ApplyResources(this._pnlProductInfo, "_pnlProductInfo");
            this._pnlProductInfo.Name = "_pnlProductInfo";
            // 
            // _pnlStatus
            // 
            resources.ApplyResources(this._pnlStatus, "_pnlStatus");
            this._pnlStatus.Controls.Add(this._lbStatus);
            this._pnlStatus.Controls.Add(this._txStatus);
            this._pnlStatus.Controls.Add(this._btVerify);
            this._pnlStatus.Controls.Add(this._textReport);
            this._pnlStatus.Controls.Add(this._btExport);
            this._pnlStatus.Controls.Add(this._btClose);
            this._pnlStatus.Name = "_pnlStatus";
            // 
            // _errorStatus
            // 
            this._errorStatus.ContainerControl = this;
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // GUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlStatus);
            this.Controls.Add(this._pnlProductInfo);
            this.Name = "GUI";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this._pnlStatus.ResumeLayout(false);
            this._pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button _btVerify;
        private System.Windows.Forms.Button _btExport;
        private System.Windows.Forms.TextBox _textReport;
        private System.Windows.Forms.Button _btClose;
        private System.Windows.Forms.Label _lbStatus;
        private System.Windows.Forms.TextBox _txStatus;
        private System.Windows.Forms.Panel _pnlProductInfo;
        private System.Windows.Forms.Panel _pnlStatus;
        private System.Windows.Forms.ErrorProvider _errorStatus;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
