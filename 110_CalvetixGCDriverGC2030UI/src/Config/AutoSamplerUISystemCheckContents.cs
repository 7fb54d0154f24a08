/*
 * Builds an auto-sampler system-check page that holds a syringe-used-count field and an initialize
 * button. The constructor lays out the controls and stores the AOC type and view model. It then
 * has Initialize give the field its data ID from configuration, and has UpdateUI bind every
 * ID-carrying control to its view-model entry or hide it. The button looks up that same entry
 * again in the stored _viewModel and, when the entry is enabled, writes DefaultThreshold into it.
 * Initialize must run before UpdateUI, because binding matches controls by the ID that Initialize
 * sets.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// GC2030による AOC のシステムチェックコンテンツクラスです。
    /// </summary>
    public partial class AutoSamplerUISystemCheckContents : ConfigUIBase, IRootDataUI
    {
        #region インスタンス変数
        private System.ComponentModel.IContainer components;
        private IntUI _intSyringeUsedCounts;
        private UltraButton _btnInitialize;
        /// <summary>
        /// Decides in Initialize whether the slave or the standard syringe-count configuration
        /// entry is used.
        /// </summary>
        private EAOCType _aocType;                // AOCの種別 

        /// <summary>
        /// This field is static and not readonly, so one value is shared by every instance of this
        /// page; the click handler writes it into the integer entry, 500 as declared.
        /// </summary>
        private static int DefaultThreshold = 500;      // 初期化時の閾値（閾値が正しく取れない時に用いる）
        #endregion

        #region Dispose
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">Dispose メソッドが明示的に呼ばれた場合は true、他のマネージ オブジェクトからアクセスできる共通言語ランタイム (CLR) ファイナライザを実行する場合は false を返します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoSamplerUISystemCheckContents));
            this._btnInitialize = new Infragistics.Win.Misc.UltraButton();
            this._intSyringeUsedCounts = new Calvetix.GCDriver.GCUIControl.IntUI();
            this.SuspendLayout();
            // 
            // _btnInitialize
            // 
            resources.ApplyResources(this._btnInitialize, "_btnInitialize");
            this._btnInitialize.Name = "_btnInitialize";
            this._btnInitialize.Click += new System.EventHandler(this._btnInitialize_Click);
            // 
            // _intSyringeUsedCounts
            // 
            this._intSyringeUsedCounts.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._intSyringeUsedCounts.DisplayString = "Syringe used counts:";
            this._intSyringeUsedCounts.ID = null;
            this._intSyringeUsedCounts.LabelVisible = true;
            this._intSyringeUsedCounts.LabelWidth = 120;
            resources.ApplyResources(this._intSyringeUsedCounts, "_intSyringeUsedCounts");
            this._intSyringeUsedCounts.Name = "_intSyringeUsedCounts";
            this._intSyringeUsedCounts.ReadOnly = false;
            this._intSyringeUsedCounts.TextBoxWidth = 80;
            // 
            // AOCUISystemCheckContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._btnInitialize);
            this.Controls.Add(this._intSyringeUsedCounts);
            this.Name = "AOCUISystemCheckContents";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// GC2030Driverのための、AOCのシステムチェックコンテンツクラスコンストラクタです。
        /// </summary>
        /// <param name="aocType">AOCの種別</param>
        /// <param name="viewModel">ビューモデル</param>
        public AutoSamplerUISystemCheckContents(EAOCType aocType, IViewModelStruct viewModel)
        {
            InitializeComponent();

            base.DlgTitle = ConfigUIResources.DlgTitle_InjSystemCheck;

            base._viewModel = viewModel;
            // Stored before Initialize, which reads it to choose the configuration entry.
            _aocType = aocType;

            this.Initialize();

            // Runs only after Initialize has set the field's ID, so the lookup can find the
            // field's entry.
            this.UpdateUI(_viewModel);
            base._helpID = GC2030HelpID.Config_AOC_SystemCheck;
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// AOCのシステムチェック UIコントロール ID を初期化します。
        /// </summary>
        private void Initialize()
        {
            // コンフィグの取得
            var config = new GCZConfigData();

            // AOCのコンフィグを取得する
            var aocConfig = config.Modules.GCAutoSamplers.GetAOCConfig(_aocType);
            // With no AOC configuration for this type, the field keeps the null ID that
            // InitializeComponent gave it.
            if (aocConfig == null)
            {
                return;
            }

            // クィック注入用　注入した回数
            _intSyringeUsedCounts.ID = _aocType == EAOCType.AOC20dSlave
                                       ? config.Modules.GCAutoSamplers.SyringeUsedSlave.GetID()
                                       : config.Modules.GCAutoSamplers.SyringeUsed.GetID();
        }

        /// <summary>
        /// ビューモデルのデータからＵＩコントロールを更新する
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            // Stored so that the click handler later searches this same view model, not the one
            // passed at construction.
            _viewModel = viewModel;

            var getter = new UIControlGetter();
            
            // Collects from this page every control that the getter recognises as ID-bound.
            List<IIDDataUIDesigner> controlList = getter.GetAllIIDDataUIControls(this);

            var vmService = new ViewModelFindService();
            foreach (var iidc in controlList)
            {
                var workViewModel = vmService.Find(iidc.ID, viewModel);
                if (workViewModel != null)
                {
                    iidc.UpdateViewModel(workViewModel);
                }
                else
                {
                    // A control with no matching entry is hidden, but only when it is a
                    // UserControl; any other implementation stays as it is.
                    var ctrl = iidc as UserControl;
                    if (ctrl != null)
                    {
                        ctrl.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 初期化ボタンがクリックされた時に実行されます。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントパラメータ要部</param>
        private void _btnInitialize_Click(object sender, System.EventArgs e)
        {
            // ビューの取得
            var vmService = new ViewModelFindService();
            var vm = vmService.Find(_intSyringeUsedCounts.ID, _viewModel);
            if (vm != null)
            {
                // When the entry is missing or disabled, the button changes nothing.
                if (vm.Enabled)
                {
                    // クィック注入に使用したシリンジの本数を初期化
                    var intVModel = vm as IViewModelInt;
                    intVModel.Value = DefaultThreshold;
                }
            }
        }
        #endregion
    }
}
