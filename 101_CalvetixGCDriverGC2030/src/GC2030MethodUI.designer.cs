using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Method;
namespace Calvetix.GCDriver.GC2030
{
    public class GC2030MethodUI : GCZMethodDataUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DeviceMethodUISelector _deviceMethodUISelector;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GC2030MethodUI()
            : base(
                  new GCZMethodData(),
                  new GC2030MethodViewModelFactory(),
                  new GC2030Logger())

        {
            InitializeComponent();
            SetUI(_deviceMethodUISelector);
            _deviceMethodUISelector.SetExpectedTraceSender(this);
        }

        /// <summary>
        /// このページのヘルプを開きます。
        /// </summary>
        public override void ShowHelp()
        {
            _deviceMethodUISelector.ShowHelp();
        }

        /// <summary>
        /// ヘルプ(F1)が呼び出された際の動作を定義します
        /// </summary>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            hevent.Handled = _deviceMethodUISelector.ShowHelp();
        }

        /// <summary>
        /// DCP向けのメソッドデータなどの情報と、UIの情報が矛盾しないかどうかを確認します。
        /// </summary>
        public override bool ValidateMethodSettings()
        {
            return _deviceMethodUISelector.ValidateUI();
        }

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
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            _deviceMethodUISelector = new DeviceMethodUISelector();
            this.SuspendLayout();
            // 
            // _deviceMethodUISelector
            // 
            this._deviceMethodUISelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this._deviceMethodUISelector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._deviceMethodUISelector.Location = new System.Drawing.Point(0, 0);
            this._deviceMethodUISelector.Name = "_deviceMethodUISelector";
            this._deviceMethodUISelector.Size = new System.Drawing.Size(898, 480);
            this._deviceMethodUISelector.TabIndex = 0;
            // 
            // GC2030MethodUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._deviceMethodUISelector);
            this.Name = "GC2030MethodUI";
            this.Size = new System.Drawing.Size(898, 480);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
