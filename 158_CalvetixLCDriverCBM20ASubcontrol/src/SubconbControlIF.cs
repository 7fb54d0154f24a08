/*
 * Drives one B-type sub-controller module through a CBM connection inside the universal control
 * framework. The constructor binds config, method and status resources to the base class's
 * property managers; configuration changes reload property descriptions, SetCbm registers the
 * module with the CBM and subscribes to its error and monitor events, and downloads convert method
 * data into LCPAR parameters plus an optional time program. Monitor events update device states
 * and status values, while single method-property edits, from the method resource or from XML
 * get/set requests, are checked on a cloned method, sent to the CBM and only then copied into the
 * live method. SetCbm must run before downloads, edits or status updates reach the device.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Xml;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.CommonData.Resources;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.DataHelper.AuditTrail;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.UniversalControl;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// SubconBControlIFの実装クラス
    /// </summary>
    public class SubconbControlIF :
        UCControlIFBase<ConfigDataB, MethodDataB, StatusData, ConfigPropertyManagerB, MethodPropertyManagerB, StatusPropertyManagerB>, ICbmModule
    {
        /// <summary>
        /// Index passed to Mon.GetUI4 in UpdateStatusData to read the status word whose bits give
        /// the error and run states.
        /// </summary>
        private const int IDX_MON_STATUS1 = 587;

        /// <summary>
        /// コンフィグ設定UCリソース
        /// </summary>
        private ConfigResourcesB _configResources;

        /// <summary>
        /// Methodの設定UCリソース
        /// </summary>
        private MethodResourcesB _methodResources;

        /// <summary>
        /// Stautsの表示UCリソース
        /// </summary>
        private StatusResourcesB _statusResources;

        /// <summary>
        /// リソース直接アクセスハンドラ
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;

        /// <summary>
        /// CBMに対するインタフェース
        /// </summary>
        private ICbmConnection _cbm;

        /// <summary>
        /// パラメータと送受信データの変換ユーティリティ
        /// </summary>
        private MethodParamsB _methodParams;

        /// <summary>
        /// ステータスパラメータ変換ユーティリティ
        /// </summary>
        private StatusParamsB _statusParams;

        /// <summary>
        /// モジュールのCBMにおけるコンフィグレーション番号
        /// </summary>
        private int _cnfNo;

        /// <summary>
        /// プロパティの名前や値を保有するリソースマネージャ
        /// </summary>
        private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        /// <summary>
        /// 必要なオブジェクトを生成し、コンストラクタを呼び出す
        /// </summary>
        public SubconbControlIF()
        {
            // create resources and link to property manager
            // Generic
            this._configResources = new ConfigResourcesB();
            // Resources only hold references to the managers created by the base class; their
            // DataSource is assigned later, in OnConfigDataChanged and OnMethodDataChanged.
            this._configResources.PropertyManager = this._configManager;

            // Method
            this._methodResources = new MethodResourcesB();
            this._methodResources.PropertyManager = this._methodManager;
            // Edits made through the method resource go through CheckSetMethodProperty and
            // SetMethodProperty, so a new value is checked on a copy and sent to the CBM before
            // the live method data changes.
            this._methodResources.CheckSetValueHandle = this.CheckSetMethodProperty;
            this._methodResources.SetValueHandle = this.SetMethodProperty;

            // Status
            this._statusResources = new StatusResourcesB();
            this._statusResources.PropertyManager = this._statusManager;
            // Status data is bound once here, unlike config and method data; UpdateStatusData
            // changes _statusData in place rather than replacing it, so this binding stays valid.
            this._statusResources.DataSource = base._statusData;

            // create resource request handler
            this._resourceRequestHandler = new ResourceRequestHandler(this.SetDirectControlProperty, this.GetDirectControlProperty);

            // create others
            this._methodParams = new MethodParamsB();
            this._statusParams = new StatusParamsB();

            // -1 means SetCbm has not yet obtained a configuration number from ConnectModule;
            // OnDownloadMethod passes this value to SetProgram.
            this._cnfNo = -1;
        }

        /// <summary>
        /// Config検証処理
        /// </summary>
        /// <param name="configData">configurationデータ</param>
        /// <returns>true:有効 / false:無効</returns>
        protected override bool OnValidateConfigData(ConfigDataB configData)
        {
            // Config data without a device configuration is rejected.
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// コントロールにConfigurationを設定完了後に呼ばれる
        /// </summary>
        /// <param name="data">configurationデータ</param>
        protected override void OnSetConfigData(ConfigDataB data)
        {
            // The config description is reloaded only on first use or when the model differs, so
            // setting the same model again skips the reload; both parameter converters are
            // re-initialized on every call.
            if (!this._configManager.DescriptionLoaded || data.Model != this._configManager.Model)
            {
                this._configManager.Model = data.Model;

                // モデルに応じてプロパティ情報をロードすること
                this._configManager.LoadPropertyDescription();
            }

            this._methodParams.Initialize();
            this._statusParams.Initialize();
        }

        /// <summary>
        /// ConfigData変更時の追加処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Method and status descriptions are reloaded on every config change, after the config
            // resource is rebound.
            this._configResources.DataSource = this._configData;

            // モデルに応じてプロパティ情報をロードすること
            this._methodManager.LoadPropertyDescription();

            this._statusManager.LoadPropertyDescription();
        }

        /// <summary>
        /// MethodData変更時の追加処理
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            this._methodResources.DataSource = this._methodData;

            // In demo mode with a CBM attached, each new method immediately signals readiness
            // through OnReadyForRun.
            if ((this.DemoMode) && (this._cbm != null))
            {
                this.OnReadyForRun();
            }
        }

        /// <summary>
        /// インストール前メソッドのダウンロードが可能かを返す
        /// </summary>
        /// <returns>true:ダウンロード可 / false:否</returns>
        protected override bool CanDownloadMethod()
        {
            // Demoならダウンロード可
            if (this.DemoMode)
            {
                // Demo mode bypasses the base class check entirely.
                return true;
            }

            return base.CanDownloadMethod();
        }

        /// <summary>
        /// メソッドをCBMに送る処理
        /// </summary>
        /// <param name="data">送りたいメソッド</param>
        /// <param name="newMethod">新メソッドか</param>
        /// <returns>送りたいメソッドのtrue/false</returns>
        protected override bool OnDownloadMethod(MethodDataB data, bool newMethod)
        {
            // 実行中の場合、ダウンロードは動作しないものとする
            if ((this._cbm == null) || ((this._cbm.EnableOverlapInjection) && (!newMethod)))
            {
                // Nothing is sent and false is returned without a CBM, or when overlap injection
                // is on and this is not a new method.
                return false;
            }

            // メソッドパラメータをLCパラメータに変換してSetParameter
            List<LCPAR> lcparams = this._methodParams.GetLCParams(data);
            // Parameters are sent first and then copied into _methodData, so the live method
            // mirrors what the CBM was given; if SetParameters throws, _methodData is left
            // unchanged.
            this._cbm.SetParameters(lcparams);
            this._methodParams.SetLCParams(this._methodData, lcparams);

            // TimeProgramが設定されていればダウンロードする
            if (data.TimeProgram != null)
            {
                LPRG program = LPRGHelper.CreateProgram(data.TimeProgram);
                // The program is sent under the configuration number from SetCbm and the live
                // method keeps the downloaded TimeProgram; a method without one leaves the
                // existing TimeProgram in _methodData as it was.
                this._cbm.SetProgram(this._cnfNo, program);

                this._methodData.TimeProgram = data.TimeProgram;
            }

            return true;
        }

        /// <summary>
        /// ダイレクトコントロール処理
        /// </summary>
        /// <param name="xmlDirectInfo">ダイレクトコントロールのXML文</param>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// 外部からの通信を実行し、ResponseのXML文を返す
        /// </summary>
        /// <param name="xmlRequest">リクエストの文字列</param>
        /// <returns>リクエストの返答文字列</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // Requestをデシリアライズして、コマンドとデータを確認
            XmlSerializer serializer = ControlRequest.Serializer;
            // CanDeserialize advances this first reader, so Deserialize below works on a second
            // reader over the same string; input that is not a ControlRequest raises an argument
            // exception instead of a response.
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            // Command is compared with the names of GetProperty and SetProperty; any other command
            // gets an UnknownID result labelled with that command.
            ControlRequest request = serializer.Deserialize(XmlReader.Create(new StringReader(xmlRequest))) as ControlRequest;

            // Requestの内容に対して、resourceRequestHandlerの関数を呼び出し、返答を作成
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                // プロパティ取得要求の場合、要求結果を作成
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                // プロパティ変更要求の場合、要求結果を作成
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                // それ以外のコマンドは対応していないIDを返す
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                return ResponseStringCreator.CreateResultString(request.Command, result);
            }
        }

        #region UCControlBase Definition

        /// <summary>
        /// ConfigResourceプロパティ
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        /// <summary>
        /// Method Resources
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

        /// <summary>
        /// Status Resources
        /// </summary>
        protected override IUCResources StatusResources
        {
            get { return this._statusResources; }
        }

        #endregion UCControlBase Definition

        #region ICbmModule members

        /// <summary>
        /// CBMのインスタンスをセットしてコンフィグレーションを送る
        /// </summary>
        /// <param name="cbm">cbm</param>
        public void SetCbm(ICbmConnection cbm)
        {
            // モジュールのコンフィグレーションを送る
            // Action S_CNF Configをcbmにつなぐ
            this._cnfNo = cbm.ConnectModule(this._configData.Type, 0, new string[] { this._configData.UnitID });
            // A negative number from ConnectModule aborts before any event wiring changes, so a
            // previously attached CBM stays subscribed. _configData must already be set, since its
            // Type and UnitID are read above.
            if (this._cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }

            // CbmのイベントにイベントハンドルをRegisterする
            if (this._cbm != null)
            {
                // Handlers are removed from the old connection before the swap, so calling SetCbm
                // again, even with the same connection, leaves exactly one subscription per event.
                this._cbm.CbmCommErrorEvent -= this.OnCbmCommError;
                this._cbm.MonitorDataReceived -= this.UpdateStatusData;
            }

            this._cbm = cbm;
            this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);
            this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);
        }

        /// <summary>
        /// syscon接続モジュールかどうか（常にfalse）
        /// </summary>
        public bool IsSyscon
        {
            get { return false; }
        }

        /// <summary>
        /// コンフィグデータの接続先を返す
        /// </summary>
        public string Address
        {
            get
            {
                // Null when no config or no connection info is loaded; SubAddress and
                // ConnectionType follow the same rule.
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }

                return null;
            }
        }

        /// <summary>
        /// コンフィグデータのサブアドレスを返す
        /// </summary>
        public string SubAddress
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }

                return null;
            }
        }

        /// <summary>
        /// コンフィグデータの接続タイプを文字列で返す
        /// </summary>
        public string ConnectionType
        {
            get
            {
                if (this._configData != null && this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }

                return null;
            }
        }

        /// <summary>
        /// デモモードか
        /// </summary>
        public bool DemoMode
        {
            get
            {
                // Demo mode is off until config data has been set.
                if (this._configData == null)
                {
                    return false;
                }

                return this._configData.DemoMode;
            }
        }

        /// <summary>
        /// CBMで通信エラーが発生したときに呼ぶ
        /// </summary>
        /// <param name="code">通信エラーコード</param>
        private void OnCbmCommError(int code)
        {
            // Every error code takes the device offline; the code itself is not inspected.
            this.OfflineDevice();
        }

        #endregion ICbmModule members

        /// <summary>
        /// MONの内容をステータスデータに格納し、UCリソースを更新するために変更イベントを発火する
        /// MonitorDataReceivedイベントに登録する
        /// MONを解読して、statusDataを更新
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor updates before device initialization are ignored; after it, every update
            // marks the device online and ready before reading the status word.
            if (!this.DeviceInitialized)
            {
                return;
            }

            // デバイスの状態をセット
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            this.DeviceReadyState = EDeviceReadyStates.eReady;

            uint stut1 = this._cbm.Mon.GetUI4(SubconbControlIF.IDX_MON_STATUS1);
            // Bit 0x40 decides the error state and bit 0x04 the run state, independently: 0x44
            // gives error and running, 0x04 no error and running, 0x00 no error and idle.
            this.DeviceErrorState = ((stut1 & 0x40) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            this.DeviceRunState = ((stut1 & 0x04) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            // 各ステータス項目を更新
            this._statusParams.UpdateValues(this._statusData, this._cbm);

            // The key lock flag is copied from the connection on each monitor update so status
            // consumers see it.
            this._statusData.KeyLock = this._cbm.KeyLock;
        }

        /// <summary>
        /// メソッドIF用のプロパティに対して、書き込み可能ならOKを返す。CheckSetValueHandleとして使われる
        /// </summary>
        /// <param name="value">対象</param>
        /// <returns>OKならUCResourceResult.OK</returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Only the ID is checked here; the value itself is validated later in
            // SetMethodProperty.
            return this.CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// メソッド情報のプロパティが読み込みも書き込みも可能かを判定する。
        /// LCParamが存在するかどうかもここで判定すれば、直接操作要求が通らなくなる
        /// </summary>
        /// <param name="id">判定対象</param>
        /// <returns>使用可能ならUCResourceResult.OKを返す</returns>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // IDが該当するLCParamがはじめからなければ使用不可
            if (this._methodParams.GetLCParam(id, this._methodData) == null)
            {
                // A property is available only if the method parameters map its ID to an LCPAR for
                // the current method data; this check also gates direct get and set requests.
                return UCResourceResult.Unavailable;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// メソッド情報のプロパティに対して、値の格納とコントロールへの値の送信を行う
        /// </summary>
        /// <param name="value">対象</param>
        /// <returns>SetValue時のメソッドWatch処理結果</returns>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // CBMに接続していなければ使用不可
            if (!this._cbm.Connected)
            {
                // Connection is tested before key lock, so an offline unit reports Unavailable
                // even when locked.
                return UCResourceResult.Unavailable;
            }

            // Key Lockなら書き込み不可とする
            if (this._cbm.KeyLock)
            {
                return UCResourceResult.AccessDenied;
            }

            // 値の検証を先に行わないと、下のLCParam取得・設定に失敗してしまう
            // でも期待通りに動かしたいので、コピーしたメソッドにSetさせて検証させる

            MethodDataB copiedData = (MethodDataB)this._methodData.Clone();

            // 最初に値を取得しておく
            IUCKeyValue oldValue;
            // The new value is applied to a clone, so a rejected value never reaches _methodData;
            // the old value is read from the clone before SetValue so the audit log can show both.
            IUCKeyIdentification desc = this._methodManager.GetDescription(value.ID);
            this._methodManager.GetValue(copiedData, value.ID, out oldValue);

            // コピーデータに対して値設定処理を行う
            IUCResourceResult ret = _methodManager.SetValue(copiedData, value);
            // Errors from the property manager are returned to the caller unchanged.
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }

            // LCを取得し、LCに対して値を設定する
            LCPAR lcparam = this._methodParams.GetLCParam(value.ID, copiedData);
            // The LCPAR is built from the clone, so it already carries the new value.
            if (lcparam == null)
            {
                return UCResourceResult.Unavailable;
            }

            // CBMに対して送信
            List<LCPAR> lcparams = new List<LCPAR>();
            lcparams.Add(lcparam);
            // Only one parameter is sent per edit; it is copied into the live method only after
            // SetParameters returns.
            this._cbm.SetParameters(lcparams);

            // 送信に成功したら、そのLCParamを再現する
            this._methodParams.SetLCParams(this._methodData, lcparams);

            // 該当する項目は変更ログを出力する
            if (this.NeedsOutoputAuditLog(value.ID))
            {
                // The log entry carries the component name in the current and invariant cultures,
                // the property description, and the old and new values.
                OutputAuditLog(this.GetLabel(), this.GetEnLabel(), desc, oldValue, value, this._resourceManger);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// 操作ログに値変更を記録するならtrueを返す
        /// </summary>
        /// <param name="id">対象ID</param>
        /// <returns>trueなら記録する</returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // 接続していないなら記録しない
            if (!this._cbm.Connected)
            {
                // Changes are logged only while connected and while the status reports the system
                // ready for run.
                return false;
            }

            // システムがReadyならば記録する
            if (this._statusData.SystemIsReadyForRun)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// メソッド情報のレスポンス文から、ID直指定で値を変更する
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="value">IUCKeyValue</param>
        /// <returns>SetValue時のリソース処理結果</returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // Methodのみの操作とする
            IUCResourceResult ret = this.CheckMethodPropertyAvailable(value.ID);
            // resourceID is not looked at: every direct set is treated as a method property,
            // passing the availability check and then the full SetMethodProperty path.
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }

            return this.SetMethodProperty(value);
        }

        /// <summary>
        /// リソース情報のレスポンス文から、IDを直指定で値を返す
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="propertyID">要求プロパティID</param>
        /// <param name="value">IUCKeyValue</param>
        /// <returns>GetValue時のリソース処理結果</returns>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Methodから読む
            if (resourceID != "method")
            {
                // Only the exact resource ID "method" can be read; other IDs return Unavailable
                // with a null value.
                value = null;
                return UCResourceResult.Unavailable;
            }

            // メソッド情報を読める状態なら、Methodに情報読み出しを指示する
            IUCResourceResult ret = this.CheckMethodPropertyAvailable(propertyID);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return ret;
            }

            // Reads from the live method data, so it reflects values already sent to the CBM.
            return this._methodManager.GetValue(this._methodData, propertyID, out value);
        }

        /// <summary>
        /// コンポーネントの日本語名を返す
        /// </summary>
        /// <returns>コンポーネント日本語名</returns>
        private string GetLabel()
        {
            return ComponentName.SUBCONB;
        }

        /// <summary>
        /// コンポーネントの英語名を返す
        /// </summary>
        /// <returns>コンポーネント英語名</returns>
        private string GetEnLabel()
        {
            // The invariant-culture lookup gives the neutral resource text whatever the UI
            // culture, while GetLabel uses the culture-dependent property.
            return ComponentName.ResourceManager.GetString("SUBCONB", CultureInfo.InvariantCulture);
        }

        #region Serializers
        /// <summary>
        /// Each data type is serialized with the shared static serializer of its B data class.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigDataB.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodDataB.Serializer;
        }

        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // Events are detached before the connection is released, so the CBM no longer calls
            // back into a disposed instance.
            if (this._cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= this.OnCbmCommError;
                this._cbm.MonitorDataReceived -= this.UpdateStatusData;
                this._cbm = null;
            }

            base.Dispose(disposing);
        }
    }
}
