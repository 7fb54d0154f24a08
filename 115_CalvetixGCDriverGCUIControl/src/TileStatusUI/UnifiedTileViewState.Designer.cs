namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    partial class UnifiedTileView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null))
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
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._modulesFrameView1 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.ModulesFrameView();
            this._modulesFrameView2 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.ModulesFrameView();
            this._modulesFrameView3 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.ModulesFrameView();
            this._modulesFrameView4 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.ModulesFrameView();
            this._minStatusUI3 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.MinStatusUI();
            this._minStatusUI2 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.MinStatusUI();
            this._minStatusUI1 = new Calvetix.GCDriver.GCUIControl.TileStatusUI.MinStatusUI();
            this._flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Controls.Add(this._modulesFrameView1);
            this._flowLayoutPanel.Controls.Add(this._modulesFrameView2);
            this._flowLayoutPanel.Controls.Add(this._modulesFrameView3);
            this._flowLayoutPanel.Controls.Add(this._modulesFrameView4);
            this._flowLayoutPanel.Location = new System.Drawing.Point(0, 54);
            this._flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(905, 180);
            this._flowLayoutPanel.TabIndex = 15;
            // 
            // _modulesFrameView1
            // 
            this._modulesFrameView1.BackColor = System.Drawing.SystemColors.Control;
            this._modulesFrameView1.Category = null;
            this._modulesFrameView1.ContentsMode = Calvetix.GCUCDriverUI.EUIContentsMode.Normal;
            this._modulesFrameView1.EnableSelectButton = true;
            this._modulesFrameView1.Location = new System.Drawing.Point(3, 5);
            this._modulesFrameView1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._modulesFrameView1.ModuleID = null;
            this._modulesFrameView1.Name = "_modulesFrameView1";
            this._modulesFrameView1.Size = new System.Drawing.Size(220, 170);
            this._modulesFrameView1.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._modulesFrameView1.TabIndex = 15;
            // 
            // _modulesFrameView2
            // 
            this._modulesFrameView2.BackColor = System.Drawing.SystemColors.Control;
            this._modulesFrameView2.Category = null;
            this._modulesFrameView2.ContentsMode = Calvetix.GCUCDriverUI.EUIContentsMode.Normal;
            this._modulesFrameView2.EnableSelectButton = true;
            this._modulesFrameView2.Location = new System.Drawing.Point(229, 5);
            this._modulesFrameView2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._modulesFrameView2.ModuleID = null;
            this._modulesFrameView2.Name = "_modulesFrameView2";
            this._modulesFrameView2.Size = new System.Drawing.Size(220, 170);
            this._modulesFrameView2.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._modulesFrameView2.TabIndex = 16;
            // 
            // _modulesFrameView3
            // 
            this._modulesFrameView3.BackColor = System.Drawing.SystemColors.Control;
            this._modulesFrameView3.Category = null;
            this._modulesFrameView3.ContentsMode = Calvetix.GCUCDriverUI.EUIContentsMode.Normal;
            this._modulesFrameView3.EnableSelectButton = true;
            this._modulesFrameView3.Location = new System.Drawing.Point(455, 5);
            this._modulesFrameView3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._modulesFrameView3.ModuleID = null;
            this._modulesFrameView3.Name = "_modulesFrameView3";
            this._modulesFrameView3.Size = new System.Drawing.Size(220, 170);
            this._modulesFrameView3.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._modulesFrameView3.TabIndex = 17;
            // 
            // _modulesFrameView4
            // 
            this._modulesFrameView4.BackColor = System.Drawing.SystemColors.Control;
            this._modulesFrameView4.Category = null;
            this._modulesFrameView4.ContentsMode = Calvetix.GCUCDriverUI.EUIContentsMode.Normal;
            this._modulesFrameView4.EnableSelectButton = true;
            this._modulesFrameView4.Location = new System.Drawing.Point(681, 5);
            this._modulesFrameView4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._modulesFrameView4.ModuleID = null;
            this._modulesFrameView4.Name = "_modulesFrameView4";
            this._modulesFrameView4.Size = new System.Drawing.Size(220, 170);
            this._modulesFrameView4.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._modulesFrameView4.TabIndex = 18;
            // 
            // _minStatusUI3
            // 
            this._minStatusUI3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._minStatusUI3.CategoryDisplayName = "ultraLabel1";
            this._minStatusUI3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._minStatusUI3.Location = new System.Drawing.Point(777, 38);
            this._minStatusUI3.Margin = new System.Windows.Forms.Padding(0);
            this._minStatusUI3.Name = "_minStatusUI3";
            this._minStatusUI3.Size = new System.Drawing.Size(124, 17);
            this._minStatusUI3.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._minStatusUI3.TabIndex = 18;
            // 
            // _minStatusUI2
            // 
            this._minStatusUI2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._minStatusUI2.CategoryDisplayName = "ultraLabel1";
            this._minStatusUI2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._minStatusUI2.Location = new System.Drawing.Point(777, 21);
            this._minStatusUI2.Margin = new System.Windows.Forms.Padding(0);
            this._minStatusUI2.Name = "_minStatusUI2";
            this._minStatusUI2.Size = new System.Drawing.Size(124, 17);
            this._minStatusUI2.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._minStatusUI2.TabIndex = 17;
            // 
            // _minStatusUI1
            // 
            this._minStatusUI1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._minStatusUI1.CategoryDisplayName = "ultraLabel1";
            this._minStatusUI1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._minStatusUI1.Location = new System.Drawing.Point(777, 4);
            this._minStatusUI1.Margin = new System.Windows.Forms.Padding(0);
            this._minStatusUI1.Name = "_minStatusUI1";
            this._minStatusUI1.Size = new System.Drawing.Size(124, 17);
            this._minStatusUI1.SizeMode = Calvetix.GCUCDriverUI.EUISizeMode.Small;
            this._minStatusUI1.TabIndex = 16;
            // 
            // UnifiedTileView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            this.Controls.Add(this._minStatusUI3);
            this.Controls.Add(this._minStatusUI2);
            this.Controls.Add(this._minStatusUI1);
            this.Controls.Add(this._flowLayoutPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UnifiedTileView";
            this.Size = new System.Drawing.Size(905, 235);
            this._flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private ModulesFrameView _modulesFrameView4;
        private ModulesFrameView _modulesFrameView3;
        private ModulesFrameView _modulesFrameView2;
        private ModulesFrameView _modulesFrameView1;
        private MinStatusUI _minStatusUI1;
        private MinStatusUI _minStatusUI2;
        private MinStatusUI _minStatusUI3;
    }
}
