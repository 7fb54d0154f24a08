/*
 * Hosts a method-editing control with one stop-time field. A configuration must be present before
 * SetMethodSettings succeeds, either from an earlier SetConfigSettings call or from the
 * ConfigurationXml embedded in the method XML. SetMethodSettings deserializes the method, loads
 * the editor and clears the dirty flag. GetMethodSettings validates, copies the editor value back,
 * embeds the current configuration and serializes. Editing the field sets the dirty flag and
 * raises DirtyEvent. The control also shares resources: it hands out its own MethodUIResources and
 * keeps resources received from other drivers. A property set on its resources updates the local
 * flow value and forwards the value to pump and oven modules.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// SimpleMethodUI
    /// このコントロールは作成例です。
    /// 機種固有のコントロールを配置し使用してください。
    /// </summary>
    public partial class SimpleMethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodModifyState, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>コンフィグデータ</summary>
        ConfigData _configData = null;
        /// <summary>メソッドデータ </summary>
        private MethodData _data = null;
        /// <summary>ReadOnlyモード 各コントロールの表示と読み取り専用を切り替えます </summary>
        private bool _isReadOnly = false;

        /// <summary> 変更状態 </summary>
        private bool _isDirty = false;
        /// <summary>UltraNumericEditor </summary>
        private CalvetixNumericEditor _ultraNumericStopTime;
        /// <summary>ErrorProvider </summary>
        private ErrorProvider _errorProvider;
        /// <summary>リソースコントロールの手続き</summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        /// <summary>メソッドリソース </summary>
        private MethodUIResources _resources = new MethodUIResources();
        /// <summary>リソースリスト</summary>
        private List<IUCResources> _resourceList = new List<IUCResources>();
        /// <summary> LC画面との連携のStopTime値 </summary>
        private double _lcStopTime = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleMethodUI()
        {
            // The designer creates _ultraNumericStopTime and _errorProvider, which every later
            // method uses.
            InitializeComponent();

            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Wizard_SystemController;

            // Property sets on _resources are handled by _resources_SetResourcePropertyEvent,
            // which updates local flow and forwards to the collected resources.
            _resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(_resources_SetResourcePropertyEvent);
            _resourceProcedure.SetMethodUIResource(_resources);
            
        }

        #region Implementation of IUCUIMethodBase
        /// <summary>
        /// データを設定するメソッドです
        /// シミュレータ情報XMLのConfigurationタグの情報を設定します
        /// </summary>
        /// <param name="xmlConfigSettings">シミュレータ情報XMLのConfigurationタグの情報</param>
        /// <exception cref="UCFatalException">設定の検証に失敗した場合</exception>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            // デシリアライズする
            XmlSerializer serializer = ConfigData.Serializer;

            // 不正な情報はInvalidOperationExceptionを発生
            try
            {
                // Malformed or mismatched XML makes Deserialize throw InvalidOperationException,
                // which is logged and rethrown as an argument exception.
                _configData = (ConfigData)serializer.Deserialize(ms);
            }
            catch (InvalidOperationException ex)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
            }

            //ヘッダに機種名を表示するように変更
            HeaderText = GetModelName(_configData.Model);
            // The header shows only the configuration's model name, and the sub-text is cleared.
            HeaderSubText = string.Empty;

            UpdateResourceProperty();
            // The command list is rebuilt from the newly set configuration each time this runs.
            _resourceProcedure.CreateCommandList(_configData);
        }

        /// <summary>
        /// メソッドを設定するメソッドです。
        /// </summary>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            // デシリアライズする
            XmlSerializer serializer = MethodData.Serializer;
            // 不正な情報はInvalidOperationExceptionを発生
            try
            {
                // Invalid method XML is logged with the localized and English messages, then
                // rethrown.
                _data = (MethodData)serializer.Deserialize(ms);
            }
            catch (InvalidOperationException ex)
            {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, ex, true);
            }
            // 外部制御ModuleはMethodにはConfigurationXmlは含まない
            if (_configData == null)
            {
                // Configuration set earlier through SetConfigSettings takes priority. The embedded
                // ConfigurationXml is used only when none is set.
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }
                else
                {
                    // メソッドに含まれるコンフィグでConfigを更新する
                    try
                    {
                        // A UCFatalException from the embedded configuration resets _configData to
                        // null so the check below reports it. Other exception types propagate
                        // unchanged.
                        SetConfigSettings(_data.ConfigurationXml);
                    }
                    catch (UCFatalException)
                    {
                        _configData = null;
                    }
                }
            }

            // それでもnullならば
            if (_configData == null)
            {
                // Reached when no configuration came from either source.
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            UpdateUI();

            // Assigning the editor value in UpdateUI can raise ValueChanged and set the flag, so
            // it is reset here to leave a freshly loaded method clean.
            _isDirty = false;
        }

        /// <summary>
        /// メソッドを取得するメソッドです。
        /// </summary>
        /// <exception cref="UCDataException">メソッドの設定に失敗した場合</exception>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // A missing method object is created, so a call before SetMethodSettings still
            // produces XML.
            if (_data == null) { this._data = new MethodData(); }

            // 入力異常チェックを行い、おかしい所があったらエラーにして吐く
            if (!ValidateMethodSettings())
            {
                // An out-of-range stop time stops serialization with a data exception; nothing is
                // written to xmlMethodSettings.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            // Copies the editor value into _data before serialization.
            GetMethodData();

            // Embedding the configuration lets a later SetMethodSettings on a control with no
            // configuration recover it from the method alone.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);

            XmlSerializer serializer = MethodData.Serializer;
            // StringWriter reports UTF-16, so the XML declares utf-16. That matches
            // SetMethodSettings, which reads the string back as Encoding.Unicode bytes.
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, _data);
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// メソッドの妥当性を検証するメソッドです。
        /// 
        /// </summary>
        /// <returns>true:妥当 false:妥当ではない</returns>
        public bool ValidateMethodSettings()
        {
            bool valid = true;

            // The stop time is the only field checked.
            if (!ValidateStopTime())
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// ヘルプを表示するメソッドです
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// 指定したデバイスタイプのデータを含んだタブを表示するメソッドです
        /// serviceのデバイスのタイムプログラムなどへジャンプする際にこのメソッドが呼ばれます。
        /// </summary>
        /// <param name="data"></param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        /// <summary> ドライバリクエストイベント </summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary> ドライバリクエストイベントの発火 </summary>
        /// <param name="identifiers">Identifierリスト</param>
        /// <param name="driverRequestList">ドライバリクエスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                // Handlers receive the array by ref. Any array they assign replaces only this
                // method's parameter.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>ログエントリーイベント </summary>
        public event LogEntryEventHandler LogEntry;
        /// <summary>ログエントリーイベントの発火 </summary>
        /// <param name="message">ローカライズメッセージ</param>
        /// <param name="enMessage">英語メッセージ</param>
        private void FireLogEntry(string message, string enMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(message, enMessage);
            }
        }

        /// <summary>タイムプログラムの予測TraceGraphイベント</summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        /// <summary> タイムプログラムの予測TraceGraphイベントの発火 </summary>
        /// <param name="traceNumber">C#:流速 </param>
        /// <param name="time">X値 </param>
        /// <param name="data">Value値 </param>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (UpdateExpectedTrace != null)
            {
                // Handler exceptions are logged as warnings and swallowed, so they do not reach
                // the caller.
                try
                {
                    UpdateExpectedTrace(traceNumber, time, data); //TraceGraph b_bに予測データ送信
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
                    return;
                }
            }
        }
        #endregion

        #region Implementation of IUCUIMethodModifyState
        /// <summary>
        /// 変更状態を取得します
        /// </summary>
        /// <returns>変更状態</returns>
        public bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// ReadOnlyモードの設定を行います
        /// </summary>
        /// <param name="readOnly">ReadOnlyにする場合はtrue、そうでない場合はfalse</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            // Only the stop-time editor is disabled; the flag itself is just stored.
            this._ultraNumericStopTime.Enabled = !readOnly;
        }

        /// <summary> 変更イベント </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;
        #endregion

        #region Implementation of IUCInterfaceAccessConsumer 
        /// <summary>
        /// 他のドライバから「IUCInterfaceAccessProvider」インスタンスをもらえるようになります
        /// CBMは「IUCResources」を対象とします。
        /// </summary>
        /// <param name="interfaceAccess">リソースプロパティ取得対象ドライバ</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // A provider is kept only if it is an IUCResourcesProvider, returns the
            // resource-properties interface and answers the module-type query with OK. Otherwise
            // it is ignored without error.
            if (interfaceAccess == null) return;

            IUCResourcesProvider provider = interfaceAccess as IUCResourcesProvider;
            if (provider == null) return;

            IUCResources resource;
            provider.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out resource);
            if (resource == null) return;

            IUCKeyValue key;
            IUCResourceResult result = resource.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out key);
            if (result.ResourceResult != EResourceResult.OK) return;

            // Accepted resources accumulate in order. Passing the same resource twice adds it
            // twice.
            _resourceList.Add(resource);
        } 
        #endregion

        #region Implementation of IUCResourcesProvider
        /// <summary>
        /// リソースプロパティインスタンスを返します
        /// </summary>
        /// <param name="identifier">リソースプロパティのID</param>
        /// <param name="resources">リソースプロパティインスタンス</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties ID is served; any other identifier yields null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
            }
            else
            {
                resources = null;
            }
        } 
        #endregion

        /// <summary>
        ///  UIを更新する 
        /// </summary>
        private void UpdateUI()
        {
            this._ultraNumericStopTime.Value = _data.StopTime;

            // _lcStopTime is captured from the first load with a non-zero stop time and then kept.
            // For example, loading 5.0 then 7.5 leaves it at 5.0. Loading 0 then 3.0 sets it to
            // 3.0.
            if (_lcStopTime.Equals(0))
            {
                _lcStopTime = _data.StopTime;
            }

            // Validating on load shows an out-of-range stored value in the error list at once.
            ValidateMethodSettings();
            _isDirty = false;
        }

        #region 入力検証処理
        /// <summary>停止時間の入力チェック </summary>
        /// <returns></returns>
        private bool ValidateStopTime()
        {
            // Clearing the previous error also goes through AddErrorEvent, with an empty message.
            this.SetErrorProvider(this._ultraNumericStopTime, string.Empty);
            bool valid = true;

            // The allowed range is the time-program minimum and maximum shared with
            // TimeProgramUIProcedureBase.
            if (!this.ValidateNumeric(this._ultraNumericStopTime, TimeProgramUIProcedureBase.MIN_TIMEPROGRAM_TIME, TimeProgramUIProcedureBase.MAX_TIMEPROGRAM_TIME))
            {
                valid = false;
            }

            return valid;
        }
        #endregion

        #region Private メソッド
        /// <summary>数値エディタに入力マスクを設定する</summary>
        /// <param name="ultraNumericEditor">数値エディタ </param>
        /// <param name="changeDigitValue">訂正値 </param>
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue)
        {

        }

        /// <summary> エラー提供 </summary>
        /// <param name="sender">発生元UIコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // CalvetixNumericEditor shows its own ErrorText. Other controls use the form's
            // ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            //エラー表示
            AddErrorInformationEventArgs evArgs = new AddErrorInformationEventArgs(this);
            // The control's TabIndex serves as the sender ID of the error-list entry.
            evArgs.SenderID = sender.TabIndex;
            evArgs.Message = message;
            AddErrorEvent(sender, evArgs);
        }
        #endregion

        #region Private メソッド 
        /// <summary>メソッドデータ取得</summary>
        /// <returns>true：正常</returns>
        private bool GetMethodData()
        {
            try
            {
                // If Value is null or not a double, the cast throws. The exception is caught,
                // _data.StopTime keeps its previous value, and the method still returns true.
                _data.StopTime = (double)this._ultraNumericStopTime.Value;
            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>シミュレータの機種名を取得する</summary>
        /// <param name="modelType">機種タイプ</param>
        /// <returns>機種名</returns>
        private string GetModelName(EnumSysconType modelType)
        {
            // Returns _configData.ModelName whatever modelType is passed.
            return this._configData.ModelName;
        }

        /// <summary>エラー一覧のエラーイベント</summary>
        /// <param name="sender">エラーになったUIコントロール</param>
        /// <param name="e">エラー情報</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Forwards to the base class's AddErrorMessage.
            AddErrorMessage(sender, e);
        }
        #endregion

        #region Public UIEvent
        /// <summary>変更状態更新イベント</summary>
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before DirtyEvent is raised, so handlers already see IsDirty() as
            // true.
            this._isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        #endregion

        #region Private UIEvent
        private void _ultraNumericStopTime_Enter(object sender, EventArgs e)
        {
        }

        private void _ultraNumericStopTime_Leave(object sender, EventArgs e)
        {
            // Leaving the field re-validates it and refreshes the error display.
            this.ValidateStopTime();
        }

        private void _ultraNumericStopTime_ValueChanged(object sender, EventArgs e)
        {
            // Every value change marks the method dirty, including one made by UpdateUI.
            UserControlUI_DirtyEvent();
        } 
        #endregion

        #region リソース処理 
        /// <summary>リソースプロパティ更新</summary>
        private void UpdateResourceProperty()
        {
        }

        /// <summary>リソースプロパティ設定【リソースプロパティイベント】</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // The result stays OK unless a forwarded set returns InvalidValue.
            ResourceResult resourceResult = new ResourceResult(EResourceResult.OK, string.Empty);

            //自機器に対して、基本データを更新
            UpdateThisResource(e.Value);

            // Local flow is updated before forwarding, so it changes even when a target rejects
            // the value.
            IUCResourceResult result;
            //他機器に対して、基本データを同期
            foreach (IUCResources resource in _resourceList)
            {
                IUCKeyValue key;
                result = resource.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out key);
                if (result.ResourceResult == EResourceResult.OK)
                {
                    IUCKeyValueInt keyInt = key as IUCKeyValueInt;
                    if (keyInt != null)
                    {
                        // Only pump and oven modules receive the value. A resource is skipped if
                        // its module-type query fails or does not return an integer.
                        if (keyInt.Value == ResourcePropertyConst.MODULE_TYPE_PUMP || keyInt.Value == ResourcePropertyConst.MODULE_TYPE_OVEN)
                        {
                            result = resource.SetResourceProperty(e.Value);
                            // Forwarding stops at the first InvalidValue, whose status and text
                            // are returned, and later resources are not updated. Other non-OK
                            // results are ignored.
                            if (result.ResourceResult == EResourceResult.InvalidValue)
                            {
                                resourceResult = new ResourceResult(result.ResourceResult, result.ResultString);
                                break;
                            }
                        }
                    }
                }
            }

            return resourceResult;
        }

        /// <summary>ResourceKeyValuに従い自機器のリソースプロパティ更新</summary>
        /// <param name="keyValue"></param>
        void UpdateThisResource(IUCKeyValue keyValue)
        {
            // Only a flow ID carrying a double updates local state; any other key leaves it
            // unchanged.
            if (keyValue.ID == ResourcePropertyConst.ID_FLOW && keyValue is IUCKeyValueDouble)
            {
                _resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
            }
        }
        #endregion

        #region ログ
        /// <summary>ログエントリー通知</summary>
        /// <param name="localizedMessage">ローカライズメッセージ</param>
        /// <param name="enMessage">英語メッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English message is always written at Error level, even when nothing subscribes
            // to LogEntry.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (LogEntry == null) { return; }

            LogEntry(localizedMessage, enMessage);
        }
        #endregion
    }
}
