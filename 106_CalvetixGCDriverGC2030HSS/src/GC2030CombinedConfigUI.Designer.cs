using System;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriver;


namespace Calvetix.GCDriver.GC2030HSS
{
 
    /// <summary>
    /// ユーザイの実装を表します
    /// </summary>
    public class GC2030CombinedConfigUI : CombinedConfigUI
    {
        /// <summary>
        /// 必要なデザイナー変数です
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public GC2030CombinedConfigUI()
            : base(new CombinedConfigUIControl(EDllID.GCZ, new GC2030ConfigUI()), new GC2030Logger())
        {
            int height = this.Height;
            int width = this.Width;

            InitializeComponent();

            this.Height = height;
            this.Width = width;
        }

        /// <summary>
        /// ヘルプを表示します
        /// </summary>
        public override void ShowHelp()
        {
            GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Config_Main);
        }

        private void GC2030CombinedConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "GC2030CombinedConfigUI";
            this.Size = new System.Drawing.Size(358, 239);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GC2030CombinedConfigUI_HelpRequested);
            this.ResumeLayout(false);
        }
    }
}
