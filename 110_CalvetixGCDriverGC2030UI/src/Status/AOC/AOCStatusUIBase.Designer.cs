namespace Calvetix.GCDriver.GC2030UI.Status.AOC {
    partial class AOCStatusUIBase {
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AOCStatusUIBase));
            this._devicePanel.ClientArea.SuspendLayout();
            this._devicePanel.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._statusPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _deviceInfoControl
            // 
            this._deviceInfoControl.DeviceIcon = ((System.Drawing.Bitmap)(resources.GetObject("_deviceInfoControl.DeviceIcon")));
            // 
            // AOCStatusUIBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AOCStatusUIBase";
            this._devicePanel.ClientArea.ResumeLayout(false);
            this._devicePanel.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._statusPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
