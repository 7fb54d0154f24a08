/*
 * A base status control that shows one tile UI at a time and connects its bound data to the host
 * application. The tile shown is chosen from up to twelve ITileBase fields, using TileSize,
 * TileState and IsSingleDetector, and placed in Controls whenever size or state changes.
 * Configuration and status XML coming in are passed to the bound data through virtual On* hooks,
 * but only once data is bound. Outgoing traffic goes through the Fire* helpers and the
 * DoDirectControl overloads, which raise the public events. Setting BindingSource hands
 * TileDataBase data a delegate, so that data can pull driver requests from the host through the
 * DriverRequest event.
 */
using System;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.LCDriver.CommonData;
using System.Windows.Forms;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
	/// <summary>
    ///  統合ドライバUIの基本クラス
	/// </summary>
    public partial class StatusBaseUI : UserControl, IUCUIStatusControl, ITilePanelTile
	{
        #region メンバー変数

        /// <summary>
        ///  データバインディングされるデータ
        /// </summary>
        protected IBindingStatusUIData _bindingData;

        /// <summary>
        ///  シングル検出器か
        /// </summary>
        private bool _isSingleDetector = false;

        #endregion

        #region プロパティ

        /// <summary>
        ///  データバインディングされるデータを取得または設定します。
        /// </summary>
        protected IBindingStatusUIData BindingSource {
            // Derived classes share this value through the _bindingData field as well.
            get {
                return _bindingData;
            }
            // Each assignment rewires the driver-request delegate for the new data. Assigning null
            // clears the field, but any delegate already given to earlier data stays with that
            // data.
            set {
                _bindingData = value;
                SetDriverRequest();
            }
        }

        /// <summary>
        ///  カレントタイルの状態
        /// </summary>
        protected EnumTileState _tileState = EnumTileState.Normal;

        /// <summary>
        ///  カレントタイルのサイズ
        /// </summary>
        protected EnumTileSize _tileSize;

        /// <summary>
        /// タイル親パネル
        /// </summary>
        protected ITilePanel _parentTile;

        // 各タイルのUI
        /// <summary>通常時：簡易タイルのGUI</summary>
        protected ITileBase _simple = null;
        /// <summary>通常時：標準タイルのGUI</summary>
        protected ITileBase _normal = null;
        /// <summary>通常時：詳細タイルのGUI</summary>
        protected ITileBase _detail = null;
        /// <summary>ロック時：簡易タイルのGUI</summary>
        protected ITileBase _simpleL = null;
        /// <summary>ロック時：標準タイルのGUI</summary>
        protected ITileBase _normalL = null;
        /// <summary>ロック時：詳細タイルのGUI</summary>
        protected ITileBase _detailL = null;
        /// <summary>通常時：簡易タイルのGUI（縦2倍）</summary>
        protected ITileBase _tallSimple = null;
        /// <summary>通常時：標準タイルのGUI（縦2倍）</summary>
        protected ITileBase _tallNormal = null;
        /// <summary>通常時：詳細タイルのGUI（縦2倍）</summary>
        protected ITileBase _tallDetail = null;
        /// <summary>ロック時：簡易タイルのGUI（縦2倍）</summary>
        protected ITileBase _tallSimpleL = null;
        /// <summary>ロック時：標準タイルのGUI（縦2倍）</summary>
        protected ITileBase _tallNormalL = null;
        /// <summary>ロック時：詳細タイルのGUI（縦2倍）</summary>
        protected ITileBase _tallDetailL = null;

        /// <summary>画面表示用のメソッドを含んだUIパーツ</summary>
        protected ParamSettingUI _paramSettingUI = null;

        /// <summary>
        /// ドライバによるメソッド名
        /// </summary>
        protected string _systemType = "CalvetixLC";

        #endregion

        #region メソッド
        /// <summary>
        ///  コンストラクタ
        /// </summary>
		public StatusBaseUI()
		{
			// The designer sets AutoSize with GrowAndShrink and a 0x0 size, so the control takes
			// the size of whichever tile OnCurrentTileChanged adds.
			InitializeComponent();
        }

        #region IUCUIStatusBase
        /// <summary>
        /// コンフィギュレーション設定を装置から受け取ります。
        /// </summary>
        /// <param name="xmlConfigSettings">xmlデータを実装した文字列</param>
        public void SetConfigSettings(string xmlConfigSettings) {

            // Without bound data the XML is dropped. Passing it on would reach
            // OnSetConfigSettings, whose base version dereferences _bindingData.
            if(!CheckBindingData()) {
                return;
            }

            this.OnSetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// 装置状態を装置から受信します。
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus) {
            
            // This is the same guard as SetConfigSettings, since the base OnSetDeviceStatus also
            // dereferences _bindingData.
            if(!CheckBindingData()) {
                return;
            }
            
            this.OnSetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// ヘルプ表示依頼
        /// </summary>
        public void ShowHelp() {
            // This is the fallback help ID, used only when no data is bound; otherwise the data
            // supplies the ID.
            string helpID = 1245217.ToString();

            if(this.CheckBindingData()) {

                // ヘルプ画面を表示
                helpID = _bindingData.GetHelpID();
                var model = _bindingData.GetModel();
                // Only the OEM_AB100 model passes the extra third argument to ShowHelp; every
                // other model uses the two-argument call.
                if (model == EnumIntegratedLCModel.OEM_AB100)
                {
                    HelpProcedure.ShowHelp(this, helpID, "OEM_AB100");
                }
                else
                {
                    HelpProcedure.ShowHelp(this, helpID);
                }
                return;
            }

            // This is reached only without bound data, so the fallback ID is shown.
            HelpProcedure.ShowHelp(this, helpID);
        }
        #endregion

        #region IUCUIStatusBaseEvents
        /// <summary>
        /// ドライバリクエストの実行要求をアプリケーションに発行する時に発生します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログ出力依頼が発生した時に発生します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// リクエストレスポンス（要求−応答）で生成された要求/応答XMLをアプリケーションに返信した時に発生します。
        /// </summary>
        /// <param name="xmlResponse"></param>
        public void ReturnedRequestResponse(string xmlResponse) {
        }
        #endregion

        #region IUCUIStatusControl
        /// <summary>
        /// ダイレクトコントロール通信依頼が発生した時に発生します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirectControlEventHandler DirectControl;

        /// <summary>
        /// リクエストレスポンスのオーダを発生する時に発生します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.RequestResponseEventHandler RequestResponse;
        #endregion

        #region ITilePanelTile
        /// <summary>
        /// パワーダウン状態#
        /// </summary>
        public bool IsPowerDown {
            set {
                // The value is ignored until data is bound, and there is no getter, so it is not
                // stored on this control.
                if(_bindingData != null) {
                    this._bindingData.IsPowerDown = value;
                }
            }
        }

        /// <summary>
        /// シングル検出器か
        /// </summary>
        public bool IsSingleDetector {
            get {
                return _isSingleDetector;
            }
            // The value is only stored. It takes effect through SelectTileUI the next time
            // TileState or TileSize is set, so changing it alone does not swap the displayed tile.
            set {
                _isSingleDetector = value;
            }
        }

        /// <summary>
        /// タイルの状態を取得、または設定
        /// </summary>
        public EnumTileState TileState {
            get { return _tileState; }
            // Every assignment rebuilds the hosted tile from the current size and state, even when
            // the value is unchanged.
            set {
                _tileState = value;
                this.OnCurrentTileChanged();
            }
        }

        /// <summary>
        /// タイルのサイズを取得、または設定
        /// </summary>
        public EnumTileSize TileSize {
            get { return _tileSize; }
            set {
                // As with TileState, the hosted tile is reselected on every assignment.
                _tileSize = value;
                this.OnCurrentTileChanged();
            }
        }

        /// <summary>
        /// 親パネルを記憶
        /// </summary>
        /// <param name="tilePanel">親タイルパネル</param>
        public void SetTilePanel(ITilePanel tilePanel) {
            // ShowParamUI needs this panel and returns false while it is null.
            _parentTile = tilePanel;
        }

        /// <summary>
        /// TabPageのラベル文字取得
        /// </summary>
        /// <param name="isMulti">単体か多連装か</param>
        /// <returns>TabPageのラベル文字</returns>
        public string GetTabLabel(bool isMulti) {
            // isMulti does not affect the result. The label comes from the bound data, or is an
            // empty string without it.
            if(!CheckBindingData()) {
                return "";
            }

            return _bindingData.GetTabLabel();
        }

        /// <summary>
        /// タイルの破棄
        /// </summary>
        public void TileDisposed() {
            // Derived hooks release the tile UIs first. base.Dispose then disposes this control
            // and its designer components, and a full garbage collection is forced afterwards.
            this.OnTileDisposed();
            
            // タイル自身のDisposeを実行
            base.Dispose();

            System.GC.Collect();
        }

        #endregion
        #endregion

        #region 派生クラス用メソッド
        /// <summary>
        /// データバインディングされたデータがあるかを確認します。
        /// </summary>
        /// <returns>true：あり、false：なし</returns>
        protected bool CheckBindingData() {
            // This is the common guard used before any member of _bindingData is touched.
            return (_bindingData != null);
        }

        /// <summary>
        /// ドライバリクエストの実行要求をアプリケーションに発行
        /// </summary>
        /// <param name="identifiers">ドライバリクエスト識別子</param>
        /// <param name="driverRequestList">ドライバリクエスト要求</param>
        protected void FireDriverRequest(string[] identifiers, Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList) {
            // The list is passed by ref so a handler can replace it, but this method does not
            // return the replacement. DoDriverRequest is the path that hands the result back.
            if (DriverRequest != null) {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログ出力依頼が発生
        /// </summary>
        /// <param name="logMessage">ログ情報（日本語）</param>
        /// <param name="logEnMessage">ログ情報（英語）</param>
        protected void FireLogEntry(string logMessage, string logEnMessage) {
            // Nothing happens when no handler is attached.
            if (LogEntry != null) {
                LogEntry(logMessage, logEnMessage);
            }            
        }

        /// <summary>
        /// ダイレクトコントロール通信依頼が発生
        /// </summary>
        /// <param name="xmlData">通信要求XMLデータ</param>
        protected void FireDirectControl(string xmlData) {
            // Nothing happens when no handler is attached. Note that DoDirectControlCommand does
            // not use this event.
            if (DirectControl != null)
                DirectControl(xmlData);            
        }

        /// <summary>
        /// 通信オーダを発生
        /// </summary>
        /// <param name="xmlData">要求XMLデータ</param>
        protected void FireRequestResponse(string xmlData) {
            // This event carries every request built by DoDirectControlCommand.
            if (RequestResponse != null)
                RequestResponse(xmlData);            
        }

        /// <summary>
        /// SetConfigSettingsメソッドの派生クラス用メソッド
        /// </summary>
        /// <param name="xmlConfigSettings">xmlデータを実装した文字列</param>
        protected virtual void OnSetConfigSettings(string xmlConfigSettings) {
            // The base implementation assumes data is bound. SetConfigSettings checks this, but a
            // derived class calling it directly has to check as well.
            this._bindingData.SetConfiguration(xmlConfigSettings);
        }

        /// <summary>
        /// SetDeviceStatusメソッドの派生クラス用メソッド
        /// </summary>
        /// <param name="xmlStatus"></param>
        protected virtual void OnSetDeviceStatus(string xmlStatus) {
            // This has the same precondition as OnSetConfigSettings: _bindingData must be
            // non-null.
            this._bindingData.Set(xmlStatus);
        }

        /// <summary>
        /// タイルを消す時に呼ばれる。
        /// </summary>
        protected virtual void OnTileDisposed() {
            // Each tile is disposed and then set to null, so a second call skips it and
            // GetCurrentTile can no longer return a disposed tile.
            if(_simple != null) {
                _simple.Dispose();
                _simple = null;
            }

            if(_normal != null) {
                _normal.Dispose();
                _normal = null;
            }

            if(_detail != null) {
                _detail.Dispose();
                _detail = null;
            }

            if(_simpleL != null) {
                _simpleL.Dispose();
                _simpleL = null;
            }

            if(_normalL != null) {
                _normalL.Dispose();
                _normalL = null;
            }

            if(_detailL != null) {
                _detailL.Dispose();
                _detailL = null;
            }

            if(_tallSimple != null) {
                _tallSimple.Dispose();
                _tallSimple = null;
            }

            if (_tallNormal != null) {
                _tallNormal.Dispose();
                _tallNormal = null;
            }

            if (_tallDetail != null) {
                _tallDetail.Dispose();
                _tallDetail = null;
            }

            if(_tallSimpleL != null) {
                _tallSimpleL.Dispose();
                _tallSimpleL = null;
            }

            if (_tallNormalL != null) {
                _tallNormalL.Dispose();
                _tallNormalL = null;
            }

            if (_tallDetailL != null) {
                _tallDetailL.Dispose();
                _tallDetailL = null;
            }
        }

        /// <summary>
        /// タイルの状態もしくはサイズが変更された。
        /// </summary>
        protected virtual void OnCurrentTileChanged() {
            // A null result, meaning no UI exists for this size and state, leaves the current
            // display unchanged.
            Control tile = GetCurrentTile();

            if(tile == null) {
                return;
            }
                        
            // Layout is suspended so the remove and the add are laid out in a single pass.
            this.SuspendLayout();
            // Clear detaches the previous tile without disposing it, so it can be shown again
            // later. Tiles are disposed only in OnTileDisposed.
            this.Controls.Clear();
            this.Controls.Add(tile);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 現在のタイルの状態に応じて、タイルを取得する。
        /// </summary>
        /// <returns>現在表示状態のタイル</returns>
        private Control GetCurrentTile() {
            ITileBase ret = null;

            // The Large size selects from the fields ending in L; every other size selects from
            // the plain fields.
            if(_tileSize == EnumTileSize.Large) {
                // A state not listed here leaves ret null, so OnCurrentTileChanged keeps the old
                // tile.
                switch(_tileState) {
                    case EnumTileState.Normal:
                        ret = SelectTileUI(_tallNormalL,_normalL);
                        break;

                    case EnumTileState.Simple:
                        ret = SelectTileUI(_tallSimpleL, _simpleL);
                        break;

                    case EnumTileState.Detail:
                        ret = SelectTileUI(_tallDetailL, _detailL);
                        break;
               }
            } else {
                switch(_tileState) {
                    case EnumTileState.Normal:
                        ret = SelectTileUI(_tallNormal, _normal);
                        break;

                    case EnumTileState.Simple:
                        ret = SelectTileUI(_tallSimple, _simple);
                        break;

                    case EnumTileState.Detail:
                        ret = SelectTileUI(_tallDetail, _detail);
                        break;
                }

            }

            // A tile that is not a Control also becomes null here.
            return ret as Control;
        }

        /// <summary>
        /// シングル検出器かによって、リソースを選択する。
        /// </summary>
        /// <param name="tall">シングル検出器UI</param>
        /// <param name="usual">多連装検出器UI</param>
        /// <returns>選んだUI</returns>
        private ITileBase SelectTileUI(ITileBase tall, ITileBase usual) {
            // The tall variant is used only when it exists and IsSingleDetector is true. For
            // example, with the Detail state, a single detector and _tallDetail null, _detail is
            // returned.
            if (tall == null ) {
                return usual;
            }

            if(_isSingleDetector) {
                return tall;
            }

            return usual;            
        }

        /// <summary>
        /// 数値単位表示UIをタイル上に表示させます。
        /// </summary>
        /// <param name="paramUI">表示させるUIパーツ</param>
        /// <returns>表示の実行ができたらtrueを、できなければfalse</returns>
        protected virtual bool ShowParamUI(UserControl paramUI) {

            // Without a parent panel nothing is shown. A paramUI that does not implement
            // ITilePanelActionBase reaches ShowActionUI as null.
            if(_parentTile == null) {
                return false;
            }

            this._parentTile.ShowActionUI(paramUI as ITilePanelActionBase, true);
            return true;
        }

        /// <summary>
        /// 汎用DirectControl実行
        /// </summary>
        /// <param name="command">制御コマンド</param>
        /// <param name="data">制御対象オプション</param>
        /// <returns>実行確認</returns>
        protected bool DoDirectControlCommand(string command, string data = "") {
            // The XML goes out through the RequestResponse event. The method returns true in every
            // case, including when no handler is attached.
            string xmlRequest = ControlRequestHelper.CreateXmlRequest(command, data);
            
            FireRequestResponse(xmlRequest);

            return true;
        }

        /// <summary>
        ///  DirectControlに対してbool型を渡します。
        /// </summary>
        protected bool DoDirectControl(string id, bool data) {
            // Each overload builds the same request: resource "method" with one property, id set
            // to data, serialized into a SetProperty command.
            ResourceRequestHelper request = new ResourceRequestHelper();

            request.ResourceID = "method";
            request.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", request.Serialize());
        }

        /// <summary>
        ///  DirectControlに対してint型を渡します。
        /// </summary>
        protected bool DoDirectControl(string id, int data) {
            // This is the int form of the same SetProperty request.
            ResourceRequestHelper request = new ResourceRequestHelper();

            request.ResourceID = "method";
            request.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", request.Serialize());
        }

        /// <summary>
        ///  DirectControlに対してdouble型を渡します。
        /// </summary>
        protected bool DoDirectControl(string id, double data) {
            // This is the double form of the same SetProperty request.
            ResourceRequestHelper request = new ResourceRequestHelper();

            request.ResourceID = "method";
            request.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", request.Serialize());
        }

        /// <summary>
        ///  DirectControlに対してstring型を渡します。
        /// </summary>
        protected bool DoDirectControl(string id, string data) {
            // This is the string form of the same SetProperty request.
            ResourceRequestHelper request = new ResourceRequestHelper();

            request.ResourceID = "method";
            request.AddProperty(id, data);

            return DoDirectControlCommand("SetProperty", request.Serialize());
        }

        /// <summary>
        /// ドライバリクエスト
        /// </summary>
        protected virtual void SetDriverRequest() {
            // Only data deriving from TileDataBase receives the delegate; any other data is left
            // untouched.
            TileDataBase tile = _bindingData as TileDataBase;
            
            if(tile == null) {
                // TileDataBaseクラスでサブクラス化しているもの以外はCCを使用しない。
                return;
            }

            // From now on the data can call DoDriverRequest and get the host's driver requests
            // back synchronously.
            tile.DriverRequestDelegate = new DriverRequestDelegate(this.DoDriverRequest);
        }

        /// <summary>
        ///  ドライバリクエストの実行要求をアプリケーションに発行
        /// </summary>
        /// <param name="identifiers">ドライバリクエスト識別子</param>
        private Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] DoDriverRequest(string[] identifiers) {
            // With no handler attached, the data receives null, the same result it gets when a
            // handler leaves the list unset.
            if (DriverRequest == null) {
                return null;
            }

            // The list starts as null, and the handler fills it through the ref parameter.
            Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList = null;
            DriverRequest(identifiers, ref driverRequestList);
            return driverRequestList;
        }

        #endregion
    }
}
