/*
 * Hosts one of six tile controls and shows whichever matches the current tile size and tile state,
 * with every tile bound to one shared TileData. Configuration and device-status XML strings are
 * parsed and pushed into that TileData, and its change notifications refresh whichever tile is
 * visible. The Zero and Free buttons on a tile call back into this control. It sends a request
 * through the RequestResponse event only while TileData reports that direct control is possible.
 * TileData gets a delegate to DoDriverRequest, which forwards synchronously to the DriverRequest
 * event.
 */
namespace Calvetix.BELRARO.CBM20A.Analog {

    #region using
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.UI.StatusInterfaces;
    using Calvetix.BELRARO.CBM20A.Analog.Tiles;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.DataHelper;
    #endregion

    #region StatusUI
    #region class StatusUI
    /// <summary>
    /// ステータス表示用ユーザーコントロールです。
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile {
        private ITilePanel _tilePanel;
        private EnumTileSize _tileSize;
        /// <summary>
        /// Starts in the Normal state, so the first tile shown is a normal tile of the default
        /// size.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;

        /// <summary>
        /// The three plain fields are the standard-size tiles and the L-suffixed ones are the Large
        /// variants. All six are created once and kept alive while hidden, so switching back to one
        /// shows data already bound.
        /// </summary>
        private TileBase _normalTile;
        private TileBase _simpleTile;
        private TileBase _detailTile;
        private TileBase _normalTileL;
        private TileBase _simpleTileL;
        private TileBase _detailTileL;
        /// <summary>
        /// The single instance used as the binding source of all six tiles, so one status update
        /// reaches every view.
        /// </summary>
        private TileData _tileData;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// _tileData and its delegate must exist before InitializeTile, because that method binds
        /// every tile to this instance.
        /// </summary>
        public StatusUI() {
            _tileData = new TileData();
            _tileData.DriverRequestDelegate = new DriverRequestDelegate(DoDriverRequest);
            InitializeComponent();
            InitializeTile();
        }

        #region driver request

        /// <summary>
        /// Returns null when nothing subscribes to DriverRequest. Otherwise it hands the subscriber
        /// an array with one slot per identifier, to fill or replace.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers) {

            if (DriverRequest == null) {
                return null;

            } else {
                // Sized from identifiers.Length; for two identifiers the handler receives a
                // two-element array of nulls.
                IUCDriverRequest[] result = new IUCDriverRequest[identifiers.Length];
                // 同期呼び出しをして呼び出し後にresultを渡す
                DriverRequest(identifiers, ref result);
                // Whatever the handler left in result, including a replacement array assigned
                // through ref, is returned once the handler has returned.
                return result;
            }
        }
        #endregion driver request

        /// <summary>
        /// タイルが破棄された際、子要素を破棄します。
        /// </summary>
        public void TileDisposed() {
            // Each tile is disposed and its field nulled, so after this CurrentTile yields null.
            if (_normalTile != null) {
                _normalTile.Dispose();
                _normalTile = null;
            }
            if (_simpleTile != null) {
                _simpleTile.Dispose();
                _simpleTile = null;
            }
            if (_detailTile != null) {
                _detailTile.Dispose();
                _detailTile = null;
            }
            if (_normalTileL != null) {
                _normalTileL.Dispose();
                _normalTileL = null;
            }
            if (_simpleTileL != null) {
                _simpleTileL.Dispose();
                _simpleTileL = null;
            }
            if (_detailTileL != null) {
                _detailTileL.Dispose();
                _detailTileL = null;
            }
            // Disposes this control itself after its tiles, then forces a garbage collection.
            base.Dispose();

            GC.Collect();
        }

        #region IUCUIStatusControlBase

        public void SetConfigSettings(string xmlConfigSettings) {
            object reObj;
            // XML that fails to parse is ignored and the previous configuration stays in effect.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out reObj)) {
                return;
            }

            ConfigData data = reObj as ConfigData;
            SetConfigData(data);
        }

        public void SetDeviceStatus(string xmlStatus) {
            object reObj;
            // Status XML that fails to parse is dropped, leaving the displayed values unchanged.
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out reObj)) {
                return;
            }

            StatusData data = reObj as StatusData;
            SetStatusData(data);
        }

        public void ShowHelp() {
        }
        #endregion

        #region IUCUIStatusControlEvents
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;

        public void ReturnedRequestResponse(string xmlResponse) {
        }

        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region ITilePanelTile
        public EnumTileState TileState {
            get {
                return this._tileState;
            }
            set {
                // Setting the same state again does nothing. A real change swaps the visible tile.
                if (_tileState == value) {
                    return;
                }

                _tileState = value;

                OnCurrentTileChanged();
            }
        }

        public EnumTileSize TileSize {
            get {
                return this._tileSize;
            }
            set {
                // As with TileState, only an actual size change rebuilds the visible tile.
                if (_tileSize == value) {
                    return;
                }

                _tileSize = value;

                OnCurrentTileChanged();
            }
        }

        public void SetTilePanel(ITilePanel tilePanel) {
            this._tilePanel = tilePanel;
        }

        /// <summary>
        /// Returns "AD" whatever isMulti is.
        /// </summary>
        public string GetTabLabel(bool isMulti) {
            return "AD";
        }
        #endregion

        private UserControl CurrentTile {
            get {
                // Large size picks an L-suffixed tile. An unlisted state falls back to the normal
                // tile of the same size.
                if (_tileSize == EnumTileSize.Large) {
                    switch (this._tileState) {
                        case EnumTileState.Normal:
                            return _normalTileL;
                        case EnumTileState.Simple:
                            return _simpleTileL;
                        case EnumTileState.Detail:
                            return _detailTileL;
                    }

                    return _normalTileL;

                } else {
                    switch (this._tileState) {
                        case EnumTileState.Normal:
                            return _normalTile;
                        case EnumTileState.Simple:
                            return _simpleTile;
                        case EnumTileState.Detail:
                            return _detailTile;
                    }
                }

                // Reached for a non-Large size whose state matches none of the three cases.
                return _normalTile; // Fallback
            }
        }

        /// <summary>
        /// Creates all six tiles, gives each a back-reference to this control and binds each to
        /// _tileData, then shows the tile chosen by the current size and state.
        /// </summary>
        private void InitializeTile() {
            // タイルのインスタンスを生成
            _normalTile = new AnalogNormalTile();
            _simpleTile = new AnalogSimpleTile();
            _detailTile = new AnalogDetailTile();
            _normalTileL = new L_AnalogNormalTile();
            _simpleTileL = new L_AnalogSimpleTile();
            _detailTileL = new L_AnalogDetailTile();

            // バインディングデータ設定
            _normalTile.SetStatusUI(this);
            _normalTile.BindingSource.DataSource = _tileData;
            _simpleTile.SetStatusUI(this);
            _simpleTile.BindingSource.DataSource = _tileData;
            _detailTile.SetStatusUI(this);
            _detailTile.BindingSource.DataSource = _tileData;
            _normalTileL.SetStatusUI(this);
            _normalTileL.BindingSource.DataSource = _tileData;
            _simpleTileL.SetStatusUI(this);
            _simpleTileL.BindingSource.DataSource = _tileData;
            _detailTileL.SetStatusUI(this);
            _detailTileL.BindingSource.DataSource = _tileData;

            OnCurrentTileChanged();
        }

        private void SetConfigData(ConfigData data) {
            _tileData.SetConfigData(data);
        }

        private void SetStatusData(StatusData data) {
            // Control is only treated as held when something subscribes to RequestResponse, the
            // event that Zero and Free use to send requests. It is set before the status is
            // applied.
            _tileData.HasControl = (RequestResponse != null);
            _tileData.SetStatusData(data);
        }

        private void OnCurrentTileChanged() {
            this.SuspendLayout();
            // Clear only removes the current tile from the control collection without disposing
            // it, so the tile can be shown again later.
            this.Controls.Clear();
            this.Controls.Add(CurrentTile);
            this.ResumeLayout(false);
            // ResumeLayout(false) skips the pending layout and PerformLayout then lays out once
            // with the newly added tile.
            this.PerformLayout();
        }

        private void DoCommand_Zero() {
            if (RequestResponse != null) {
                // Passes the command name "Zero" with an empty argument to ControlRequestHelper
                // and raises RequestResponse with the resulting XML.
                string requestXml = ControlRequestHelper.CreateXmlRequest("Zero", string.Empty);
                RequestResponse(requestXml);
            }
        }

        private void DoCommand_Free() {
            if (RequestResponse != null) {
                string requestXml = ControlRequestHelper.CreateXmlRequest("Free", string.Empty);
                RequestResponse(requestXml);
            }
        }

        /// <summary>
        /// 操作できるかどうか
        /// </summary>
        private bool CanDirectControl {
            // True only while control is held, a value is available and the key lock is off.
            get { return this._tileData.CanDirectControl; }
        }

        /// <summary>
        /// Zero
        /// </summary>
        internal void buttonZero_Click() {
            // Repeats the condition that the tile buttons' Enabled binding uses, so a click
            // arriving while control is unavailable sends nothing.
            if (this.CanDirectControl) {
                this.DoCommand_Zero();
            }
        }

        /// <summary>
        /// Free
        /// </summary>
        internal void buttonFree_Click() {
            // Same guard as buttonZero_Click, applied to the Free command.
            if (this.CanDirectControl) {
                this.DoCommand_Free();
            }
        }

        /// <summary>
        /// LCInterfaceへの通知処理を行います。
        /// </summary>
        /// <param name="identifiers">識別子のリスト</param>
        /// <param name="driverRequestList">IRCDriverRequest の配列</param>

        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList) {
            // driverRequestList is passed by ref, but a replacement array assigned by a handler
            // only changes this method's parameter, not the caller's variable.
            if (DriverRequest != null) {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireLogEntry(string logMessage, string logEnMessage) {
            if (LogEntry != null) {
                LogEntry(logMessage, logEnMessage);
            }
        }

        private void FireDirectControl(string xmlData) {
            if (DirectControl != null) {
                DirectControl(xmlData);
            }
        }

        private void FireRequestResponse(string xmlData) {
            if (RequestResponse != null) {
                RequestResponse(xmlData);
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed before the base control releases its own
            // resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
            this.SuspendLayout();
            // 
            // StatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.MaximumSize = new System.Drawing.Size(445, 105);
            this.MinimumSize = new System.Drawing.Size(105, 75);
            this.Name = "StatusUI";
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion class StatusUI
    #endregion StatusUI
}
