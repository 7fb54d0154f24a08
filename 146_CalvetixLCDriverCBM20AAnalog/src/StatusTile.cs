/*
 * Builds one analog status tile from three parts: a StatusTileData that holds device state, a
 * StatusTileUIData view model that mirrors it, and an AnalogTile view bound to that view model.
 * Callers never touch the data object or the view model directly; every event and method of the
 * panel is forwarded to the data object. Config XML, status XML, help requests and request
 * responses all go to the data object. The data object then raises property changes, which the
 * view model picks up and shows. Tile state is the only value pushed straight into the view model.
 */
using System;
using System.Windows.Controls;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.Analog.StatusTileUI;
using Calvetix.LCDriver.LCBase.LcUICommon;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;


namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// ステータスタイルUIコントロール
    /// </summary>
    public class StatusTile : IStatusPanel
    {
        #region Fields

        /// <summary>
        /// This is the view returned by GetTile. It is created once, and its DataContext is the
        /// view model held below.
        /// </summary>
        private readonly UserControl _analogTile;
        private readonly StatusTileUIData _tileUIData;
        /// <summary>
        /// Typed as IStatusTile but always created as a StatusTileData, and the constructor's cast
        /// relies on that. Every forwarded member goes through this object.
        /// </summary>
        private readonly IStatusTile _tileData;
        #endregion


        #region Constructors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusTile()
        {
            // The data object must exist before SetData runs, so that the view model can attach
            // its change listener to it. The cast two lines down succeeds only because this is a
            // StatusTileData.
            this._tileData = new StatusTileData();
            this._tileUIData = new StatusTileUIData();
            // SetData also creates the ZERO and FREE commands. Those command properties raise no
            // change notification, so this call has to come before the view gets its DataContext;
            // otherwise the buttons would bind to null commands.
            this._tileUIData.SetData((StatusTileData)this._tileData);
            this._analogTile = new AnalogTile
            {
                DataContext = this._tileUIData
            };
        }

        #endregion


        #region

        /// <summary>
        /// ドライバ制御要求イベント
        /// </summary>
        public event global::Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest
        {
            // Subscriptions to this event and the next three are forwarded only when the data
            // object implements IUCUIStatusControl. Otherwise add and remove do nothing and raise
            // no error, so the handler is never called.
            add
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.DriverRequest += value;
                }
            }

            remove
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.DriverRequest -= value;
                }
            }
        }

        /// <summary>
        /// ログ書込み要求イベント
        /// </summary>
        public event global::Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry
        {
            add
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.LogEntry += value;
                }
            }

            remove
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.LogEntry -= value;
                }
            }
        }

        /// <summary>
        /// 直接制御要求イベント
        /// </summary>
        public event global::Calvetix.UniversalControl.Types.DirectControlEventHandler DirectControl
        {
            add
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.DirectControl += value;
                }
            }

            remove
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.DirectControl -= value;
                }
            }
        }

        /// <summary>
        /// リクエストレスポンスイベント
        /// </summary>
        public event global::Calvetix.UniversalControl.Types.RequestResponseEventHandler RequestResponse
        {
            add
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.RequestResponse += value;
                }
            }

            remove
            {
                IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

                if (control != null)
                {
                    control.RequestResponse -= value;
                }
            }
        }

        #endregion


        #region Public methods

        /// <summary>
        /// 機種・構成毎の情報設定処理
        /// </summary>
        /// <param name="xmlConfigSettings">機種・構成定義パラメータ</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The XML is passed on unchanged. As with the other forwarding methods here, it is
            // silently dropped when the data object does not implement IUCUIStatusControl.
            IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

            if (control != null)
            {
                control.SetConfigSettings(xmlConfigSettings);
            }
        }


        /// <summary>
        /// ステータス設定処理
        /// </summary>
        /// <param name="xmlStatus">ステータス</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Status XML follows the same path and is dropped in the same way when the cast fails.
            IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

            if (control != null)
            {
                control.SetDeviceStatus(xmlStatus);
            }
        }


        /// <summary>
        /// ステータスパネル用ヘルプ表示
        /// </summary>
        public void ShowHelp()
        {
            IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

            if (control != null)
            {
                control.ShowHelp();
            }
        }


        /// <summary>
        /// リクエストレスポンス処理
        /// </summary>
        /// <param name="xmlResponse">リクエストレスポンス情報</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            IUCUIStatusControl control = this._tileData as IUCUIStatusControl;

            if (control != null)
            {
                control.ReturnedRequestResponse(xmlResponse);
            }
        }

        /// <summary>
        /// Tile View を返します
        /// </summary>
        public UserControl GetTile()
        {
            // Returns the same instance on every call, because the view is never recreated.
            return this._analogTile;
        }


        /// <summary>
        /// Tile state is the only value set on the view model directly rather than through the data
        /// object. The view model raises TileState only when the value actually changes.
        /// </summary>
        public void UpdateTileState(EnumTileState tileState)
        {
            this._tileUIData.TileState = tileState;
        }

        #endregion


        #region IStatusTile reference

        /// <summary>
        /// The events in this region are forwarded straight to _tileData without a cast, because
        /// IStatusTile declares them. A handler added here is attached to the data object itself.
        /// </summary>
        public event EventHandler<ShowActionControlEventArgs> ShowActionControl
        {
            add
            {
                this._tileData.ShowActionControl += value;
            }
            remove
            {
                this._tileData.ShowActionControl -= value;
            }
        }

        public event EventHandler<AddActionEventArgs> AddAction
        {
            add
            {
                this._tileData.AddAction += value;
            }
            remove
            {
                this._tileData.AddAction -= value;
            }
        }

        /// <summary>
        /// This event is Func-typed: the data object invokes its handlers to fetch an action item
        /// for the given EnumActionType. If several handlers are attached, the multicast invocation
        /// returns only the last handler's result.
        /// </summary>
        public event Func<EnumActionType, global::Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase> GetActionRequested
        {
            add
            {
                this._tileData.GetActionRequested += value;
            }
            remove
            {
                this._tileData.GetActionRequested -= value;
            }
        }

        public event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus
        {
            add
            {
                this._tileData.UpdateSystemStatus += value;
            }
            remove
            {
                this._tileData.UpdateSystemStatus -= value;
            }
        }

        public event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode
        {
            add
            {
                this._tileData.UpdateErrorCode += value;
            }
            remove
            {
                this._tileData.UpdateErrorCode -= value;
            }
        }

        /// <summary>
        /// Uses the same event-args type as UpdateErrorCode but is a separate event on the data
        /// object.
        /// </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode
        {
            add
            {
                this._tileData.UpdatePDAErrorCode += value;
            }
            remove
            {
                this._tileData.UpdatePDAErrorCode -= value;
            }
        }

        public event EventHandler<StatusSILChangedEventArgs> StatusSILChanged
        {
            add
            {
                this._tileData.StatusSILChanged += value;
            }
            remove
            {
                this._tileData.StatusSILChanged -= value;
            }
        }

        public event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged
        {
            add
            {
                this._tileData.StatusPDAChanged += value;
            }
            remove
            {
                this._tileData.StatusPDAChanged -= value;
            }
        }

        /// <summary>
        /// For this tile the data object returns the fixed label "AD", whatever isMulti is.
        /// </summary>
        public string GetTabLabel(bool isMulti)
        {
            return this._tileData.GetTabLabel(isMulti);
        }

        #endregion


    }
}
