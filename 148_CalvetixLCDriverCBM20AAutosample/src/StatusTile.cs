/*
 * Presents the autosampler status tile: it builds a StatusTileData, wraps it in a StatusTileUIData
 * and shows that through a SamplerTile user control whose DataContext is the UI data. Nearly every
 * IStatusPanel member forwards to the tile data. The status-control events and methods cast the
 * tile data to IUCUIStatusControl on each call and do nothing when the cast gives null. The
 * action, status and error events attach straight to the tile data's own events. Only
 * UpdateTileState targets the UI data, and GetTile returns the same control on every call.
 */
using System;
using System.Windows.Controls;
using Calvetix.LCDriver.CBM20A.Autosampler.StatusTileUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using UCIFStatus = Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Custom Tile for CBM20A.Autosampler monitor
    /// </summary>
    public class StatusTile : IStatusPanel
    {
        #region Private Fields 
        private readonly UserControl _samplerTile;
        private readonly StatusTileUIData _tileUIData;

        /// <summary>
        /// This is declared as IStatusTile but is always a StatusTileData, which the constructor's
        /// cast relies on; every forwarded event and method goes to this one object.
        /// </summary>
        private readonly IStatusTile _tileData;
        #endregion

        /// <summary>
        /// Custom Monitor Constructor
        /// </summary>
        public StatusTile()
        {
            this._tileData = new StatusTileData();

            this._tileUIData = new StatusTileUIData();
            // The cast cannot fail, because the field received a StatusTileData just above;
            // SetData links the UI data to the tile data before the control is created with it as
            // DataContext.
            this._tileUIData.SetData((StatusTileData)this._tileData);

            // The control binds to the UI data, not to the tile data, so what appears on screen
            // comes through StatusTileUIData.
            this._samplerTile = new SamplerTile()
                                    {
                                        DataContext = this._tileUIData,
                                    };
        }

        #region Implementation of IStatusPanel

        #region UCIFStatus.IUCUIStatusControlEvents

        /// <summary>
        /// UCIFStatus.IUCUIStatusControlEventsイベント。
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                // The handler is attached to the tile data's own event, so StatusTile keeps no
                // subscriber list; if the tile data is not an IUCUIStatusControl, the handler is
                // dropped without error.
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.DriverRequest += value;
                }
            }

            remove
            {
                // Removal forwards the same way, so it only detaches a delegate that the add path
                // attached to the tile data.
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.DriverRequest -= value;
                }
            }
        }

        /// <summary>
        /// LogEntryイベント。
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add
            {
                // This forwards like DriverRequest: handlers live on the tile data and are ignored
                // when it lacks IUCUIStatusControl.
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.LogEntry += value;
                }
            }

            remove
            {
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.LogEntry -= value;
                }
            }
        }

        /// <summary>
        /// DirectControlイベント。
        /// </summary>
        public event DirectControlEventHandler DirectControl
        {
            add
            {
                // This event forwards in the same way as the other status-control events.
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.DirectControl += value;
                }
            }

            remove
            {
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.DirectControl -= value;
                }
            }
        }

        /// <summary>
        /// RequestResponseイベント。
        /// </summary>
        public event RequestResponseEventHandler RequestResponse
        {
            add
            {
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.RequestResponse += value;
                }
            }

            remove
            {
                var control = _tileData as UCIFStatus.IUCUIStatusControl;
                if (control != null)
                {
                    control.RequestResponse -= value;
                }
            }
        }
        #endregion

        #region UCIFStatus.IUCUIStatusControl

        /// <summary>
        /// Configuration開いたときに、現在有効の設定値通知を受け取ります。
        /// </summary>
        /// <param name="xmlConfigSettings">XmlConfigSettingsデータ。型である、XmlConfigSettingsTypeを使って、アプリケーション側で逆シリアル化できます。</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The settings are passed on unchanged, and they are discarded when the tile data is
            // not an IUCUIStatusControl.
            var control = _tileData as UCIFStatus.IUCUIStatusControl;
            if (control != null)
            {
                control.SetConfigSettings(xmlConfigSettings);
            }
        }

        /// <summary>
        /// 変更があるときに、このメソッドはアプリケーションによって呼び出されます。ステータスを見るのに関して、このメソッドはかならず呼び出されます。
        /// </summary>
        /// <param name="xmlStatus">XmlStatusデータ。型である、XmlStatusTypeを使って、アプリケーション側で逆シリアル化できます。</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            var control = _tileData as UCIFStatus.IUCUIStatusControl;
            if (control != null)
            {
                // The status XML is handed on without parsing, and StatusTile keeps no copy of it.
                control.SetDeviceStatus(xmlStatus);
            }
        }

        /// <summary>
        /// ヘルプのクリックしたメニュが、これが呼び出されます。
        /// </summary>
        public void ShowHelp()
        {
            var control = _tileData as UCIFStatus.IUCUIStatusControl;
            if (control != null)
            {
                // Like the other forwarded calls, this does nothing when the cast gives null.
                control.ShowHelp();
            }
        }

        /// <summary>
        /// 画面起動中にドライバからの応答を受け取ります。
        /// </summary>
        /// <param name="xmlResponse">ResponseItemTypeを逆シリアル化できたシリアル化する文字列。</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            var control = _tileData as UCIFStatus.IUCUIStatusControl;
            if (control != null)
            {
                control.ReturnedRequestResponse(xmlResponse);
            }
        }
        #endregion

        /// <summary>
        /// ユーザーコントロール取得
        /// </summary>
        /// <returns></returns>
        public UserControl GetTile()
        {
            // This is always the instance created in the constructor, so every caller shares one
            // control.
            return this._samplerTile;
        }

        /// <summary>
        /// タイルデータの状態を更新、UI側の状態も自然と変わる
        /// </summary>
        /// <param name="tileState"></param>
        public void UpdateTileState(EnumTileState tileState)
        {
            // Unlike the other members, this writes to the UI data rather than to the tile data.
            this._tileUIData.TileState = tileState;
        }

        /// <summary>
        /// ShowActionControlイベント。
        /// </summary>
        public event EventHandler<ShowActionControlEventArgs> ShowActionControl
        {
            // These action and status events are members of IStatusTile itself, so they forward
            // without a cast and no handler is dropped.
            add { this._tileData.ShowActionControl += value; }
            remove { this._tileData.ShowActionControl -= value; }
        }
        
        /// <summary>
        /// AddActionイベント。
        /// </summary>
        public event EventHandler<AddActionEventArgs> AddAction
        {
            add { this._tileData.AddAction += value; }
            remove { this._tileData.AddAction -= value; }
        }
        
        /// <summary>
        /// GetActionRequestedイベント。
        /// </summary>
        public event Func<EnumActionType, Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase> GetActionRequested
        {
            add { this._tileData.GetActionRequested += value; }
            remove { this._tileData.GetActionRequested -= value; }
        }
        
        /// <summary>
        /// UpdateSystemStatusイベント。
        /// </summary>
        public event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus
        {
            add { this._tileData.UpdateSystemStatus += value; }
            remove { this._tileData.UpdateSystemStatus -= value; }
        }
        
        /// <summary>
        /// UpdateErrorCodeイベント。
        /// </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode
        {
            add { this._tileData.UpdateErrorCode += value; }
            remove { this._tileData.UpdateErrorCode -= value; }
        }

        /// <summary>
        /// UpdatePDAErrorCodeイベント。
        /// </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode
        {
            add { this._tileData.UpdatePDAErrorCode += value; }
            remove { this._tileData.UpdatePDAErrorCode -= value; }
        }

        /// <summary>
        /// StatusSILChangedイベント。
        /// </summary>
        public event EventHandler<StatusSILChangedEventArgs> StatusSILChanged
        {
            // StatusSILChanged and StatusPDAChanged also forward directly to the tile data.
            add { _tileData.StatusSILChanged += value; }
            remove { _tileData.StatusSILChanged -= value; }
        }

        /// <summary>
        /// StatusPDAChangedイベント。
        /// </summary>
        public event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged
        {
            add { _tileData.StatusPDAChanged += value; }
            remove { _tileData.StatusPDAChanged -= value; }
        }
        
        /// <summary>
        /// タブ名取得処理
        /// </summary>
        /// <param name="isMulti"></param>
        /// <returns></returns>
        public string GetTabLabel(bool isMulti)
        {
            // The label text, including the form that isMulti selects, comes entirely from the
            // tile data.
            return _tileData.GetTabLabel(isMulti);
        }
        #endregion
    }

}
