/*
 * Provides a method editor for the system controller with one editable value, the stop time.
 * Method and configuration are exchanged as XML. SetConfigSettings deserializes the configuration,
 * sets the header and builds the command list. SetMethodSettings deserializes the method; if no
 * configuration has been set, it falls back to the configuration embedded in the method, then
 * fills the editor. GetMethodSettings validates the editor, copies its value back, embeds the
 * configuration and serializes the result. Resource properties set on this control's resource
 * object update its own flow value and are forwarded to registered pump and oven resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// SimpleMethodUI の概要の説明です。
    /// </summary>
    public partial class SimpleMethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>
        /// Must be non-null before SetMethodSettings can finish; it is set by SetConfigSettings,
        /// either directly or through the XML embedded in a method.
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// メソッドの設定値。
        /// </summary>
        private MethodData _data = null;

        /// <summary>
        /// UIが読み込み専用かどうか。
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// メソッド設定が変更されたかどうか。
        /// </summary>
        private bool _isDirty = false;

        // LC全体のストップ時間
        private double _lcStopTime = 0.0;

        /// <summary>
        /// Receives _resources in the constructor and builds its command list from the
        /// configuration in SetConfigSettings.
        /// </summary>
        MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        /// <summary>
        /// This is the object returned by GetResourceInterface; setting a property on it raises the
        /// handler that updates flow and forwards the value.
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();
        /// <summary>
        /// Holds only resources that answered the module-type query with OK when they were
        /// registered.
        /// </summary>
        private List<IUCResources> _resourceList = new List<IUCResources>();

        /// <summary>
        /// SimpleMethodUI
        /// </summary>
        public SimpleMethodUI()
        {
            InitializeComponent();

            // Selects which help page ShowHelpDialog opens for this control.
            this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_Wizard_SystemController;

            // Once attached, every property set on _resources reaches
            // _resources_SetResourcePropertyEvent.
            _resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(_resources_SetResourcePropertyEvent);
            _resourceProcedure.SetMethodUIResource(_resources);
        }

        #region IUCUIMethodModifyState メンバ
        /// <summary>
        /// SetConfigSettings
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The XML string is encoded to UTF-16 bytes so that the serializer can read it from a
            // stream.
            MemoryStream ms = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer xs = ConfigData.Serializer;

            try
            {
                this._configData = (ConfigData)xs.Deserialize(ms);
            }
            catch (InvalidOperationException exc)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                // The deserializer's InvalidOperationException is logged, then rethrown as an
                // argument exception that wraps it.
                throw ExceptionHelper.CreateArgumentException("error configuration XML", exc, true);
            }

            // GetModelName returns an empty string for any model other than the two handled cases.
            base.HeaderText = GetModelName(_configData.Model);
            base.HeaderSubText = string.Empty;

            //リソースプロパティを UI に反映
            UpdateResourceProperty();

            //Handoverパラメータを格納するリストを作成する。
            _resourceProcedure.CreateCommandList(_configData);
        }

        /// <summary>
        /// SetMethodSettings
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // Same stream-based deserialization as SetConfigSettings, but it reads MethodData.
            MemoryStream ms = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings));
            XmlSerializer xs = MethodData.Serializer;

            try
            {
                this._data = (MethodData)xs.Deserialize(ms);
            }
            catch (InvalidOperationException exc)
            {
                // The localized and English invalid-method messages come from the base class.
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);

                throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, exc, true);
            }

            // With no configuration set yet, the method must carry its own configuration XML,
            // which GetMethodSettings always embeds.
            if (_configData == null)
            {
                if (String.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // This recursive call deserializes the embedded configuration and sets the
                    // header, exactly as a direct call would.
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (Calvetix.UniversalControl.Types.UCFatalException)
                {
                    // If the embedded configuration fails partway through with a UCFatalException,
                    // the configuration is cleared so that the check below reports it.
                    _configData = null;
                }
            }

            // This check catches both a failed embedded configuration and any other path that
            // leaves the configuration unset.
            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // Filling the editor raises ValueChanged, which marks the control dirty; the reset
            // below undoes that, so a freshly loaded method reads as unchanged.
            UpdateUI();

            this._isDirty = false;
        }

        /// <summary>
        /// GetMethodSettings
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // A control that was never given a method still produces output from a new MethodData.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // If the stop time is out of range, the call throws before any editor value is copied
            // into _data.
            if (this.ValidateMethodSettings() == false)
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            // The editor's current stop time is copied into _data before serialization.
            this.GetMethodData();

            // Embedding the configuration lets SetMethodSettings rebuild it later from the method
            // XML alone.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);

            MemoryStream ms = new MemoryStream();
            XmlSerializer xs = MethodData.Serializer;
            StringWriter sw = new StringWriter();
            // The output is serialized through a StringWriter, so it is returned as a string.
            xs.Serialize(sw, this._data);
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// ValidateMethodSettings
        /// </summary>
        /// <returns></returns>
        public bool ValidateMethodSettings()
        {
            // The stop time is currently the only check, so this result equals ValidateStopTime's
            // result.
            bool ret = true;
            //ストップ時間
            if (this.ValidateStopTime() == false)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ShowHelp
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }

        /// <summary>
        /// ActivateTab
        /// </summary>
        /// <param name="deviceType">アクティブにする タブの種類を表す値を指定します。</param>
        /// <param name="data">タブの表示状態を指定します。</param>
        public void ActivateTab(int deviceType, int data)
        {
        }
        #endregion

        #region IUCUIMethodModifyStateEvents メンバ
        /// <summary>
        /// DriverRequest
        /// </summary>
        public new event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// LogEntry
        /// </summary>
        public new event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// UpdateExpectedTrace
        /// </summary>
        public new event Calvetix.UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// FireDriverRequest
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // The request array is passed by ref, so a subscriber can replace the array that this
            // method holds.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// FireLogEntry
        /// </summary>
        /// <param name="message"></param>
        /// <param name="enMessage"></param>
        private void FireLogEntry(string message, string enMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(message, enMessage);
            }
        }

        /// <summary>
        /// FireUpdateExpectedTrace
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="time"></param>
        /// <param name="data"></param>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    // Exceptions thrown by subscribers are logged at Error level and not rethrown
                    // to the caller.
                    this.UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// メソッド設定が変更されたかどうかを取得する。
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // The flag is set true on any stop-time edit and reset to false by UpdateUI and
            // SetMethodSettings.
            return this._isDirty;
        }

        /// <summary>
        /// 読み込み専用かどうかのフラグを設定する。
        /// </summary>
        /// <param name="readOnly">[in] 読み込み専用かどうか。</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;

            // The stop-time editor is the only input, so disabling it makes the whole control
            // read-only.
            this._ultraNumericStopTime.Enabled = !readOnly;
        }

        #region IUCUIMethodBaseEvents メンバ
        /// <summary>
        /// DirtyEvent
        /// </summary>
        public new event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
        #endregion

        #region IUCInterfaceAccessProvider メンバ

        /// <summary>
        /// SetInterfaceAccessProvider
        /// </summary>
        /// <param name="interfaceAccess"></param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // A null provider, one without resources, or one whose resources reject the
            // module-type query is silently not registered.
            if (interfaceAccess == null)
            {
                return;
            }

            //リソースを取得する。
            IUCResourcesProvider Provider = interfaceAccess as IUCResourcesProvider;	//Providerの取得
            if (Provider == null)
            {
                return;
            }

            IUCResources Resource;
            Provider.GetResourceInterface(CBM20A.CommonData.MethodUIResources.ID_RESOURCE_PROPERTIES, out Resource);
            if (Resource == null)
            {
                return;
            }

            //モジュールタイプを取得できるものだけ使用する。
            IUCKeyValue KeyValueModuleType;
            // Only the result status is checked here; the module type value itself is read again
            // each time a property is forwarded.
            IUCResourceResult resourceResult = Resource.GetResourceProperty(CBM20A.CommonData.MethodUIResources.ID_MODULE_TYPE, out KeyValueModuleType);

            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            // Each successful call appends to the list, so every registered resource is considered
            // when a property is forwarded.
            this._resourceList.Add(Resource);
        }

        /// <summary>
        /// GetResourceInterface
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties ID is served; any other identifier yields null.
            if (identifier == CBM20A.CommonData.MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
            }
            else
            {
                resources = null;
            }
        }
        #endregion

        #region 入力値更新
        /// <summary>
        /// メソッド設定値に基づき、UI を更新する。
        /// </summary>
        private void UpdateUI()
        {
            //ストップ時間
            this._ultraNumericStopTime.Value = _data.StopTime;

            // Only a zero value is replaced, so the first non-zero stop time loaded is kept. For
            // example, loading 10 and then 20 leaves this at 10.
            if (this._lcStopTime == 0.0)
            {
                this._lcStopTime = _data.StopTime;
            }

            //入力値のチェック
            this.ValidateMethodSettings();

            this._isDirty = false;
        }
        #endregion

        #region 入力値チェック
        /// <summary>
        /// ストップ時間のチェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateStopTime()
        {
            // Clearing first means a value that now passes keeps no leftover error from an earlier
            // check.
            SetErrorProvider(_ultraNumericStopTime, string.Empty);

            bool ret = true;
            // The stop time is limited to the same minimum and maximum that the time program
            // allows.
            if (this.ValidateNumeric(this._ultraNumericStopTime, TimeProgramUIProcedureBase.MIN_TIMEPROGRAM_TIME, TimeProgramUIProcedureBase.MAX_TIMEPROGRAM_TIME) == false)
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region ユーティリティメソッド
        /// <summary>
        /// CalvetixNumericEditorのInputMaskを変更する。
        /// </summary>
        /// <param name="ultraNumericEditor">[in] 対象エディタ。</param>
        /// <param name="changeDigitValue">[in] 値。</param>
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue)
        {
        }
        #endregion

        /// <summary>
        /// エラー表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // A numeric editor shows the error on itself; any other control uses the form's
            // ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            AddErrorInformationEventArgs errorArg = new AddErrorInformationEventArgs(this);
            // The tab index identifies which control raised the error; an empty message is sent as
            // well, which reports a cleared error.
            errorArg.SenderID = sender.TabIndex;
            errorArg.Message = message;

            //エラー
            this.AddErrorEvent(sender, errorArg);
        }

        /// <summary>
        /// メソッド設定情報を取得
        /// </summary>
        /// <returns></returns>
        private bool GetMethodData()
        {
            try
            {
                //ストップ時間
                this._data.StopTime = (double)this._ultraNumericStopTime.Value;
            }
            catch (Exception)
            {
                //発生しない
            }

            // Always returns true; GetMethodSettings ignores the return value.
            return true;
        }

        /// <summary>
        /// GetModelName
        /// </summary>
        /// <param name="modelType"></param>
        /// <returns></returns>
        private string GetModelName(EnumSysconType modelType)
        {
            string ret = string.Empty;

            // The switch covers only two models; any other value falls through with the empty
            // default.
            switch (modelType)
            {
                case EnumSysconType.CBM20A:
                    ret = Properties.Resources.ModelType_CBM_20A;
                    break;
                case EnumSysconType.CBM20Alite:
                    ret = Properties.Resources.ModelType_CBM_20Alite;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// エラーイベント送信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            this.AddErrorMessage(sender, e);
        }

        /// <summary>
        /// UserControlUI_DirtyEvent
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before DirtyEvent is raised, so a subscriber that calls IsDirty
            // already sees true.
            this._isDirty = true;

            if (DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        #region eventhandler
        private void _ultraNumericStopTime_Enter(object sender, EventArgs e)
        {
        }

        private void _ultraNumericStopTime_Leave(object sender, EventArgs e)
        {
            //値のチェック。
            this.ValidateStopTime();
        }
        
        private void _ultraNumericStopTime_ValueChanged(object sender, EventArgs e)
        {
            // Every value change, including the one made by UpdateUI, passes through here.
            this.UserControlUI_DirtyEvent();
        }
        #endregion

        #region 送液メソッドと装置設定の相関 (UI)
        /// <summary>
        /// UIに対して、コンフィグ設定を反映 このUIは設定する箇所がないので対象外。
        /// </summary>
        private void UpdateResourceProperty()
        {
        }
        #endregion

        /// <summary>
        /// リソースプロパティ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // The result stays OK unless a forwarded set returns InvalidArgument; other failures
            // from targets are ignored.
            IUCResourceResult result = new ResourceResult(EResourceResult.OK, string.Empty);
            //スレーブからの Handover 開始通知を Pump に通知する前に UIにも通知
            this.UpdateThisResource(e.Value);

            // The control's own flow value has already been updated before forwarding starts, even
            // if a target rejects the value.
            foreach (IUCResources Resource in this._resourceList)
            {
                //スレーブの種類によって転送先を振り分ける。
                IUCKeyValue KeyValueModuleType;//スレーブの種類
                IUCResourceResult resourceResult = Resource.GetResourceProperty(CBM20A.CommonData.MethodUIResources.ID_MODULE_TYPE, out KeyValueModuleType);

                if (resourceResult.ResourceResult != EResourceResult.OK)
                {
                    continue;
                }

                IUCKeyValueInt KeyValueModuleTypeInt = KeyValueModuleType as IUCKeyValueInt;

                //IRCKeyValueの戻り値がint型ではない場合は何もしない。
                if (KeyValueModuleTypeInt == null)
                {
                    continue;
                }

                //リソースメソッド転送先がポンプ、オーブンではない場合は何もしない。
                if (
                    (KeyValueModuleTypeInt.Value != MethodUIResources.MODULE_TYPE_PUMP)
                    &&
                    (KeyValueModuleTypeInt.Value != MethodUIResources.MODULE_TYPE_OVEN))
                {
                    // Only targets whose module type is the pump or oven constant receive the
                    // property.
                    continue;
                }

                resourceResult = Resource.SetResourceProperty(e.Value);
                if (resourceResult.ResourceResult == EResourceResult.InvalidArgument)
                {
                    result = new ResourceResult(resourceResult.ResourceResult, resourceResult.ResultString);
                    // The first InvalidArgument stops forwarding, and its status and text are
                    // returned; targets later in the list are not updated.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// リソースプロパティを流量に反映
        /// </summary>
        /// <param name="keyValue"></param>
        private void UpdateThisResource(IUCKeyValue keyValue)
        {
            //リソース値のIDを取得
            string Code = keyValue.ID;

            //流量
            if ((Code == CBM20A.CommonData.MethodUIResources.ID_FLOW) && (keyValue is IUCKeyValueDouble))
            {
                // Only a double-valued property with the flow ID changes local state; any other
                // key is ignored here, although it is still forwarded.
                this._resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
            }
        }

        /// <summary>
        /// NotifyLogEntry
        /// </summary>
        /// <param name="localizedMessage"></param>
        /// <param name="enMessage"></param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English message is always written to the driver log at Fatal level, whether or
            // not anyone subscribes to LogEntry.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Fatal, enMessage);

            if (this.LogEntry == null)
            {
                return;
            }

            // Subscribers receive both the localized message and the English message.
            this.LogEntry(localizedMessage, enMessage);
        }
    }
}
