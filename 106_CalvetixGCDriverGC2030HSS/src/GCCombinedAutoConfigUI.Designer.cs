namespace Calvetix.GCDriver.GC2030HSS
{
    partial class GCCombinedAutoConfigUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _chkSimulation;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GCCombinedAutoConfigUI));
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._chkSimulation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._chkSimulation)).BeginInit();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this._tableLayoutPanel.Controls.Add(this._chkSimulation, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _chkSimulation
            // 
            resources.ApplyResources(this._chkSimulation, "_chkSimulation");
            this._chkSimulation.Name = "_chkSimulation";
            this._chkSimulation.CheckedChanged += new System.EventHandler(this._chkSimulation_CheckedChanged);
            // 
            // GCCombinedAutoConfigUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "GCCombinedAutoConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GCCombinedAutoConfigUI_HelpRequested);
            this._tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._chkSimulation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
