/*
 * Provides a generic base for a UI item that edits one integer or real device property and sends
 * it to the device as a command request. CreateControl looks up the property's description in the
 * property manager and builds a SetPropertyActionUI with its name, unit, limits and default value.
 * The host pushes status through SetDeviceStatus, which runs the subclass hook and then
 * re-evaluates OnValidate to enable or disable downloading. A value sent through SetProperty
 * becomes request XML raised on RequestResponse, and the host's reply comes back through
 * ReturnedRequestResponse, where failed results are logged. Driver queries made by
 * DriverRequestHelper are routed back out through the DriverRequest event via DoDriverRequest.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Data;

using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using System.IO;
using System.Globalization;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// 機器の設定値を UI で設定するための基盤クラスです。
    /// </summary>
    /// <typeparam name="TMethodData">機器の設定値のデータ型</typeparam>
    /// <typeparam name="TStatusData">機器のステータスのデータ型</typeparam>
    /// <remarks>
    /// 継承先のクラスで、以下のメソッドを実装してください。<br/>
    /// ・OnSetDeviceStatus
    /// 
    /// </remarks>
    public class SetPropertyActionUIItemBase<TMethodData, TStatusData>
        : UCGenericItem,
        ISetPropertyService,
        IUCGenericItemUI, IUCGenericItemStatus, IUCGenericIFCommonControl
        where TMethodData : class , ICloneable
        where TStatusData : UCStatusDataBase, ICloneable
    {
        // true になっていないコンパイルエラーの防止
        static readonly bool IS_CHECKED_STYLE;

        /// <summary>
        /// Created in the constructor with DoDriverRequest as its callback, so every query it makes
        /// raises this item's DriverRequest event.
        /// </summary>
        protected DriverRequestHelper _driverRequestHelper;
        /// <summary>
        /// Read from the helper in the constructor and again after each Update; OnValidate checks
        /// its ManualControlMode.
        /// </summary>
        protected DeviceAccessRights _deviceAccessRights;

        /// <summary>
        /// Compared with the Command element of each response; OnSetProperty and
        /// OnReturnedRequestResponse act only when it equals "SetProperty".
        /// </summary>
        private string _commandID;
        /// <summary>
        /// Key used both to look up the description and to name the property in the outgoing
        /// request.
        /// </summary>
        private string _propertyID;
        /// <summary>
        /// Source of the property description read by CreateControl.
        /// </summary>
        private UCPropertiyManager<TMethodData> _propertyManager;
        /// <summary>
        /// ステータス情報
        /// </summary>
        protected UCStatusDataBase _status;
        /// <summary>
        /// Null until the first CreateControl call; while null, SetValue and SetDeviceStatus leave
        /// the display alone.
        /// </summary>
        private SetPropertyActionUI _ui;
        /// <summary>
        /// Description from the last successful lookup; OnSetProperty uses its type to choose an
        /// int or double cast and sends nothing while it is null.
        /// </summary>
        private IUCKeyIdentification _desc;
        /// <summary>
        /// Lets the first OnValidate call run Update, with later calls reusing the rights it read.
        /// </summary>
        private bool _updated;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">コンポーネント ID</param>
        /// <param name="name">コンポーネント名称</param>
        /// <param name="enName">コンポーネント名称(英語)</param>
        /// <param name="description">コンポーネントの説明</param>
        /// <param name="commandID">コマンド ID</param>
        /// <param name="propertyID">コマンドで設定される値情報の ID</param>
        /// <param name="propertyManager">値情報管理のクラス</param>
        protected SetPropertyActionUIItemBase(
            string id, string name, string enName, string description,
            string commandID, string propertyID, UCPropertiyManager<TMethodData> propertyManager
        )
            : base(id, name, enName, description, IS_CHECKED_STYLE)
        {
            _propertyManager = propertyManager;

            // The helper must exist before its DeviceAccessRights can be read on the next line.
            _driverRequestHelper = new DriverRequestHelper(DoDriverRequest);
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
            _updated = false;
            _commandID = commandID;
            _propertyID = propertyID;
        }

        #region IUCGenericIFCommonControl メンバ

        /// <summary>
        /// コントロールを閉じて良いかを返します。
        /// </summary>
        /// <returns>常に true を返します。</returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// コンポーネント名称
        /// </summary>
        public string Caption
        {
            get { return _name; }
        }

        /// <summary>
        /// UI コントロールを作成して返します。
        /// </summary>
        /// <returns>作成したコントロール インスタンスです。</returns>
        public IUCIFBase CreateControl()
        {
            // Any earlier control is disposed before being replaced, so the item holds one control
            // at a time.
            if (_ui != null)
            {
                _ui.Dispose();
            }
            // The new control is assigned before the description lookup, so it stays in _ui even
            // when null is returned below.
            _ui = new SetPropertyActionUI();

            // 初期表示で必要な情報を収集
            IUCKeyIdentification desc = _propertyManager.GetDescription(_propertyID);
            // With no description, null is returned and _desc keeps whatever it held before.
            if (desc == null)
            {
                return null;
            }
            _desc = desc;

            // 値情報に応じてコントロールを初期化
            if (desc is IUCKeyIdentificationInt)
            {
                // The integer check runs first; a description matching neither interface yields
                // null.
                return CreateForIntProperty(desc);
            }
            else if (desc is IUCKeyIdentificationDouble)
            {
                return CreateForDoubleProperty(desc);
            }
            return null;
        }

        /// <summary>
        /// 整数値の値情報に応じた表示を行います。
        /// </summary>
        /// <param name="desc">値情報</param>
        /// <returns>作成したコントロールを返します。</returns>
        private IUCIFBase CreateForIntProperty(IUCKeyIdentification desc)
        {
            // Each facet is read only when the description implements its interface; otherwise the
            // unit stays empty, both limits stay 0 and the value stays 0, so a description without
            // a limit interface passes a range of 0 to 0.
            string name = desc.Name;

            string unit = "";
            IUCKeyIdentificationUnit descUnit = desc as IUCKeyIdentificationUnit;
            if (descUnit != null)
            {
                unit = descUnit.Unit;
            }

            int minValue = 0;
            int maxValue = 0;
            IUCKeyIdentificationLimitInt descLimit = desc as IUCKeyIdentificationLimitInt;
            if (descLimit != null)
            {
                minValue = descLimit.MinValue;
                maxValue = descLimit.MaxValue;
            }

            int value = 0;
            IUCKeyIdentificationDefault descDefault = desc as IUCKeyIdentificationDefault;
            if (descDefault != null)
            {
                // The default object is read through an as-cast to IUCKeyValueInt.
                value = (descDefault.CreateDefaultValue() as IUCKeyValueInt).Value;
            }

            // Hands this item, which implements ISetPropertyService, to the control; Initialize
            // runs before SetPropertyDescription.
            _ui.Initialize(name, unit, this);
            _ui.SetPropertyDescription(value, minValue, maxValue);

            return _ui;
        }

        /// <summary>
        /// 実数値の値情報に応じた表示を行います。
        /// </summary>
        /// <param name="desc">値情報</param>
        /// <returns>作成したコントロールを返します。</returns>
        private IUCIFBase CreateForDoubleProperty(IUCKeyIdentification desc)
        {
            string name = desc.Name;

            string unit = "";
            IUCKeyIdentificationUnit descUnit = desc as IUCKeyIdentificationUnit;
            if (descUnit != null)
            {
                unit = descUnit.Unit;
            }

            double minValue = 0;
            double maxValue = 0;
            IUCKeyIdentificationLimitDouble descLimit = desc as IUCKeyIdentificationLimitDouble;
            if (descLimit != null)
            {
                minValue = descLimit.MinValue;
                maxValue = descLimit.MaxValue;
            }

            // Stays 0 when the description gives no formatting, so the display shows whole
            // numbers.
            int decimalPlaces = 0;
            IUCKeyIdentificationFormattingDouble descFormat =
                desc as IUCKeyIdentificationFormattingDouble;
            if (descFormat != null)
            {
                decimalPlaces = descFormat.DecimalPlaces;
            }

            double value = 0;
            IUCKeyIdentificationDefault descDefault = desc as IUCKeyIdentificationDefault;
            if (descDefault != null)
            {
                value = (descDefault.CreateDefaultValue() as IUCKeyValueDouble).Value;
            }

            _ui.Initialize(name, unit, this);
            // Same order as the integer path, with the decimal-place count added for the double
            // overload.
            _ui.SetPropertyDescription(value, minValue, maxValue, decimalPlaces);

            return _ui;
        }

        /// <summary>
        /// UI のモードを返します。
        /// </summary>
        /// <remarks>
        /// Configure で固定
        /// </remarks>
        public EUIMode Mode
        {
            // Returns NonModal regardless of state.
            get { return EUIMode.NonModal; }
        }

        /// <summary>
        /// クローズイベント
        /// </summary>
        public event CloseEventHandler Close;

        /// <summary>
        /// 本コントロールを閉じます。「はい」「いいえ」を選択してもらうことなく強制的に閉じます。
        /// </summary>
        private void FireClose()
        {
            // Returns quietly when no handler is attached.
            if (Close == null)
            {
                return;
            }
            Close();
        }

        /// <summary>
        /// デバイスの状態をセットします
        /// </summary>
        /// <param name="xmlStatus">
        /// XML形式のステータス 
        /// </param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // The hook runs first so that _status is current before OnValidate reads it.
            OnSetDeviceStatus(xmlStatus);

            // Without a control the status is still stored by the hook, but there is nowhere to
            // set CanDownload.
            if (_ui == null)
            {
                return;
            }
            _ui.CanDownload = OnValidate();
        }

        /// <summary>
        /// デバイスの状態をセットする処理を実装します。
        /// </summary>
        /// <param name="xmlStatus">
        /// XML形式のステータス 
        /// </param>
        protected virtual void OnSetDeviceStatus(string xmlStatus)
        {
        }

        /// <summary>
        /// コントロールに値をセットします。
        /// </summary>
        /// <param name="value">値</param>
        protected void SetValue(object value)
        {
            if (_ui == null)
            {
                return;
            }
            _ui.SetValue(value);
        }

        /// <summary>
        /// 機器と Driver の情報から画面コントロールで操作可能かをチェックします。
        /// </summary>
        /// <returns>コントロールで操作可能と判定した場合 true を返します</returns>
        protected override bool OnValidate()
        {
            // The flag is set only after Update returns, so if Update throws, the next call tries
            // again.
            if (!_updated)
            {
                Update();
                _updated = true;
            }
            // With no RequestResponse handler a sent value would be dropped by DoRequestResponse,
            // so the control stays disabled.
            if( RequestResponse == null )
            {
                return false;
            }

            // 装置のアクセス権限が全面的に無効ならば遠隔操作不可
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never)
            {
                return false;
            }

            // 黙認なしでかつ装置が分析中ならば遠隔操作不可
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly &&
                IsRunning())
            {
                return false;
            }

            // オフラインの場合は遠隔操作不可
            if (!_driverRequestHelper.IsOnlineMode)
            {
                return false;
            }

            // 機器の状態が取得出来ない場合は遠隔操作不可
            if (_status == null)
            {
                return false;
            }

            // 機器の接続が、接続状態でない場合は遠隔操作不可
            if (_status.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            // 機器にエラーが有る場合は遠隔操作不可 ( Stop Error を除く )
            if (_status.ErrorState == EDeviceErrorStates.eError)
            {
                return false;
            }

            // キーロック状態では遠隔操作不可
            if (_status.KeyLock)
            {
                return false;
            }

            // Reached only when every check passes: rights not Never, not running under IdleOnly,
            // online, eOnline connection, error state other than eError, and no key lock.
            return true;
        }

        /// <summary>
        /// Driver の情報を機器から更新します。
        /// </summary>
        protected virtual void Update()
        {
            // Rights are read again after UpdateInformation so they reflect the refreshed
            // information.
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        /// <summary>
        /// 機器が分析中かを判定します。
        /// </summary>
        /// <returns>
        /// Driver への問い合わせが失敗した場合は false、
        /// 取得した IsRunning の値に設定されている値が返されます。
        /// </returns>
        protected bool IsRunning()
        {
            // A null result or a non-success return counts as not running, so under IdleOnly a
            // failed query does not block control.
            IUCDriverRequestBoolean isRunning = _driverRequestHelper.QueryIsRunning();
            if (isRunning == null)
            {
                return false;
            }
            if (isRunning.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }
            return isRunning.RequestValue;
        }

        /// <summary>
        /// RequestResponse イベントの結果を返します。
        /// </summary>
        /// <param name="xmlResponse">
        /// RequestResponse イベントの XML 形式の応答メッセージ
        /// </param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // Null or empty responses are ignored.
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }

            // XElement.Parse throws on text that is not well-formed XML.
            XElement responseElement = XElement.Parse(xmlResponse);

            // A response without a Command element makes Element return null, and reading Value
            // then throws.
            string commandID = responseElement.Element("Command").Value;
            if (commandID != _commandID)
            {
                return;
            }

            // Only responses to this item's own command reach the hook.
            OnReturnedRequestResponse(responseElement);
        }

        /// <summary>
        /// RequestResponse イベントの結果を処理する実装をします。
        /// </summary>
        /// <param name="response">XML 形式の応答メッセージ</param>
        protected virtual void OnReturnedRequestResponse(XElement response)
        {
            if (_commandID != "SetProperty")
            {
                return;
            }

            // The Data element's text is itself XML, deserialized here into a ResourceResponse.
            ResourceResponse responseElement =
                ResourceResponse.Serializer.Deserialize(new StringReader(response.Element("Data").Value)) as ResourceResponse;

            // With no LogEntry handler there is nowhere to report failures, so processing stops
            // after deserialization.
            if (LogEntry == null)
            {
                return;
            }

            // 成功しているデータは表示しない
            string localizedMessage;
            string englishMessage;
            // Results are matched on the text of EResourceResult.OK; each result that is not
            // a success writes one log entry.
            foreach (ResultData data in from data in responseElement.Result
                                        where data.ResourceResult != EResourceResult.OK.ToString()
                                        select data)
            {
                // For results OK, Unavailable and another failure, two entries are written: the
                // not-connected message, then the failed-to-execute message.
                CreateResponseMessageString(data.ResourceResult, out localizedMessage, out englishMessage);
                LogEntry(localizedMessage, englishMessage);
            }
        }

        /// <summary>
        /// Produces the same message in the current UI culture and in the invariant culture so both
        /// log texts can be passed together.
        /// </summary>
        protected void CreateResponseMessageString(string resourceResult, out string localizedMessage, out string englishMessage)
        {
            // An Unavailable result gets the "not connected" message and any other failure the
            // "failed to execute" message, filled with this item's name.
            string messageID = resourceResult == EResourceResult.Unavailable.ToString() ? "DirectCommand_Failed_NotConnected" : "DirectCommand_Failed_FailedToExecute";
            // The resource text is expected to take the item name as its {0} argument.
            localizedMessage = string.Format(MessageString.ResourceManager.GetString(messageID, MessageString.Culture), _name);
            englishMessage = string.Format(MessageString.ResourceManager.GetString(messageID, CultureInfo.InvariantCulture), _name);
        }

        /// <summary>
        /// データ リクエストを応答するイベント
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Driver への問い合わせを行います。
        /// </summary>
        /// <param name="identifiers"></param>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // With no handler attached the helper receives null instead of results.
            if (DriverRequest == null)
            {
                return null;
            }

            IUCDriverRequest[] results = null;
            // The handler fills the results through the ref argument; if it assigns nothing, null
            // is returned.
            DriverRequest(identifiers, ref results);
            return results;
        }

        /// <summary>
        /// ログ応答要求
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// ログ応答要求を発生させます。
        /// </summary>
        protected void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (LogEntry == null)
            {
                // Returns quietly when no handler is attached.
                return;
            }
            LogEntry(logMessage, logEnMessage);
        }

        /// <summary>
        /// ダイレクトコントロール要求
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// ダイレクトコントロール要求を発生させます。
        /// </summary>
        /// <param name="xmlData"></param>
        /// XMLデータ
        private void FireDirectControl(string xmlData)
        {
            // Sent only when a handler is attached.
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

        /// <summary>
        /// リクエスト応答要求イベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// リクエスト応答処理を発生させます。
        /// </summary>
        /// <param name="requestXml">
        /// リクエストを表す XML
        /// </param>
        protected void DoRequestResponse(string requestXml)
        {
            if (RequestResponse == null)
            {
                // Without a handler the request is dropped without notice.
                return;
            }
            RequestResponse(requestXml);
        }

        #endregion

        #region ISetPropertyService メンバ

        /// <summary>
        /// 値情報を機器に送信します。
        /// </summary>
        /// <param name="value">値情報</param>
        public void SetProperty(object value)
        {
            // Public entry point; subclasses change the behavior through OnSetProperty.
            OnSetProperty(value);
        }

        /// <summary>
        /// 値情報を機器に送信する実装をします。
        /// </summary>
        /// <param name="value">値情報</param>
        protected virtual void OnSetProperty(object value)
        {
            // Items bound to any other command send nothing from here.
            if (_commandID != "SetProperty")
            {
                return;
            }

            var request = new LCBase.ResourceRequestHelper();
            // Every request built here targets the "method" resource.
            request.ResourceID = "method";
            if (_desc is IUCKeyIdentificationInt)
            {
                // These are unboxing casts, so the value must be a boxed value of exactly the
                // matching type; for example, a boxed int given for a double description throws
                // InvalidCastException.
                request.AddProperty(_propertyID, (int)value);
            }
            else if (_desc is IUCKeyIdentificationDouble)
            {
                request.AddProperty(_propertyID, (double)value);
            }
            else
            {
                // With no description, or one of another kind, nothing is sent.
                return;
            }

            // The serialized request is wrapped with the command ID, which ReturnedRequestResponse
            // later matches against the Command element of the reply.
            string requestXml =
                LCBase.ControlRequestHelper.CreateXmlRequest(_commandID, request.Serialize());

            DoRequestResponse(requestXml);
        }

        #endregion
    }
}
