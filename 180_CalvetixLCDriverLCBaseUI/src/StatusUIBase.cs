/*
 * Shows a device's status as one of up to twelve tile views, chosen from the tile size, the tile
 * state and the single-detector flag. A derived class fills the tile fields in InitializeTile and
 * the help handler in CreateHelpProcedure. The constructor runs these, drops any existing tiles
 * and puts the current tile on screen. Host XML passes through SetConfigSettings and
 * SetDeviceStatus to _bindingData, which this class never assigns. Outgoing traffic goes through
 * the Fire* helpers, which raise the interface events, and setting TileState or TileSize swaps the
 * displayed child control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// UI機器状態表示用のベースクラス
    /// </summary>
    public class StatusUIBase : UserControl,      // ベースとなるWindowsFormsControl /
                                                    // UI機器状態表示用インターフェース
                                 IUCUIStatusBase,
                                 IUCUIStatusBaseEvents,
                                 IUCUIStatusControl,
                                 IUCUIStatusControlEvents,
                                 ITilePanelTile
    {
        #region メンバ変数
        /// <summary> ヘルプ表示クラス </summary>
        protected IHelpProcedure _helpProcedure = null;
        /// <summary> データクラス </summary>
        protected IStatusUIData _bindingData = null;

        /// <summary> 内部タイル状態 </summary>
        protected EnumTileState _tileState = EnumTileState.Normal;

        /// <summary> シングル検出器か </summary>
        private bool _isSingleDetector = false;

        /// <summary> タイルサイズ </summary>
        protected EnumTileSize _tileSize = EnumTileSize.Normal;
        /// <summary> 親タイルパネル </summary>
        protected ITilePanel _parentTile = null;

        /// <summary>
        /// Standard tile variants for the Simple, Normal and Detail states; the fields ending in L
        /// are used only when TileSize is Large.
        /// </summary>
        protected ITileBase _simple;
        protected ITileBase _normal;
        protected ITileBase _detail;
        protected ITileBase _simpleL;
        protected ITileBase _normalL;
        protected ITileBase _detailL;

        /// <summary>
        /// Tall variants, shown instead of the matching standard field only while IsSingleDetector
        /// is true; a null tall field falls back to the standard one.
        /// </summary>
        protected ITileBase _tallSimple;
        protected ITileBase _tallNormal;
        protected ITileBase _tallDetail;
        protected ITileBase _tallSimpleL;
        protected ITileBase _tallNormalL;
        protected ITileBase _tallDetailL;

        protected ParamSettingUI _paramSettingUI;
        #endregion

        #region コンストラクター
        /// <summary>
        /// コンストラクター
        /// </summary>
        public StatusUIBase()
        {
            // Runs first so the AutoSize and GrowAndShrink settings are in place before any tile
            // is added as a child. The virtual calls below run before a derived class's
            // constructor body, so overrides cannot rely on state set there.
            InitializeComponent();

            CreateHelpProcedure();
            // Builds the tiles after the help handler exists and immediately shows the one
            // matching the default Normal size and Normal state.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Disposes and nulls any tiles already present, for example ones set by derived field
            // initializers, which run before this constructor, so InitializeTile starts from an
            // empty set.
            OnTileDisposed();
            InitializeTile();
            // If InitializeTile created no matching tile, GetCurrentTile returns null and the
            // control stays empty.
            OnCurrentTileChanged();
        }

        #region 各タイル生成処理
        /// <summary>
        /// タイルの生成を行います。
        /// </summary>
        protected virtual void InitializeTile()
        {
        }
        #endregion

        /// <summary>
        /// ヘルプ表示処理クラスを生成します。
        /// </summary>
        protected virtual void CreateHelpProcedure()
        {
            // 各ドライバに応じた処理クラスを生成して下さい。
        }
        #endregion

        #region IUCUIStatusBase メンバ

        /// <summary>
        /// 受信した(デバイスの)コンフィギュレーションビューデータを格納します。
        /// </summary>
        /// <param name="xmlConfigSettings">受信したコンフィギュレーションビューデータ</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Until a derived class assigns _bindingData, incoming configuration is dropped
            // without error; the same guard protects SetDeviceStatus and ShowHelp.
            if (!CheckBindingData())
            {
                return;
            }

            // The override hook can therefore assume _bindingData is not null.
            OnSetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// 受信した(デバイスの)制御プロパティデータを格納します。
        /// </summary>
        /// <param name="xmlStatus">受信した制御プロパティデータ</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            if (!CheckBindingData())
            {
                return;
            }

            OnSetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// ヘルプ表示の要求を行います。
        /// </summary>
        public void ShowHelp()
        {
            if (!CheckBindingData())
            {
                return;
            }

            // The keyword comes from the binding data, so each data class decides which help topic
            // opens.
            string helpKeyword = this._bindingData.GetHelpID();
            // _helpProcedure is only ever set by an override of CreateHelpProcedure. Without one,
            // no help is shown.
            if (this._helpProcedure != null)
            {
                this._helpProcedure.ShowHelp(this, helpKeyword);
            }
        }

        #endregion

        #region IUCUIStatusBaseEvents メンバー

        /// <summary>
        /// データ要求のイベント
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログ出力依頼のイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 外部要求応答データをデバイスドライバに返却します。
        /// </summary>
        /// <param name="xmlResponse">外部要求に対する応答データ</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        #endregion

        #region IUCUIStatusControl メンバー

        /// <summary>
        /// 直接制御要求のイベント
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// 外部要求のイベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region プロパティー

        /// <summary>
        /// ドライバーの電源がOFFしているかどうかを設定します。
        /// </summary>
        public bool IsPowerDown
        {
            // Write-only and not remembered here: if no binding data exists yet, the value is lost
            // rather than applied later.
            set
            {
                if (_bindingData != null)
                {
                    _bindingData.IsPowerDown = value;
                }
            }
        }

        /// <summary>
        /// シングル検出器かどうか
        /// </summary>
        public bool IsSingleDetector
        {
            get { return _isSingleDetector; }
            // Changing this does not refresh the displayed tile; the new choice takes effect the
            // next time TileState or TileSize is set.
            set { _isSingleDetector = value; }
        }
        #endregion

        #region ITilePanelTile メンバー

        /// <summary>
        /// 外部から切り替わったタイルの状態
        /// </summary>
        public EnumTileState TileState
        {
            get
            {
                return _tileState;
            }
            set
            {
                _tileState = value;
                // Runs on every set, even with an unchanged value, so the child control is removed
                // and re-added each time.
                OnCurrentTileChanged();
            }
        }

        /// <summary>
        /// タイルのサイズ
        /// </summary>
        public EnumTileSize TileSize
        {
            get
            {
                return _tileSize;
            }
            set
            {
                _tileSize = value;
                // Same refresh as TileState; for example, switching from Normal to Large with
                // state Detail swaps _detail for _detailL.
                OnCurrentTileChanged();
            }
        }

        /// <summary>
        /// タイルパネルを設定します。
        /// </summary>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            _parentTile = tilePanel;
        }

        /// <summary>
        /// タブラベルを取得します。
        /// </summary>
        public string GetTabLabel(bool isMulti)
        {
            if (!CheckBindingData())
            {
                // Without binding data the label is an empty string; isMulti is not consulted in
                // either case.
                return "";
            }

            return _bindingData.GetTabLabel();
        }

        /// <summary>
        /// 終了時に呼ばれる
        /// </summary>
        public void TileDisposed()
        {
            OnTileDisposed();
            // Tiles are disposed first, then the control itself through Component.Dispose, which
            // ends in Dispose(true); GC.Collect then forces a full collection.
            base.Dispose();
            GC.Collect();
        }

        #endregion

        #region 共通処理
        /// <summary>
        /// データの可否判定
        /// </summary>
        /// <returns>true:あり false:なし</returns>
        protected bool CheckBindingData()
        {
            return (_bindingData != null);
        }

        /// <summary>
        /// PCLogDriverに対して、データ要求データの受信を依頼します。
        /// </summary>
        /// <param name="identifiers">要求データ名(ドライバ毎に任意に設定可能)。</param>
        /// <param name="driverRequestList">送信要求データリスト。</param>
        protected void FireDriverRequest(String[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // The null check avoids a NullReferenceException when no handler is attached. A
            // handler may fill the passed array's elements, but a replacement array assigned
            // through ref is not visible to the caller.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// PCLogDriverに対して、ログ出力を依頼します。
        /// </summary>
        /// <param name="logMessage">ログに出力する日本語メッセージ。</param>
        /// <param name="logEnMessage">ログに出力する英語メッセージ。</param>
        protected void FireLogEntry(string logMessage, string logEnMessage)
        {
            // Both language variants are passed together; nothing is raised when no handler is
            // attached.
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// コントロールタブ画面から、直接制御コマンドを送信します。
        /// </summary>
        /// <param name="xmlData">送信する直接制御コマンド(XML文字列)</param>
        protected void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
            {
                // Raises DirectControl; the DoDirectControl helpers below do not use this path.
                DirectControl(xmlData);
            }
        }

        /// <summary>
        /// 外部要求を発行します。
        /// </summary>
        /// <param name="xmlData">送信する直接制御コマンド(XML文字列)</param>
        protected void FireRequestResponse(string xmlData)
        {
            if (RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }
        #endregion

        #region イベントのオーバーライド
        /// <summary>
        /// 受信した(デバイスの)コンフィギュレーションビューデータを格納します。
        /// </summary>
        /// <param name="xmlConfigSettings">受信したコンフィギュレーションビューデータ</param>
        protected virtual void OnSetConfigSettings(string xmlConfigSettings)
        {
            // Reached only through SetConfigSettings, which has already checked that _bindingData
            // is not null.
            _bindingData.SetConfiguration(xmlConfigSettings);
        }

        /// <summary>
        /// 受信した(デバイスの)制御プロパティデータを格納します。
        /// </summary>
        /// <param name="xmlStatus">受信した制御プロパティデータ</param>
        protected virtual void OnSetDeviceStatus(string xmlStatus)
        {
            _bindingData.Set(xmlStatus);
        }

        /// <summary>
        /// タイルの終了
        /// </summary>
        protected virtual void OnTileDisposed()
        {
            // Gathers all twelve fields so one loop can dispose whichever ones are set.
            var tiles = new ITileBase[] {
                    _simple, _normal, _detail, _simpleL, _normalL,
                _detailL, _tallSimple, _tallNormal, _tallDetail, _tallSimpleL,
                _tallNormalL, _tallDetailL
            };

            foreach (var tile in tiles)
            {
                if (tile != null)
                    tile.Dispose();
            }

            // Nulling prevents GetCurrentTile from handing back a disposed control after a later
            // state or size change.
            _simple = null;
            _normal = null;
            _detail = null;
            _simpleL = null;
            _normalL = null;
            _detailL = null;

            _tallSimple = null;
            _tallNormal = null;
            _tallDetail = null;
            _tallSimpleL = null;
            _tallNormalL = null;
            _tallDetailL = null;
        }

        /// <summary>
        /// 現在のタイルが変化した時に呼ばれる
        /// </summary>
        protected virtual void OnCurrentTileChanged()
        {
            // A null result leaves the previous tile on screen unchanged.
            Control tile = GetCurrentTile();
            if (tile == null)
            {
                return;
            }

            this.SuspendLayout();
            // Controls.Clear removes the old tile without disposing it; the tile objects stay
            // alive in their fields until OnTileDisposed.
            this.Controls.Clear();
            this.Controls.Add(tile);
            // Layout is resumed without an immediate pass, and PerformLayout then runs one pass
            // for the new child.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 現在状態で使用されているタイルUIを判定します。
        /// </summary>
        /// <returns>判定結果</returns>
        private Control GetCurrentTile()
        {
            ITileBase tile = null;
            // Only Large selects the L variants. Every other size uses the
            // standard ones.
            if (_tileSize == EnumTileSize.Large)
            {
                // Example: Large size, Detail state, single detector and _tallDetailL set gives
                // _tallDetailL; with the flag false it gives _detailL.
                switch (_tileState)
                {
                    case EnumTileState.Simple:
                        tile = SelectTileUI(_tallSimpleL, _simpleL);
                        break;
                    case EnumTileState.Detail:
                        tile = SelectTileUI(_tallDetailL, _detailL);
                        break;
                    // Normal and any state other than Simple or Detail fall through to the Normal
                    // tiles.
                    default:
                        tile = SelectTileUI(_tallNormalL, _normalL);
                        break;
                }
            }
            else
            {
                switch (_tileState)
                {
                    case EnumTileState.Simple:
                        tile = SelectTileUI(_tallSimple, _simple);
                        break;
                    case EnumTileState.Detail:
                        tile = SelectTileUI(_tallDetail, _detail);
                        break;
                    default:
                        tile = SelectTileUI(_tallNormal, _normal);
                        break;
                }
            }
            // The cast yields null if the selected tile is not a Control, which
            // OnCurrentTileChanged treats as having no tile.
            return tile as Control;
        }

        /// <summary>
        /// シングル検出器の兼ね合いを判定して、表示するタイルUIを決定します。
        /// </summary>
        /// <param name="tall">シングル検出器用タイル。</param>
        /// <param name="usual">通常タイル。</param>
        /// <returns>表示用タイルUI</returns>
        private ITileBase SelectTileUI(ITileBase tall, ITileBase usual)
        {
            // Decision table: no tall tile gives usual; a tall tile with the single-detector flag
            // gives tall; a tall tile without it gives usual, which may itself be null.
            if (tall == null)
            {
                // 背の高いタイルがないなら通常タイルを返す。
                return usual;
            }

            if (_isSingleDetector)
            {
                // シングル検出器バージョンなら背の高いタイルを返す。
                return tall;
            }

            // 背の高いタイルが存在して、シングル検出器ではないなら通常タイルを返す。
            return usual;
        }

        /// <summary>
        /// パラメータ設定画面を出す。
        /// </summary>
        /// <param name="paramUI">表示UI</param>
        /// <returns>表示結果</returns>
        protected virtual bool ShowParamUI(UserControl paramUI)
        {
            // Returns false until SetTilePanel has supplied a parent panel.
            if (_parentTile == null)
            {
                return false;
            }

            // A paramUI that does not implement ITilePanelActionBase is passed as null.
            _parentTile.ShowActionUI(paramUI as ITilePanelActionBase, true);

            return true;
        }

        /// <summary>
        /// ダイレクトコントロールコマンドを組み立てて送信
        /// </summary>
        /// <param name="command">コマンド名</param>
        /// <param name="data">コマンドデータ</param>
        /// <returns>常にtrue</returns>
        protected bool DoDirectControlCommand(string command, string data = "")
        {
            // Wraps the command name and data into the XML request format expected by the
            // receiver.
            string xml = ControlRequestHelper.CreateXmlRequest(command, data);

            // Sent through the RequestResponse event, not DirectControl, and the method returns
            // true even when no handler is attached.
            FireRequestResponse(xml);

            return true;
        }

        /// <summary>
        /// 手動制御データで直接制御コマンドを送る。
        /// </summary>
        /// <param name="id">設定先のID</param>
        /// <param name="data">設定するデータ</param>
        /// <returns>true:送信 false:未送信</returns>
        protected bool DoDirectControl(string id, bool data)
        {
            // All four overloads differ only in the value type given to AddProperty; each builds a
            // "method" resource with one property and sends it as a SetProperty command, so the
            // result is always true.
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";

            helper.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", helper.Serialize());
        }

        /// <summary>
        /// 手動制御データで直接制御コマンドを送る。
        /// </summary>
        /// <param name="id">設定先のID</param>
        /// <param name="data">設定するデータ</param>
        /// <returns>true:送信 false:未送信</returns>
        protected bool DoDirectControl(string id, int data)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";

            helper.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", helper.Serialize());
        }

        /// <summary>
        /// 手動制御データで直接制御コマンドを送る。
        /// </summary>
        /// <param name="id">設定先のID</param>
        /// <param name="data">設定するデータ</param>
        /// <returns>true:送信 false:未送信</returns>
        protected bool DoDirectControl(string id, double data)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";

            helper.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", helper.Serialize());
        }

        /// <summary>
        /// 手動制御データで直接制御コマンドを送る。
        /// </summary>
        /// <param name="id">設定先のID</param>
        /// <param name="data">設定するデータ</param>
        /// <returns>true:送信 false:未送信</returns>
        protected bool DoDirectControl(string id, string data)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";

            helper.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", helper.Serialize());
        }

        /// <summary>
        /// データクラスにドライバー生データ要求のデリゲートを渡す。
        /// </summary>
        protected virtual void SetDriverRequest()
        {
            // Only a binding data object of type TileDataBase receives the delegate; any other
            // type is left untouched.
            var bindingData =_bindingData as Calvetix.LCDriver.DataHelper.TileDataBase;

            if (bindingData == null)
                return;

            // After this, the data class can request raw driver data on its own through
            // DoDriverRequest. This class never calls SetDriverRequest itself, so a derived class
            // must call it after assigning _bindingData.
            bindingData.DriverRequestDelegate = DoDriverRequest;
        }

        /// <summary>
        /// ドライバー生データ要求のデリゲート
        /// </summary>
        /// <param name="identifiers">要求キー</param>
        /// <returns>リクエストデータ</returns>
        IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // With no handler attached, callers get null instead of an empty array.
            if (DriverRequest == null)
                return null;

            IUCDriverRequest[] requestList = null;
            // The list starts as null and is filled only if a handler assigns it through ref, so a
            // handler that does nothing also yields null.
            DriverRequest(identifiers, ref requestList);

            return requestList;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so normally only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StatusBaseUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "StatusBaseUI";
            this.Size = new System.Drawing.Size(0,0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
