/*
 * Edits HS20 method parameters by building a data object, a view model factory, a contents object
 * and a logger and handing them to the MethodUI<HS20MethodData> base; this class itself adds only
 * help handling. The gcAssociation flag goes to both the data and the contents objects. The
 * parameterless constructor passes true, and StandaloneHS20MethodUI passes false for use without
 * the GC. The ShowHelp override and F1 requests open the same Method_Main help topic.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.HS20 {
    /// <summary>
    /// 分析条件パラメータを編集するクラスUI。
    /// </summary>
    /// <remarks>
    /// このクラスUIは、分析条件の操作を行うために使用されます。<br />
    /// フォームの表示、入力コントロールへのパラメータへのセット、入力チェック、パラメータのインスタンス化を
    /// 一括して行い、フォーム部分の制御は派生クラスで行うように設計されています。<br />
    /// </remarks>
    public partial class HS20MethodUI : MethodUI<HS20MethodData> {
        /// <summary>
        /// Every instance gets its own new collaborators; gcAssociation is passed to both
        /// HS20MethodData and HS20MethodUIContents.
        /// </summary>
        public HS20MethodUI(bool gcAssociation) : base(new HS20MethodData(gcAssociation), new HS20MethodViewModelFactory(), new HS20MethodUIContents(gcAssociation), new HS20Logger()) {
            //
            // この呼び出しはデザイナーで必要です。
            //
            InitializeComponent();
        }
        /// <summary>
        /// The parameterless form, used for example by the designer, defaults to being associated
        /// with the GC.
        /// </summary>
        public HS20MethodUI() : this(true) {
        }

        /// <summary>
        /// <see cref="Calvetix.GCDriver.HS20.HS20HelpLauncher.ShowHelp(Control, HS20HelpID )"/>メソッドを呼び出して、ヘルプを表示する。
        /// </summary>
        public override void ShowHelp() {
            HS20HelpLauncher.ShowHelp(this, HS20Definitions.EnumDefinitions.HS20HelpID.Method_Main);
        }
        /// <summary>
        /// ハンドルされていないヘルプ要求に発生すイベント。
        /// </summary>
        /// <param name="hevent">イベント引数。</param>
        /// <remarks>
        /// ヘルプ表示に対応したコントロールにおいて、ヘルプ表示要求（一般的には、F1キー押下）で発生するイベント。<br />
        /// ヘルプファイルの表示処理を<see cref="Calvetix.GCDriver.HS20.HS20HelpLauncher.ShowHelp(Control, HS20HelpID )"/>に実行させている。<br />
        /// このイベントは、Windows ServerではF1キー押下で常に本イベントが発生する挙動になっているが、Windowsでは、Focusをもつ子Controlから本イベントが発生しているようだ。<br />
        /// このため、Child Formを持つ親側でも実行子Formでヘルプが実行できるように、以下のように対応している。<br />
        /// 当該処理を実装するにあたっては、以下を参照のこと。<br />
        /// http://msdn.microsoft.com/ja-jp/library/9f391c7f.aspx <br />
        /// http://social.msdn.microsoft.com/forums/ja-jp/dotnetja/thread/51459ed5-9798-4697-9e57-c9c96edf7b5b
        /// </remarks>
        protected override void OnHelpRequested(HelpEventArgs hevent) {
            // Base OnHelpRequested is not called, so handlers attached to this control's
            // HelpRequested event are not raised; Handled reflects whether ShowHelp succeeded.
            hevent.Handled = HS20HelpLauncher.ShowHelp(this, HS20Definitions.EnumDefinitions.HS20HelpID.Method_Main);
        }
    }
    /// <summary>
    /// GCから起動していないUIクラス
    /// </summary>
    public class StandaloneHS20MethodUI : HS20MethodUI {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // This components field is private to the subclass and separate from the base one, so
            // each Dispose releases only its own container before calling the base.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// base(false) builds the data and contents objects without GC association;
        /// InitializeComponent here runs after the base constructor has already run its own.
        /// </summary>
        public StandaloneHS20MethodUI() : base(false) {
            // 
            // 必要なコンストラクタです
            // 
            InitializeComponent();
        }
    }
}
