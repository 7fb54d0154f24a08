namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow
{
    partial class L_APCAdvanceStatusUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraPanel _leftContentsPanel;
        private Infragistics.Win.Misc.UltraPanel _rightContentsPanel;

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
            this._leftContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._rightContentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.ClientArea.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this._leftContentsPanel.SuspendLayout();
            this._rightContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _devicePanel
            // 
            this._devicePanel.Size = new System.Drawing.Size(605, 45);
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AddFlowIcon_L;
            this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
            this._deviceInfoControl.StatusUISize = Calvetix.GCUCDriverUI.EUISizeMode.Large;
            // 
            // _contentsPanel
            // 
            this._contentsPanel.Size = new System.Drawing.Size(605, 205);
            // 
            // _statusPanel
            // 
            this._statusPanel.ClientArea.Controls.Add(this._rightContentsPanel);
            this._statusPanel.ClientArea.Controls.Add(this._leftContentsPanel);
            this._statusPanel.Location = new System.Drawing.Point(0, 45);
            this._statusPanel.Size = new System.Drawing.Size(605, 160);
            // 
            // _leftContentsPanel
            // 
            this._leftContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._leftContentsPanel.Location = new System.Drawing.Point(0, 0);
            this._leftContentsPanel.Name = "_leftContentsPanel";
            this._leftContentsPanel.Size = new System.Drawing.Size(299, 160);
            this._leftContentsPanel.TabIndex = 1;
            // 
            // _rightContentsPanel
            // 
            this._rightContentsPanel.AutoScroll = true;
            this._rightContentsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._rightContentsPanel.Location = new System.Drawing.Point(299, 0);
            this._rightContentsPanel.Name = "_rightContentsPanel";
            this._rightContentsPanel.Size = new System.Drawing.Size(306, 160);
            this._rightContentsPanel.TabIndex = 2;           
            // 
            // L_APCAdvanceStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "L_APCAdvanceStatusUI";
            this.Size = new System.Drawing.Size(605, 205);
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ClientArea.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this._leftContentsPanel.ResumeLayout(false);
            this._rightContentsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
