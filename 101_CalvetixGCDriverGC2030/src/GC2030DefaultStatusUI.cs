/*
 * Supplies a status screen with the default layout by passing the base GCZStatusDataUI empty
 * status data, the default command provider, a view-model factory with no creators, the default
 * direct UI control and a GC2030Logger. Both help overrides are empty; because OnHelpRequested
 * does not call the base method, the HelpRequested event is not raised.
 */
namespace Calvetix.GCDriver.GC2030
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCGenericUI;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.GCUCDriverDomain;
    using Calvetix.GCUCDriverUI;

    /// <summary>
    /// ＵＩレイアウト初期値を定義したクラス画面。
    /// </summary>
    public class GC2030DefaultStatusUI : GCZStatusDataUI
    {
        // 初期値は、パネルメータの表示と同デフォルトビューにしておく。

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// このクラスのインスタンスを初期化します。
        /// </summary>
        public GC2030DefaultStatusUI() : base(
               new GCZStatusData(), 
               new DefaultCommandProvider(), 
               new DefaultViewModelFactory<GCZStatusData>(new IViewModelCreator[0]), 
               new DefaultUIDirectControl(), 
               new GC2030Logger())
        {
            // Runs after the base constructor and creates the components container that Dispose
            // releases.
            this.InitializeComponent();
        }

        /// <summary>
        /// ヘルプを表示させます。
        /// </summary>
        public override void ShowHelp()
        {
            // 特になし．．．ヘルプ機能
        }

        /// <summary>
        /// ヘルプ要求時の処理
        /// </summary>
        /// <param name="hevent"></param>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // 特になし．．．ヘルプ機能
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースを破棄する場合は true を指定し、その他の場合は false。
        /// </param>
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

    }
}
