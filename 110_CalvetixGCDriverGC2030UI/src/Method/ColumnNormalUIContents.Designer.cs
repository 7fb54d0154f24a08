namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class ColumnNormalUIContents
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnNormalUIContents));
            this._columnSettings = new ColumnSettingsControl();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            this._pnlMain.Size = new System.Drawing.Size(820, 504);
            // 
            // _pnlAdvance
            // 
            this._pnlAdvance.Location = new System.Drawing.Point(810, 0);
            this._pnlAdvance.Size = new System.Drawing.Size(10, 504);
            this._pnlAdvance.Visible = false;
            // 
            // _pnlNormal
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._columnSettings);
            this._pnlNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlNormal.Size = new System.Drawing.Size(820, 504);
            // 
            // _columnSettings
            // 
            this._columnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this._columnSettings.Location = new System.Drawing.Point(0, 0);
            this._columnSettings.Name = "_columnSettings";
            this._columnSettings.Size = new System.Drawing.Size(820, 504);
            this._columnSettings.TabIndex = 1;
            // 
            // ColumnNormalUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.Name = "ColumnNormalUIContents";
            this.Size = new System.Drawing.Size(820, 568);
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ColumnSettingsControl _columnSettings;
    }
}
