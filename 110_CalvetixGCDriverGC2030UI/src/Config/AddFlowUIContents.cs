/*
 * Builds the contents of the add-flow dialog. The constructor lays out the controls, sets the
 * default title and help ID, and then calls Initialize, which finds the APC module config for the
 * given port and assigns that config's item IDs to the controls. UpdateUI then links each
 * ID-bearing control to the matching view model, or hides it if there is none. On the first call
 * only, UpdateUI also sets the dialog title from the name value.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Config.UIControl;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// 接続先ポート追加ダイアログの画面部品クラスです。
    /// </summary>
    public partial class AddFlowUIContents : ConfigUIBase, Calvetix.GCGenericUI.IRootDataUI
    {
        /// <summary>
        /// デフォルトのタイトルを表す定数です。
        /// </summary>
        private static readonly string DLG_TITLE_DEFAULT = "GC2030 AddFlow";

        /// <summary>
        /// ポート設定値を取得・設定します。
        /// </summary>
        private FlowPort_General _port;

        /// <summary>
        /// 初期化済みか取得します。初期化済みならTrueを返します。
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="port">設定値をコピーしたポート設定値</param>
        public AddFlowUIContents(FlowPort_General port)
        {
            // This must run before Initialize, because Initialize writes IDs into the controls
            // created here.
            this.InitializeComponent();

            // 抽象クラスの継承
            this.DlgTitle = DLG_TITLE_DEFAULT;

            // 初期化
            this._port = port;
            this.Initialize();          // 画面部品の初期化

            // コンテキストヘルプID初期化
            this._helpID = Calvetix.GCDriver.GC2030Definitions.GC2030HelpID.Config_AddFlow;
        }

        /// <summary>
        /// 自身クラス使用コントロールの初期化を行います。
        /// 画面部品に対してデータを設定する場合は本メソッドで行います。
        /// </summary>
        private void Initialize()
        {
            // データのロード
            GCZConfigData configData = new GCZConfigData();

            // Stays null when no module matches the port, which makes Initialize stop before
            // assigning any IDs.
            APCModuleConfig target_cfg = null;
            foreach (APCModuleConfig cfg in configData.Modules.GCAPCs.GetAPCConfigList())
            {
                // Compares each module's port enum value with the given port; the first match
                // wins, and later modules with the same port are ignored.
                if (cfg.Port.GetEnumValue() == this._port)
                {
                    target_cfg = cfg;
                    break;
                }
            }

            if (target_cfg == null)
            {
                // With no match, each control keeps the null ID set by the designer.
                return;
            }
            
            // 各画面部品へIDを割り当て
            this._strName.ID         = target_cfg.Name.GetID();
            this._strType.ID         = target_cfg.UnitType.GetID();
            this._strZone.ID         = target_cfg.Port.GetID();
            this._strSlot.ID         = target_cfg.Slot.GetID();
            this._edropGasType.ID    = target_cfg.GasType.GetID();

            // Control mode is not tied to a module config item, so it gets an empty ID; UpdateUI
            // shows it only if a view model is found for that ID.
            this._edropControlMode.ID = string.Empty;
        }

        /// <summary>
        /// 配置されているコントロールに対してViewModelを元に描画を更新します。
        /// </summary>
        /// <param name="viewModel"> 親となるリストデータ </param>
        public void UpdateUI(Calvetix.GCGenericUI.IViewModelStruct viewModel)
        {
            // 各コントロールへViewModelを渡して更新
            this._viewModel = viewModel;

            // 配置されているIIDDataUIコントロールを取得
            UIControlGetter uiGetter = new UIControlGetter();
            List<Calvetix.GCGenericUI.IIDDataUIDesigner>
                iid_uis = uiGetter.GetAllIIDDataUIControls(this);

            // コントロールを更新
            Calvetix.GCGenericUI.ViewModelFindService find_svr
                = new Calvetix.GCGenericUI.ViewModelFindService();

            Calvetix.GCGenericUI.IViewModel target_vm;

            foreach (Calvetix.GCGenericUI.IIDDataUIDesigner ui in iid_uis)
            {
                // Looks up the view model item by the control's ID inside the view model passed to
                // this call.
                target_vm = find_svr.Find(ui.ID, viewModel);
                if (target_vm != null)
                {
                    ui.UpdateViewModel(target_vm);
                }
                else   // 対応する設定値が存在しなかったら非表示にする
                {
                    // Only UserControl-based controls can be hidden here; any other control with
                    // no match keeps its current visibility.
                    UserControl uc = ui as UserControl;
                    if (uc != null)
                    {
                        uc.Visible = false;
                    }
                }
            }

            // ダイアログのタイトルの文字列
            if (this._initialized == false)
            {
                // This runs once per instance, so later UpdateUI calls never change the title,
                // even if the name value changes.
                target_vm = find_svr.Find(this._strName.ID, viewModel);

                // 存在しない場合はタイトルを変更しない
                if ((target_vm != null))
                {
                    Calvetix.GCGenericUI.IViewModelString target_vm_str
                        = target_vm as Calvetix.GCGenericUI.IViewModelString;
                    this.DlgTitle = target_vm_str.Value;
                }

                // 初期化済みフラグ
                this._initialized = true;
            }
        }
        #region 画面部品フィールド一覧

        private Calvetix.GCDriver.GCUIControl.StringUI _strName;
        private UIControl.StringLabelUI _strType;
        private UIControl.StringLabelUI _strZone;
        private UIControl.StringLabelUI _strSlot;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropGasType;
        private Calvetix.GCDriver.GCUIControl.EnumDropDownUI _edropControlMode;
        #endregion
    }
}
