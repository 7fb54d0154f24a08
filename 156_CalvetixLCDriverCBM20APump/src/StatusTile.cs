/*
 * Presents a pump status tile in WPF by wrapping two objects: a StatusTileData that takes the
 * config and status XML and whose events the tile re-exposes, and a StatusTileUIData bound as the
 * DataContext of a PumpTile control. Members of IStatusTile go straight to the data object.
 * Members of IUCUIStatusControl are reached through an as-cast and skipped when the data object
 * does not implement that interface. Tile state is kept on the UI data and read back when building
 * the tab label.
 */
using System;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.LCDriver.CBM20A.Pump.StatusTileUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// ポンプタイルクラス
    /// </summary>
    public class StatusTile:IStatusPanel,IStatusTile,IUCUIStatusControl
	{
        private readonly System.Windows.Controls.UserControl _pumpTile;
        private readonly StatusTileUIData _tileUiData;
        private readonly IStatusTile _tileData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusTile()
        {
            // Order matters: the data object exists before the UI data is bound to it, and the
            // view receives the UI data as its DataContext last. The cast holds because _tileData
            // was just created as a StatusTileData.
            _tileData = new StatusTileData();
            _tileUiData = new StatusTileUIData();
            _tileUiData.SetData((StatusTileData)_tileData);
            _pumpTile = new PumpTile { DataContext = _tileUiData };
        }

        #region メソッド

        /// <summary>
        /// 装置情報をセット(戻り型なし)
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The config goes to the data object first, and the UI data is initialized afterwards,
            // even when the data object does not implement IUCUIStatusControl.
            IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
            if (iControl != null)
                iControl.SetConfigSettings(xmlConfigSettings);
            _tileUiData.Initialize();
        }

        /// <summary>
        /// ステータス情報をセット（戻り値なし）
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Only the data object receives the status XML; the UI data is not initialized again
            // here.
            IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
            if (iControl != null)
                (iControl).SetDeviceStatus(xmlStatus);
        }

        public void ShowHelp()
        {
            IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
            if (iControl != null)
                iControl.ShowHelp();
        }

        /// <summary>
        /// A response to an earlier request is handed to the data object when it implements
        /// IUCUIStatusControl, and is dropped otherwise.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
            if (iControl != null)
                (iControl).ReturnedRequestResponse(xmlResponse);
        }

        #endregion

        #region IStatusTile メンバー

        /// <summary>
        /// Returns the same control instance, built in the constructor, on every call.
        /// </summary>
        public System.Windows.Controls.UserControl GetTile()
        {
            return _pumpTile;
        }

        /// <summary>
        /// The state lives on the UI data, where GetTabLabel later reads it.
        /// </summary>
        public void UpdateTileState(EnumTileState tileState)
        {
            _tileUiData.TileState = tileState;
        }

        #endregion

        #region IStatusTileEvent メンバー

        /// <summary>
        /// Events of IStatusTile are forwarded straight to the data object, so handlers are
        /// attached there rather than to this wrapper.
        /// </summary>
        public event EventHandler<ShowActionControlEventArgs> ShowActionControl
        {
            add { _tileData.ShowActionControl += value; }
            remove { _tileData.ShowActionControl -= value; }
        }

        public event EventHandler<AddActionEventArgs> AddAction
        {
            add { _tileData.AddAction += value; }
            remove { _tileData.AddAction -= value; }
        }

        public event Func<EnumActionType, Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase> GetActionRequested
        {
            add { _tileData.GetActionRequested += value; }
            remove { _tileData.GetActionRequested -= value; }
        }

        public event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus
        {
            add { _tileData.UpdateSystemStatus += value; }
            remove { _tileData.UpdateSystemStatus -= value; }
        }

        #endregion

        #region IUCUIStatusBaseEvents メンバー

        /// <summary>
        /// Events of IUCUIStatusControl are attached only if the data object implements that
        /// interface; otherwise add and remove do nothing and the handler is never attached.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.DriverRequest += value;
            }
            remove
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.DriverRequest -= value;
            }
        }

        public event LogEntryEventHandler LogEntry
        {
            add
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.LogEntry += value;
            }
            remove
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.LogEntry -= value;
            }
        }
        #endregion

        #region IUCUIStatusControlEvent メンバー

        public event DirectControlEventHandler DirectControl
        {
            add
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.DirectControl += value;
            }
            remove
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.DirectControl -= value;
            }
        }

        public event RequestResponseEventHandler RequestResponse
        {
            add
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.RequestResponse += value;
            }
            remove
            {
                IUCUIStatusControl iControl = _tileData as IUCUIStatusControl;
                if (iControl != null)
                    iControl.RequestResponse -= value;
            }
        }


        public event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode
        {
            add { _tileData.UpdateErrorCode += value; }
            remove { _tileData.UpdateErrorCode -= value; }
        }

        public event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode
        {
            add { _tileData.UpdatePDAErrorCode += value; }
            remove { _tileData.UpdatePDAErrorCode -= value; }
        }

        /// <summary>
        /// These change events are likewise subscribed on the data object.
        /// </summary>
        public event EventHandler<StatusSILChangedEventArgs> StatusSILChanged
        {
            add { _tileData.StatusSILChanged += value; }
            remove { _tileData.StatusSILChanged -= value; }
        }

        public event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged
        {
            add { _tileData.StatusPDAChanged += value; }
            remove { _tileData.StatusPDAChanged -= value; }
        }
        #endregion

        #region IStatusPanel メンバー

        public string GetTabLabel(bool isMulti)
        {
            // The analysis-mode flag comes from the tile state last set by UpdateTileState. A data
            // object that is not a StatusTileData yields an empty label.
            var isAnalysisMode = _tileUiData.TileState == EnumTileState.TILE_STATE_ANALYSIS_MODE;
            var iStatusPanel = _tileData as StatusTileData;
            return iStatusPanel == null ? "" : iStatusPanel.GetTabLabel(isAnalysisMode);
        }

        #endregion

 
	}
}
