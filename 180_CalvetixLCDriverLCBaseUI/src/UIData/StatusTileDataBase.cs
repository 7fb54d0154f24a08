/*
 * Serves as the abstract base for status tile view models: it relays driver-side notifications to
 * the hosting UI through events and sends control requests outward. Concrete tiles receive
 * configuration and device status as XML strings. They then call the protected Fire helpers to
 * raise UI events for the action panel, the action menu, system status, error codes and SIL/PDA
 * transitions, and call the DoDirectControl overloads to send SetProperty commands. Every event
 * raised here is checked for subscribers first, so with no handlers attached those calls do
 * nothing. The constructor points DriverRequestDelegate at a private method that forwards to the
 * DriverRequest event.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public abstract class StatusTileDataBase : TileDataBase, INotifyPropertyChanged, IStatusTile,
        IUCUIStatusControl
    {
        /// <summary>
        /// Abstract, so each concrete tile parses the XML configuration itself; this base keeps no
        /// copy of it.
        /// </summary>
        public abstract void SetConfigSettings(string xmlConfigSettings);
        /// <summary>
        /// Each concrete tile decides how an XML status string maps onto its display and onto the
        /// Fire helpers below.
        /// </summary>
        public abstract void SetDeviceStatus(string xmlStatus);

        /// <summary> コンストラクタ </summary>
        protected StatusTileDataBase() {
            // Set in the constructor so the delegate is usable as soon as the object exists;
            // DoDriverRequest reads the DriverRequest event at call time, so handlers attached
            // later are still reached.
            this.DriverRequestDelegate = DoDriverRequest; 
        }

        #region "IUCUIStatusControl"

        #region "Event Handler(UI OBJECT Calls)"

        //################################
        // Driver calls "UI OBJECT"
        //################################

        /// <summary> アクションパネルを表示するイベントを呼び出すイベントです。 </summary>
        public event EventHandler<ShowActionControlEventArgs> ShowActionControl;

        /// <summary> アクションメニューに項目追加を依頼するイベントです </summary>
        public event EventHandler<AddActionEventArgs> AddAction;

        /// <summary> アクション追加イベントを呼び出します。 </summary>
        /// <param name="actionType">アクション種別</param>
        /// <param name="action">同期コマンド </param>
        protected void FireAddAction(EnumActionType actionType, IUCGenericItemBase action) {

            // With no subscriber the action is dropped silently and nothing reports that it was
            // not added.
            if (AddAction != null) {
                AddAction(this, new AddActionEventArgs(actionType, action));
            } 
        }

        /// <summary> アクションメニューの個別項目を取得するイベントです </summary>
        public event Func<EnumActionType, IUCGenericItemBase> GetActionRequested;

        /// <summary> アクションメニューの個別項目を取得します </summary>
        /// <param name="actionType">アクションメニューの種別</param>
        /// <returns>アクションメニュー項目</returns>
        protected IUCGenericItemBase GetActionItem(EnumActionType actionType) {
            // Returns null rather than throwing when no host answers, so callers must handle a
            // null item.
            if (GetActionRequested == null) {
                return null;
            }

            // If several handlers are attached to this Func event, only the value returned by the
            // last one comes back.
            return GetActionRequested(actionType);
        }

        /// <summary> UIのステータス表示を更新通知するイベントです </summary>
        public event EventHandler<UpdateSystemStatusEventArgs> UpdateSystemStatus;

        /// <summary> UIのステータス表示を更新通知イベントを呼び出します。 </summary>
        /// <param name="updateData">システム状態情報</param>
        protected void FireUpdateSystemStatus(UpdateSystemStatusData updateData) {
            // The status data is wrapped in event args and passed on as is; this method applies no
            // checks to it.
            if (UpdateSystemStatus != null) {
                UpdateSystemStatus(this, new UpdateSystemStatusEventArgs(updateData));
            }

        }

        /// <summary> UIのエラー表示更新を依頼するイベントです </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdateErrorCode;

        /// <summary> UIのエラー表示更新を依頼するイベントを呼び出します。 </summary>
        /// <param name="errorDetailData">エラー詳細情報</param>
        protected void FireUpdateErrorCode(ErrorDetailData errorDetailData) {
            if (UpdateErrorCode != null) {
                UpdateErrorCode(this, new UpdateErrorCodeEventArgs(errorDetailData));
            }
        }

        /// <summary> PDAのUIのエラー表示更新を依頼するイベントです </summary>
        public event EventHandler<UpdateErrorCodeEventArgs> UpdatePDAErrorCode;

        /// <summary> PDAのUIのエラー表示更新を依頼するイベントを呼び出します。 </summary>
        /// <param name="errorDetailData">エラー詳細情報</param>
        protected void FireUpdatePDAErrorCode(ErrorDetailData errorDetailData) {
            // Uses the same event args type as UpdateErrorCode but a separate event, so PDA and
            // normal error displays can be subscribed independently.
            if (UpdatePDAErrorCode != null) {
                UpdatePDAErrorCode(this, new UpdateErrorCodeEventArgs(errorDetailData));
            }
        }

        /// <summary> SIL強制移行を依頼するイベントです </summary>
        public event EventHandler<StatusSILChangedEventArgs> StatusSILChanged;

        /// <summary> SIL強制移行を依頼するイベントを呼び出します。 </summary>
        /// <param name="statusSIL">SILステータス</param>
        protected void FireStatusSILChanged(int statusSIL) {
            // The SIL status travels as a raw int and is not range-checked here.
            if (StatusSILChanged != null) {
                StatusSILChanged(this, new StatusSILChangedEventArgs(statusSIL));
            }
        }

        /// <summary> PDA SIL強制移行を依頼するイベントです </summary>
        public event EventHandler<StatusPDAChangedEventArgs> StatusPDAChanged;
        

        /// <summary> PDA強制移行を依頼するイベントを呼び出します。 </summary>
        /// <param name="statusPDA">PDAステータス</param>
        protected void FireStatusPDAChanged(int statusPDA) {
            if (StatusPDAChanged != null) {
                StatusPDAChanged(this, new StatusPDAChangedEventArgs(statusPDA));
            }
        }

        /// <summary>
        /// StatusTileで使われるタブ名
        /// </summary>
        public virtual string GetTabLabel(bool isMulti) {
            // Default is an empty label whatever isMulti is; tiles override this to supply a tab
            // name.
            return "";
        }

        /// <summary> ヘルプを表示します </summary>
        public void ShowHelp() {
        }

        #endregion

        #region "Event Handler(DataServer Calls)"

        //################################
        // DataServer calls 'UserControl'
        //################################

        /// <summary> ロガーへログデータの記録を依頼する為に発生するイベントです </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary> 外部アプリケーションへデバイス制御データを送信する為のイベントです。 </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary> コントロールイベント用外部アプリケーションへ情報取得・開始情報を要求する為のイベントです。 </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary> 外部アプリケーションへドライバ要求データを取得する為のイベントです。 </summary>
        public event DriverRequestEventHandler DriverRequest;

        #endregion
 
        //################################
        // Interface methods(each proc)
        //################################

        /// <summary> RequestResponseコールバック受信します </summary>
        /// <param name="xmlResponse">CREATE_DATAを含むリクエスト内容</param>
        public virtual void ReturnedRequestResponse(string xmlResponse) { }

        #endregion

        #region  "INotifyPropertyChanged "

        /// <summary> WPF標準インターフェースのプロパティ変更イベントハンドラです </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary> プロパティ変更イベントを呼び出します </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected void NotifyPropertyChanged(string propertyName) {
            // The name is not validated, so a misspelled name raises a notification that no
            // binding matches.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region "Driver calls"

        /// <summary> 外部アプリケーションに制御命令を出力します </summary>
        /// <param name="command">命令名</param>
        /// <param name="data">任意　リクエストへの引数</param>
        /// <returns>true=成功/false=失敗</returns>
        public bool DoDirectControlCommand(String command, String data = "") {
            // Builds the XML request from command and data; data defaults to an empty string when
            // omitted.
            String request = ControlRequestHelper.CreateXmlRequest(command, data);
            // The request goes out through RequestResponse, not through the DirectControl event,
            // which this class never raises.
            if (this.RequestResponse != null) {
                this.RequestResponse(request);
            }
            // Returns true whether or not a handler was attached, so the result does not show that
            // the request was delivered.
            return (true);
        }

        /// <param name="id">制御対象のID</param>
        /// <param name="data">設定値(bool)</param>
        /// <returns>true=成功/false=失敗</returns>
        ///  <summary>制御対象に直接書き込みを行う</summary>
        public bool DoDirectControl(string id, bool data) {
            // Builds a request whose ResourceID is "method", adds one property named by id, and
            // sends its serialized form as the data of a SetProperty command.
            ResourceRequestHelper req = new ResourceRequestHelper { ResourceID = "method" };
            req.AddProperty(id, data);
            return DoDirectControlCommand("SetProperty", req.Serialize());
        }

        /// <summary>制御対象に直接書き込みを行う</summary>
        /// <param name="id">制御対象のID</param>
        /// <param name="data">設定値(int)</param>
        /// <returns>true=成功/false=失敗</returns>
        public bool DoDirectControl(string id, int data) {
            // Same path as the bool overload; only the value type given to AddProperty differs.
            ResourceRequestHelper req = new ResourceRequestHelper { ResourceID = "method" };
            req.AddProperty(id, data);
            return DoDirectControlCommand("SetProperty", req.Serialize());
        }

        /// <summary>制御対象に直接書き込みを行う</summary>
        /// <param name="id">制御対象のID</param>
        /// <param name="data">設定値(double)</param>
        /// <returns>true=成功/false=失敗</returns>
        public bool DoDirectControl(string id, double data) {
            // Same path as the bool overload, with a double value.
            ResourceRequestHelper req = new ResourceRequestHelper { ResourceID = "method" };
            req.AddProperty(id, data);
            return DoDirectControlCommand("SetProperty", req.Serialize());
        }

        /// <param name="id">制御対象のID</param>
        /// <param name="data">設定値(string)</param>
        /// <returns>true=成功/false=失敗</returns>
        public bool DoDirectControl(string id, string data) {
            // Same path as the bool overload, with a string value.
            ResourceRequestHelper req = new ResourceRequestHelper { ResourceID = "method" };
            req.AddProperty(id, data);
            return DoDirectControlCommand("SetProperty", req.Serialize());
        }

        /// <summary>
        /// アクションパネルを表示または非表示
        /// </summary>
        /// <param name="actionControl">非表示の場合はnullをセット</param>
        public void ShowActionPanel(IStatusPanelActionBase actionControl, string caption = null) {
            // Passing null as actionControl hides the panel, which is the same thing
            // HideActionPanel does.
            if (ShowActionControl != null) {
                ShowActionControl(this, new ShowActionControlEventArgs(actionControl, caption));
            }
        }

        /// <summary>
        /// Hides the panel by sending a null control and a null caption through the same
        /// ShowActionControl event.
        /// </summary>
        public void HideActionPanel() {
            if (ShowActionControl != null) {
                ShowActionControl(this, new ShowActionControlEventArgs(null, null));
            }
        }

        /// <summary>
        /// DriverRequestイベントを呼び出し、組込み要求データを取得します
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers) {

            // Returns null when nobody subscribes, so anyone calling DriverRequestDelegate must
            // tolerate a null result.
            if (DriverRequest == null) {
                return null;
            }

            // Starts as null and is filled by the handler through the ref parameter; if no handler
            // assigns it, null is returned.
            IUCDriverRequest[] driverRequests = null;
            DriverRequest(identifiers, ref driverRequests);

            return driverRequests;
        }

        /// <summary>
        /// Lets derived tiles check whether DoDirectControlCommand would reach a handler, since its
        /// return value is true either way.
        /// </summary>
        protected bool HasRequestResponse {
            get { return (RequestResponse != null); }
        }


        #endregion // Driver calls

    }
}
