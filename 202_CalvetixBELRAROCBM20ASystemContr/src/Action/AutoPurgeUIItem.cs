/*
 * Hosts the auto-purge screen as a modal UI item and relays between that screen, the device status
 * feed and the controller. SetDeviceStatus deserializes each status XML into StatusData, feeds the
 * same XML to the method and run-status holders, re-runs validation through NotifyChanged, and,
 * once a screen exists, pushes method, status and readiness to it. CreateControl registers this
 * item as the screen's service provider, and DoAutoPurge and CancelAutoPurge wrap ControlRequest
 * XML and raise RequestResponse. ReturnedRequestResponse routes the replies by their Command
 * element. Access rights and the running state come from DriverRequestHelper, whose queries go
 * back out through DoDriverRequest and the DriverRequest event.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    public class AutoPurgeUIItem : 
        RCGenericItem, IUCGenericItemUI, IUCGenericItemObjectClosedEvent, IUCGenericItemStatus, IAutoPurgeServiceProvider
    {
        /// <summary>
        /// コンポーネントに付与される一意なID
        /// </summary>
        private static readonly string ACTION_ID = "AutoPurgeUI";

        /// <summary>
        /// 表示名（日本語）
        /// </summary>
        private static readonly string NAME = Properties.Resources.Action_Name_AutoPurgeUI;

        /// <summary>
        /// 表示名（英語）
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_AutoPurgeUI", CultureInfo.InvariantCulture);

        /// <summary>
        /// ツールチップ
        /// </summary>
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_AutoPurgeUI;

        /// <summary>
        /// チェックマーク表示の有無
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Last status read by SetDeviceStatus; while it is null, both OnValidate and
        /// IsReadyForAutoPurge return false.
        /// </summary>
        private StatusData       _statusData;
        private ConfigData       _configData;
        /// <summary>
        /// Screen currently shown. It is null until CreateControl runs, and each later
        /// CreateControl call replaces it and disposes the previous one.
        /// </summary>
        private AutoPurgeUI      _autoPurgeUI;
        /// <summary>
        /// Method and run-status holders, filled from the same status XML as _statusData and handed
        /// to the screen after each status update.
        /// </summary>
        private AutoPurgeMethod  _method;
        private AutoPurgeStatus  _status;

        private Calvetix.BELRARO.DataHelper.DriverRequestHelper _driverRequestHelper;
        private Calvetix.BELRARO.DataHelper.DeviceAccessRights _deviceAccessRights;
        /// <summary>
        /// Set once OnValidate has refreshed driver information, so later validations reuse the
        /// cached access rights.
        /// </summary>
        private bool _updated;

        /// <summary>
        /// 非公開規定コンストラクタ
        /// </summary>
        private AutoPurgeUIItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
        }

        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        public AutoPurgeUIItem( ConfigData configData )
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
            // Kept only to be handed to each screen that CreateControl builds.
            this._configData = configData;
            this._method = new AutoPurgeMethod();
            this._status = new AutoPurgeStatus();

            // The helper sends its driver queries through DoDriverRequest, so they depend on a
            // DriverRequest handler being attached.
            this._driverRequestHelper = new DriverRequestHelper( DoDriverRequest );
            // These rights are read before any UpdateInformation call; the first OnValidate
            // refreshes them.
            this._deviceAccessRights = this._driverRequestHelper.DeviceAccessRights;
            this._updated = false;
        }

        #region IUCGenericItemObjectClosedEvent メンバ

        public bool CanClose()
        {
            return true;
        }

        #endregion

        #region IUCGenericItemUI メンバ

        public string Caption
        {
            get
            {
                return Properties.Resources.Caption_AutoPurgeUI;
            }
        }

        public global::Calvetix.UniversalControl.IUCIFBase CreateControl()
        {
            // Dispose the earlier screen before building a new one, so this item holds at most one
            // screen at a time.
            if (this._autoPurgeUI != null)
            {
                this._autoPurgeUI.Dispose();
            }
            this._autoPurgeUI = new AutoPurgeUI();
            this._autoPurgeUI.SetAutoPurgeServiceProvider( this );
            this._autoPurgeUI.SetConfigData( this._configData );
            // The new screen starts not ready. Only SetDeviceStatus sets readiness, so it stays
            // not ready until the next status arrives.
            this._autoPurgeUI.SetReadyState(false);
            // The screen's Close is forwarded through OnClose to this item's own Close event.
            this._autoPurgeUI.Close += new EventHandler( OnClose );
            return this._autoPurgeUI;
        }

        private void OnClose( object sender, EventArgs e )
        {
            if ( this.Close == null )
            {
                return;
            }
            this.Close();
        }

        // モードは通常のみ利用せず、必ずEUIMode.Modalで返す
        public global::Calvetix.UniversalControl.GenericInterfaces.EUIMode Mode
        {
            // Always reports Modal, so the screen opens as its own dialog.
            get { return EUIMode.Modal; }
        }

        #endregion

        #region オーバーライド
        // Validateメイン
        protected override bool OnValidate()
        {
            // Only the first validation refreshes the rights. Rights that change later are not
            // seen by this instance, because _updated is never cleared.
            if ( this._updated != true )
            {
                // Yukon権限を得るにはUpdateを一回実施する必要がある
                this.Update();
                this._updated = true;
            }

            // Without a RequestResponse handler, DoAutoPurge and CancelAutoPurge would send
            // nothing, so the item stays disabled.
            if ( this.RequestResponse == null )
            {
                // リクレススト送信用イベント未設定
                return false;
            }
            if ( this._statusData == null )
            {
                // ステータス未取得
                return false;
            }
            if ( this._statusData.ConnectionState == EDeviceConnectionStates.eOffline )
            {
                // 未接続なら実行不可
                return false;
            }

            // Checked after the connection test, against the rights cached by the last Update.
            if ( this._deviceAccessRights.ManualControlMode == Calvetix.BELRARO.DataHelper.ManualControlMode.Never )
            {
                // 手動制御許可されていなければ実行不可
                return false;
            }
            // With IdleOnly rights, a running analysis blocks the action. A failed
            // running-state query counts as not running.
            if ( this._deviceAccessRights.ManualControlMode == Calvetix.BELRARO.DataHelper.ManualControlMode.IdleOnly && this.IsRunning() )
            {
                // 分析時は使用不可
                return false;
            }

            return true;
        }

        private void Update()
        {
            // Refresh the helper first, then re-read its rights so the cached field reflects the
            // new information.
            this._driverRequestHelper.UpdateInformation();
            this._deviceAccessRights = this._driverRequestHelper.DeviceAccessRights;
        }

        /// <summary>
        /// Runningコマンドを使ってYukonへステータス問い合わせを行う。
        /// </summary>
        protected bool IsRunning()
        {
            // ドライバに対するリクエストの構造体を作成
            // （今回はIsRunningの確認のみなので返り値に対するキャストはしない）
            IUCDriverRequestBoolean driverRequestData
                = this._driverRequestHelper.QueryIsRunning();

            // ドライバーIFの通知が失敗したらfalseを返す
            if (driverRequestData == null)
            {
                return false;
            }

            //　通知には成功したが、取得した値に失敗が含まれていればfalseを返す
            if (driverRequestData.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }

            // 最後に分析中かどうか返す
            return driverRequestData.RequestValue;
        }
        #endregion

        #region IUCGenericItemObjectClosedEvent イベント
        /// <summary>
        /// Raised by OnClose when the screen closes.
        /// </summary>
        public event Calvetix.UniversalControl.GenericInterfaces.CloseEventHandler Close;
        #endregion

        #region IUCGenericItemStatus メンバ

        public void SetDeviceStatus( string xmlStatus )
        {
            // CanDeserialize only checks that the root element fits StatusData. On a mismatch the
            // exception leaves the earlier status, method and run-status data as they were, and no
            // validation runs.
            XmlSerializer serializer = StatusData.Serializer;
            using ( TextReader textReader = new StringReader(xmlStatus) )
            {
                using ( XmlReader reader = XmlReader.Create(textReader) )
                {
                    if ( !serializer.CanDeserialize(reader) )
                    {
                        throw ExceptionHelper.CreateArgumentException(Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
                    }
                    this._statusData = (StatusData)serializer.Deserialize(reader);
                }
            }

            // Both holders parse the same raw XML again, so all three views come from one status
            // message.
            this._method.SetStatusSettings( xmlStatus );
            this._status.SetStatusSettings( xmlStatus );

            this.NotifyChanged();     // OnValidate()を呼び出す

            // Before CreateControl the status is only cached. A screen created afterwards gets
            // method, status and readiness only with the next status call.
            if ( this._autoPurgeUI == null )
            {
                // 画面にステータス情報を反映
                return;
            }
            this._autoPurgeUI.SetMethodData( this._method );
            this._autoPurgeUI.SetStatusData( this._status );
            // Readiness is recomputed from the status and method just stored; for example, a
            // nonzero ErrorStatus sends false to the screen.
            this._autoPurgeUI.SetReadyState( this.IsReadyForAutoPurge() );
        }

        #endregion

        #region IUCGenericItemEvents メンバ

        /// <summary>
        /// Raised by DoDriverRequest on behalf of the driver request helper.
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;
        public event Calvetix.UniversalControl.Types.DirectControlEventHandler DirectControl;
        /// <summary>
        /// Carries every outgoing ControlRequest XML from DoAutoPurge and CancelAutoPurge; replies
        /// return through ReturnedRequestResponse.
        /// </summary>
        public event Calvetix.UniversalControl.Types.RequestResponseEventHandler RequestResponse;

        #endregion

        #region Controller <=> SystemController 用のIFオペレーション

        /// <summary>
        /// Routes a controller reply by its Command element. "DoAutoPurge" goes to
        /// DoAutoPurgeResponse, and any other command, such as "CancelAutoPurge", goes to
        /// CancelAutoPurgResponse. The raw XML string is passed on rather than the parsed element,
        /// and a reply with no subscriber is dropped.
        /// </summary>
        public void ReturnedRequestResponse( string xmlResponse )
        {
            // レスポンスがオートパージ実行の応答か、停止の応答か振り分ける
            XElement docResponse = XElement.Parse( xmlResponse );

            // コマンドを抜き出す
            if ( docResponse.Element("Command").Value == EnumActionCommand.DoAutoPurge.ToString() )
            {
                if ( this.DoAutoPurgeResponse == null )
                {
                    return;
                }
                this.DoAutoPurgeResponse( xmlResponse );
            }
            else
            {
                if ( this.CancelAutoPurgResponse == null )
                {
                    return;
                }
                this.CancelAutoPurgResponse( xmlResponse );
            }
        }

        #endregion

        /// <summary>
        /// Gates are checked in order, and the first failing one returns false. For instance,
        /// ErrorStatus 0 with NotReadyStatus 2 fails at the not-ready check before the method is
        /// looked at. Unlike OnValidate, this does not check connection state or access rights.
        /// </summary>
        public bool IsReadyForAutoPurge()
        {
            if ( this._statusData == null )
            {
                // ステータス未取得
                return false;
            }
            if ( this._statusData.KeyLock )
            {
                // キーロック中できない
                return false;
            }
            if ( this._statusData.IsError )
            {
                // インターロック中できない
                return false;
            }
            if ( this._statusData.IsBusy )
            {
                // ステータスビジー中できない
                return false;
            }
            if ( this._statusData.ErrorStatus != 0 )
            {
                // エラー中できない
                return false;
            }
            if ( this._statusData.NotReadyStatus != 0 )
            {
                // レディ状態でない
                return false;
            }

            if ( !this.IsExecutableMethod() )
            {
                // 設定されているメソッドが実行可能なパラメータでない
                return false;
            }

            return true;
        }

        /// <summary>
        /// AutoPurgeメソッドの設定が実行可能かを返すメソッド
        /// </summary>
        /// <returns>true：実行可能、false：実行不許可</returns>
        private bool IsExecutableMethod()
        {
            // 実行するラインが設定されていれば実行可能でなければ実行不可
            // ループの簡潔化のため個別ライン判定ではなくAny()を使う
            if ( this._method.MethodData.PurgeLine.Any( (line) => line != 0 ) )
            {
                // Any nonzero entry is enough; for example, PurgeLine {0, 0, 3} is executable.
                return true;
            }

            // With every purge line zero, the method still runs if any one other step is set.
            // WaitTime counts only when it is above 0.
            if ( this._method.MethodData.PurgeSampler )
            {
                return true;
            }
            if ( this._method.MethodData.InitConc )
            {
                return true;
            }
            if ( 0 < this._method.MethodData.WaitTime )
            {
                return true;
            }
            if ( this._method.MethodData.OvenOnAfterPurge )
            {
                return true;
            }
            if ( this._method.MethodData.PumpOnAfterPurge )
            {
                return true;
            }

            // どれも設定されていなければ実行不可
            return false;
        }

        /// <summary>
        /// AutoPumpPurge実行処理
        /// </summary>
        public void DoAutoPurge()
        {
            // With no RequestResponse handler the request is silently dropped.
            if ( this.RequestResponse == null )
            {
                return;
            }

            // The start request carries only its Command; Data is left unset.
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.DoAutoPurge.ToString();

            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter requestXmlWriter = new StringWriter();
            serializer.Serialize( requestXmlWriter, request );

            // The reply arrives later through ReturnedRequestResponse and is routed to
            // DoAutoPurgeResponse.
            this.RequestResponse( requestXmlWriter.ToString() );
        }

        /// <summary>
        /// AutoPumpPurge停止処理
        /// </summary>
        public void CancelAutoPurge( int cancelLine )
        {
            if ( this.RequestResponse == null )
            {
                return;
            }

            // For cancelLine -3 the screen is told first, with the current run status, before the
            // request is built. Every value, -3 included, is then sent to the controller.
            if ( cancelLine == -3 )
            {
                this._autoPurgeUI.SkipButtonTriggered( this._status );
            }
            

            // The cancel data is serialized on its own and nested as a string in
            // ControlRequest.Data, so the controller receives XML inside XML.
            CancelAutoPurgeRequest requestData = new CancelAutoPurgeRequest();
            requestData.CancelLine = cancelLine;

            XmlSerializer serializer = CancelAutoPurgeRequest.Serializer;
            StringWriter xmlData = new StringWriter();
            serializer.Serialize( xmlData, requestData );

            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.CancelAutoPurge.ToString();
            request.Data = xmlData.ToString();

            XmlSerializer requestSerializer = ControlRequest.Serializer;
            StringWriter requestXmlWriter = new StringWriter();
            requestSerializer.Serialize( requestXmlWriter, request );

            this.RequestResponse( requestXmlWriter.ToString() );
        }

        public event ReturnedRequestResponseEventHandler DoAutoPurgeResponse;
        public event ReturnedRequestResponseEventHandler CancelAutoPurgResponse;

        /// <summary>
        /// Sizes the result array to the identifiers, lets the DriverRequest handler fill it by
        /// reference and returns it. Returns null when no handler is attached.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            if (this.DriverRequest == null)
            {
                // Driverとの通信が準備できていない場合は上位に処理を返します
                return null;
            }

            // Driverに対するリクエストを発行し、その戻り値を返す
            IUCDriverRequest[] requests = new IUCDriverRequest[identifiers.Length];
            // Because the array is passed by ref, the handler may replace it, and whatever it
            // leaves is what is returned.
            this.DriverRequest(identifiers, ref requests);  // 補助ドライバーに要求

            return requests;
        }


        /// <summary>
        /// Raises LogEntry with both message texts, but only when it has subscribers.
        /// </summary>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// Raises DirectControl with the given XML, but only when it has subscribers.
        /// </summary>
        private void FireDirectControl(string xmlData)
        {
            if (this.DirectControl != null)
            {
                // DirectControlを使い、本体IFに対して必要な処理を行わせる
                this.DirectControl(xmlData);
            }
        }

        
    }
}
