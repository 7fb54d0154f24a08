/*
 * Wraps a detector status tile for the host. The constructor creates one StatusTileData model and
 * passes it to a StatusTileUIData view model, which becomes the DataContext of a RidTile control
 * that GetTile returns. Host calls and event subscriptions are forwarded to the model. The first
 * four events and the configuration, status, help and response methods go through the model's
 * IUCUIStatusControl interface and do nothing if that cast yields null. The remaining events and
 * GetTabLabel go through IStatusTile directly. UpdateTileState is the only member that writes to
 * the view model instead of the model.
 */
using System;
using System.Windows.Controls;
using Calvetix.LCDriver.CBM20A.RID.StatusTileUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID
{
    public class StatusTile : IStatusPanel
    {
        /// <summary>
        /// The control handed to the host; it is bound to _tileUIData and not to the model
        /// directly.
        /// </summary>
        private readonly UserControl _ridTile;
        private readonly StatusTileUIData _tileUIData;
        /// <summary>
        /// Typed as IStatusTile so the later events can be forwarded without a cast; the other
        /// members cast it to IUCUIStatusControl on each call.
        /// </summary>
        private readonly IStatusTile _tileData;

        /// <summary>
        /// The order here is required: the model must exist before SetData links it to the view
        /// model, and the view model must exist before it becomes the DataContext. The cast to
        /// StatusTileData always succeeds because _tileData was created as one on the line above.
        /// </summary>
        public StatusTile()
        {
            _tileData = new StatusTileData();
            _tileUIData = new StatusTileUIData();
            _tileUIData.SetData( (StatusTileData)_tileData );
            _ridTile = new RidTile { DataContext = _tileUIData };
        }

        /// <summary>
        /// DriverRequestイベント
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                // A null cast result means the handler is silently not attached, and the matching
                // remove is then also a no-op. The same pattern repeats in the next three events.
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.DriverRequest += value;
            }
            remove
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.DriverRequest -= value;
            }
        }

        /// <summary>
        /// LogEntryイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.LogEntry += value;
            }
            remove
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.LogEntry -= value;
            }
        }

        /// <summary>
        /// DirectControlイベント
        /// </summary>
        public event DirectControlEventHandler DirectControl
        {
            add
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.DirectControl += value;
            }
            remove
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.DirectControl -= value;
            }
        }

        /// <summary>
        /// RequestResponseイベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse
        {
            add
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.RequestResponse += value;
            }
            remove
            {
                var ctrl = _tileData as IUCUIStatusControl;
                if (ctrl != null) ctrl.RequestResponse -= value;
            }
        }

        /// <summary>
        /// コンフィグレーション設定情報取得メソッド
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The raw XML is passed through unparsed; parsing, and ignoring input that does not
            // parse, happen in the model.
            var ctrl = _tileData as IUCUIStatusControl;
            if (ctrl != null) ctrl.SetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// ステータス情報取得メソッド
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Each status string reaches the model's SetDeviceStatus, which decides between the
            // offline, first-online and update paths.
            var ctrl = _tileData as IUCUIStatusControl;
            if (ctrl != null) ctrl.SetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// ヘルプ表示メソッド
        /// </summary>
        public void ShowHelp()
        {
            var ctrl = _tileData as IUCUIStatusControl;
            if (ctrl != null) ctrl.ShowHelp();
        }

        /// <summary>
        /// 応答取得メソッド
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // In StatusTileData the override does not read the XML; any response only re-enables
            // auto purge.
            var ctrl = _tileData as IUCUIStatusControl;
            if (ctrl != null) ctrl.ReturnedRequestResponse(xmlResponse);
        }

        /// <summary>
        /// ステータスタイルの差し替えに使用する
        /// </summary>
        public UserControl GetTile() => _ridTile;
        /// <summary>
        /// Sets the state on the view model rather than the model, with no interface check.
        /// </summary>
        public void UpdateTileState(EnumTileState tileState) => _tileUIData.TileState = tileState;

        /// <summary>
        /// 制御Action画面表示依頼
        /// </summary>
        public event EventHandler<ShowActionControlEventArgs> ShowActionControl
        {
            // No cast is needed for this event and those after it, because they are declared on
            // IStatusTile, the field's declared type.
            add => _tileData.ShowActionControl += value;
            remove => _tileData.ShowActionControl -= value;
        }

        /// <summary>
        /// Sequence追加依頼
        /// </summary>
        public event EventHandler<AddActionEventArgs> AddAction
        {
            add => _tileData.AddAction += value;
            remove => _tileData.AddAction -= value;
        }

        /// <summary>
        /// Sequence情報取得
        /// </summary>
        public event Func<EnumActionType, IUCGenericItemBase> GetActionRequested
        {
            add => _tileData.GetActionRequested += value;
            remove => _tileData.GetActionRequested -= value;
        }

        /// <summary>
        /// Systemステータス更新依頼
        /// </summary>
        public event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus
        {
            add => _tileData.UpdateSystemStatus += value;
            remove => _tileData.UpdateSystemStatus -= value;
        }

        /// <summary>
        /// エラーコード更新依頼
        /// </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode
        {
            add => _tileData.UpdateErrorCode += value;
            remove => _tileData.UpdateErrorCode -= value;
        }

        /// <summary>
        /// PDA用エラーコード更新依頼
        /// </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode
        {
            add => _tileData.UpdatePDAErrorCode += value;
            remove => _tileData.UpdatePDAErrorCode -= value;
        }

        /// <summary>
        /// SiLのステータスに変更があったときに発生させるイベント
        /// Moduleを初期化する
        /// </summary>
        public event EventHandler<StatusSILChangedEventArgs> StatusSILChanged
        {
            add => _tileData.StatusSILChanged += value;
            remove => _tileData.StatusSILChanged -= value;
        }

        /// <summary>
        /// PDAのステータスに変更があったときに発生させるイベント
        /// Moduleを初期化する
        /// </summary>
        public event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged
        {
            add => _tileData.StatusPDAChanged += value;
            remove => _tileData.StatusPDAChanged -= value;
        }
        /// <summary>
        /// The model ignores isMulti and always returns the same label.
        /// </summary>
        public string GetTabLabel( bool isMulti )=> _tileData.GetTabLabel( isMulti );
    }
}
