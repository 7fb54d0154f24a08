/*
 * Edits the UV detector part of a method: configuration XML and method XML are deserialized into
 * _configData and _data, the method values are pushed into the data-acquisition check box, the
 * end-time editor and the wavelength sub-control, and GetMethodSettings reverses this by
 * validating, reading the controls back into _data, embedding the configuration XML and
 * serializing. SetConfigSettings is expected before SetMethodSettings; otherwise the method XML
 * must carry its own ConfigurationXml. The dirty state is split between _isDirty and the
 * wavelength sub-control and merged in IsDirty. Validation errors from this control and from the
 * wavelength sub-control both flow through AddErrorEvent to the base error bar.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Methodタブユーザーコントロール(Simple)
    /// </summary>
    public partial class SimpleMethodUI : MethodBaseUI, IUCUIMethodModifyState
    {
        /// <summary>
        /// Null until SetConfigSettings succeeds; SetMethodSettings refuses to proceed while it
        /// stays null.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Null until SetMethodSettings loads it or GetMethodSettings creates a default instance.
        /// </summary>
        private MethodData _data;
        /// <summary>
        /// Read by the check box's ValidateCheckState handler, which blocks changes to the check
        /// box while read-only.
        /// </summary>
        private bool _isReadOnly  = false;
        /// <summary>
        /// Cleared after each load in UpdateUI and SetMethodSettings because assigning control
        /// values there raises the change handlers that set it.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// The constructor registers _resources with this object, and CreateCommandList and
        /// UpdateWavelengthMode then feed it.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        private MethodUIResources _resources = new MethodUIResources();
        private IUCResources _systemControllerResources;
        private WavelengthSettingsUI _wavelengthSettingsUI;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimpleMethodUI()
		{
			// Must run first: it creates _wavelengthSettingsUI, which the following lines use.
			InitializeComponent();

            // ヘルプID設定
            _helpID = Calvetix.BELRARO.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.RC_Method_Wizard_UVDetector;

            // 波長のConfigの変更通知先を登録
            _wavelengthSettingsUI.UpdateWavelenthMode = new WavelengthSettingsUI.UpdateWavelengthModeDelegate(UpdateWavelengthMode);

            // リソースに情報発信元を設定
            _resourceProcedure.SetMethodUIResource(_resources);
		}


        // 波長モードが変更された時にコール
        private void UpdateWavelengthMode(bool dualMode)
        {
            // Reached through the delegate the constructor hands to the wavelength sub-control, so
            // a mode switch there is forwarded to the resource procedure.
            _resourceProcedure.UpdateWavelengthMode(dualMode, _systemControllerResources);
        }


        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// Config情報を設定します。
        /// </summary>
        /// <param name="xmlConfigSettings">Config情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // 受け取った情報を、UI専用の形式にデシリアライズ
            MemoryStream st = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            // The string is turned into UTF-16 bytes so the serializer can read it from a stream.
            XmlSerializer deserializer = ConfigData.Serializer;
            try
            {
                // XmlSerializer reports malformed or mismatched XML as InvalidOperationException,
                // which is why only that type is caught here.
                _configData = (ConfigData)deserializer.Deserialize(st);
            }
            catch (InvalidOperationException ex)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                // The failure is logged first and then rethrown as an argument exception with the
                // original as inner exception; _configData keeps its previous value.
                throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
            }

            // 型番を表示
            HeaderText = _configData.ModelName;

            // 上部タブに型名を表示
            HeaderSubText = _configData.GetTabLabel();

            // 機種区分情報をコンテナに設定
            _wavelengthSettingsUI.Model = _configData.Model;

            // 各種ソフトインターロック情報を作成
            _resourceProcedure.CreateCommandList(_configData);
        }

        /// <summary>
        /// Method情報を設定します。
        /// </summary>
        /// <param name="xmlMethodSettings">Method情報</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // 受け取った情報を、UI専用の形式にデシリアライズ
            MemoryStream st = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            XmlSerializer serializer = MethodData.Serializer;
            try
            {
                _data = (MethodData)serializer.Deserialize(st);
            }
            catch (InvalidOperationException ex)
            {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, ex, true);
            }

            // Without a prior SetConfigSettings call, the configuration embedded in the method XML
            // (written by GetMethodSettings) is used instead.
            if (_configData == null)
            {
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    // The driver log line inside NotifyLogEntry is written here only when a
                    // LogEntry subscriber exists, unlike the other NotifyLogEntry calls.
                    if (LogEntry != null)
                    {
                        NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    }
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }
                // Only UCFatalException is caught; it resets _configData so the check below
                // reports the missing configuration. Other exceptions from SetConfigSettings
                // propagate unchanged.
                try
                {
                    // Methodに含まれるConfig情報を設定する
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    _configData = null;
                }
            }

            // Reached either when the embedded configuration failed to load or when _configData
            // was already null for another reason.
            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // UIに反映する
            UpdateUI();

            // 変更ありを戻す
            _isDirty = false;
        }

        /// <summary>
        /// Method情報を取得します。
        /// </summary>
        /// <param name="xmlMethodSettings">Method情報</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // GetMethodSettings may be called before any method was loaded, so a default
            // MethodData is filled from the controls.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // A failed validation throws before _data is touched; GetMethodData validates once
            // more and its return value is not checked here.
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            GetMethodData();
            // Embedding the configuration lets a later SetMethodSettings restore it without a
            // separate SetConfigSettings call.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
            XmlSerializer serializer = MethodData.Serializer;
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, _data);
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// Method情報が有効かどうか
        /// </summary>
        /// <returns>有効な場合は true、無効な場合は false</returns>
        public bool ValidateMethodSettings()
        {
            // UI上からバリデーションを呼び出して確認する
            bool reproduct = true;
			
            // Runs unconditionally so the end-time error display is refreshed even when the result
            // is already known.
            if (ValidateData() == false) // UV方式測定固有のバリデーション
            {
                reproduct = false;
            }

            // The && short-circuits: if the end time is invalid, the wavelength sub-control's
            // ValidateData is not called, so its error marks are not refreshed in that pass.
            reproduct = reproduct && _wavelengthSettingsUI.ValidateData();                    // UV方式波長のバリデーション

            return reproduct;
        }

        /// <summary>
        /// HTMののヘルプを開きます。
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// 該当のタブを前面表記・ブルー表示します
        /// </summary>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <param name="data">データ</param>
        public void ActivateTab(int deviceType, int data)
        {
            // 何もしない
        }

        #endregion

        #region IUCUIMethodBase メンバ

        /// <summary>
        /// ドライババリクエストが発生した時に発行されます。
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログエントリが要求された時に発行されます。
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 期待値トレースを変更する必要があるときに発行されます。
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// ドライバリクエストを発行します。
        /// </summary>
        /// <param name="identifiers">ドライバリクエストを要求されたイベントの識別子の配列です。</param>
        /// <param name="driverRequestList">ドライバリクエストのリストです。</param>
        void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber the request list is silently dropped.
            if (DriverRequest != null)
            {
                // The list is passed by ref, but a replaced array only changes this method's
                // parameter and is not returned to the caller.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// 期待値トレースを変更する必要があるときに発行されます。
        /// </summary>
        /// <param name="traceNumber">期待値トレース番号です。</param>
        /// <param name="time">横軸(X軸)の時間配列です。</param>
        /// <param name="data">縦軸(Y軸)のデータ配列です。</param>
        void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (UpdateExpectedTrace != null)
            {
                // A subscriber's exception is logged as a warning and swallowed so it does not
                // reach the caller.
                try
                {
                    UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    // 例外がスローされた場合
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
                }
            }
        }

        #endregion

        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// Methodが編集されているかどうかを取得します。
        /// </summary>
        public bool IsDirty()
        {
            // The method counts as edited when either this control or the wavelength sub-control
            // reports a change.
            bool reProduct = _isDirty;
            reProduct = reProduct || _wavelengthSettingsUI.IsDirty;
            return reProduct;
        }


        /// <summary>
        /// 読み取り専用モードを設定します。
        /// </summary>
        /// <param name="readOnly">The value which makes setup control enable/disable .</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The check box is not disabled; instead,
            // _ultraCheckDataAcquisition_ValidateCheckState uses this flag to reject new check
            // states.
            _isReadOnly                    = readOnly;
            _ultraNumericEndTime.ReadOnly  = readOnly;
            _wavelengthSettingsUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// Methodタブが編集状態に変更になった場合に発生します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion

        #region IUCUIMethodBase メンバ

        /// <summary>
        /// 指定した ID に対応するリソースインターフェイスを提供します
        /// </summary>
        /// <param name="identifier">取得したいリソースのID</param>
        /// <param name="resources">パラメータで指定したIDに対応するIRCResourcesが呼出し元に提供されます</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the properties resource is exposed; any other identifier yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES) // プロパティ情報のみ返す
            {
                resources = _resources;
            }
            else
            {
                resources = null;
            }
        }

        #endregion
		
		#region MethodUIUVD のファンクション

/// <summary>
/// GUIを更新します。
/// </summary>
private void UpdateUI()
{
    // 取得時間設定タブ
    _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
    // Setting Checked above and Value here fires CheckedChanged and ValueChanged, which mark the
    // control dirty and toggle the editor; the flag is cleared at the end.
    _ultraNumericEndTime.Value = _data.AcquisitionStopTime;

    // 全般タブ
    UpdateGeneralPanel();

    // エラー時にエラープロバイダで表示するための処理。
    ValidateMethodSettings();

    // 変更ありを戻す
    _isDirty = false;
}

/// <summary>
/// 全般タブ GUI更新
/// </summary>
private void UpdateGeneralPanel()
{
    // 波長モードUIにデータを渡す
    WavelengthSettingsUI.WavelengthSettingData data = new WavelengthSettingsUI.WavelengthSettingData();
    data.Lamp               = _data.LampType;
    data.Wavelength_1Ch     = _data.Wavelength1;
    data.Wavelength_2Ch     = _data.Wavelength2;
    data.WavelengthMode     = _data.WavelengthMode;
    // The values travel to the sub-control in a WavelengthSettingData carrier rather than through
    // _data directly.
    _wavelengthSettingsUI.UpdateUI(data);
}

/// <summary>
/// UV方式測定固有のバリデーション
/// </summary>
/// <returns>エラー有りの場合はfalseを返す</returns>
private bool ValidateData()
{
    // UV方式測定固有のバリデーションを行い、終了するときはエラーが有ったかの結果として戻り値を返す
    bool reProduct = true;

    // 取得時間設定
    if (ValidateEndTime() == false)
    {
        reProduct = false;
    }

    return reProduct;
}

/// <summary>
/// 終了時間取得用のバリデーション
/// </summary>
/// <returns></returns>
private bool ValidateEndTime()
{
    bool reProduct = true;

    // The end time is range-checked against MethodData.MIN_END_TIME and MAX_END_TIME only while
    // acquisition is checked.
    if (_ultraCheckDataAcquisition.Checked)
    {
        // 正常値と異常値を振り分ける
        if (ValidateNumeric(_ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME) == false)
        {
            // Assigns and returns false in one step, so an error message set by ValidateNumeric
            // stays visible.
            return reProduct = false;
        }
    }
    else
    {
        // データ取得しない場合は終了時間のエラー表示を消去する
        SetErrorProvider(_ultraNumericEndTime, string.Empty);
    }

    return reProduct;
}

/// <summary>
/// 取得用のバリデーション
/// </summary>
/// <returns>取得処理で起こりうる内部エラーが発生した場合falseを返す。</returns>
private bool GetMethodData()
{
    bool reProduct = true;

    // 数値を触らずに設定する場合もあるため、ここでもバリデーションを行う
    if (ValidateMethodSettings() == false)
    {
        // Validation is repeated here because values may be saved without the user ever leaving a
        // field.
        return reProduct = false;
    }

    _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
    if (_data.DataAcquisition)
    {
        // 取得時間は常にイベント終了にするため、UIにチェック関連は持たせない。
        _data.UseAcquisitionStopTime = true;

        // Always true after the assignment above, so the stop time is read whenever acquisition is
        // on; with acquisition off, AcquisitionStopTime keeps its previous value.
        if (_data.UseAcquisitionStopTime)
        {
            _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
        }
    }

    // 全般タブ 値取得
    GetDataGeneralPanel();

    return reProduct;
}

/// <summary>
/// 全般タブ値取得
/// </summary>
private void GetDataGeneralPanel()
{
    // GetData fills this carrier from the sub-control's current state.
    WavelengthSettingsUI.WavelengthSettingData data = null;
    _wavelengthSettingsUI.GetData(out data);
    _data.LampType          = data.Lamp;
    _data.WavelengthMode    = data.WavelengthMode;
    _data.Wavelength1       = data.Wavelength_1Ch;
    // In single-wavelength mode _data keeps its earlier Wavelength2 instead of taking the
    // sub-control's second-channel value.
    if (_data.WavelengthMode != WavelengthSettingsUI.WAVELENGTH_SINGLE)
    {
        _data.Wavelength2   = data.Wavelength_2Ch;     // 単波長モード以外は、WL2も設定を見に行く。
    }
}

/// <summary>
/// 数値エディタの入力マスクを設定します。
/// </summary>
/// <param name="ultraNumericEditor">対象数値エディタ</param>
/// <param name="changeDigitValue">桁数変更値</param>
/// <param name="min">下限値</param>
/// <param name="max">上限値</param>
private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue, double min, double max)
{
}

#endregion MethodUIUVD のファンクション
		
		#region MethodBaseUI のファンクション

/// <summary>
/// バリデーションを行います。
/// </summary>
/// <param name="ultraNumericEditor"></param>
/// <param name="min">最小値</param>
/// <param name="max">最大値</param>
/// <returns>エラーが存在した場合は false、存在しない場合は true。</returns>
protected override bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
{
    // Adds no checks of its own; the result comes entirely from the base implementation.
    bool reProduct = base.ValidateNumeric(ultraNumericEditor, min, max);

    return reProduct;
}

/// <summary>
/// エラー表示を行います。
/// </summary>
/// <param name="sender"></param>
/// <param name="message"></param>
protected override void SetErrorProvider(Control sender, string message)
{
    // エラープロバイダの設定
    // 数値エディタの場合はエディタ自身にエラーメッセージをセットする。
    if (sender is CalvetixNumericEditor)
    {
        ((CalvetixNumericEditor)sender).ErrorText = message;
    }
    else
    {
        // Non-numeric controls use the ErrorProvider, while numeric editors show the text
        // themselves through ErrorText.
        _errorProvider.SetError(sender, message);
    }

    // メッセージをErrorBarにセットするためにエラー情報を通知する。
    AddErrorInformationEventArgs eve = new AddErrorInformationEventArgs(this);
    // The control's TabIndex identifies the sender, and an empty message is forwarded as well, for
    // example when ValidateEndTime clears the end-time error.
    eve.SenderID = sender.TabIndex;
    eve.Message = message;
    // Takes the same path as errors raised by the wavelength sub-control, ending in the base
    // AddErrorMessage.
    AddErrorEvent(sender, eve);
}

/// <summary>
/// エラー情報を追加します。
/// </summary>
private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
{
    // エラーバーのエラー情報を追加
    // 親階層のハンドラ呼出
    AddErrorMessage(sender, e);
}

/// <summary>
/// 入力値が変更された時の処理
/// </summary>
private void UserControlUI_DirtyEvent()
{
    // 変更あり状態に変更
    _isDirty = true;

    // アプリ本体にも通知させる。
    if (DirtyEvent != null)
    {
        // The local flag is set first, so IsDirty already returns true while the host handles this
        // event.
        DirtyEvent();
    }
}

/// <summary>
/// [データ取得]選択状態が変更された場合
/// </summary>
private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
{
    // Toggling acquisition marks the method dirty, enables the end-time editor only when checked,
    // and revalidates so its error appears or clears at once.
    UserControlUI_DirtyEvent();

    _ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;
    ValidateEndTime();
}

/// <summary>
/// 数値が変更された場合
/// </summary>
private void ultraNumeric_ValueChanged(object sender, EventArgs e)
{
    // Any change to the end-time value marks the method dirty; its range is checked later, on
    // Leave.
    UserControlUI_DirtyEvent();
}

/// <summary>
/// チェック状態が確定するイベント
/// </summary>
private void _ultraCheckDataAcquisition_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
{
    // リードオンリーの場合
    if (_isReadOnly == true)
    {
        // Overwriting the proposed state with the current one makes a click have no effect while
        // read-only.
        e.NewCheckState = _ultraCheckDataAcquisition.CheckState;
    }
}

/// <summary>
/// 終了時間 フォーカス消失通知
/// </summary>
private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
{
    // Checks the end time as soon as focus leaves the editor, so the error shows without waiting
    // for a save.
    ValidateEndTime();
}

/// <summary>
/// 終了時間 フォーカス取得通知
/// </summary>
private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
{
}

/// <summary>
/// ログ送信用のハンドラです。
/// </summary>
/// <param name="localizedMessage"></param>
/// <param name="enMessage"></param>
private void NotifyLogEntry(string localizedMessage, string enMessage)
{
    //ログ送信用のハンドラです。
    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
    // The English text always goes to DriverLogger; the LogEntry event, carrying both texts, is
    // raised only when it has subscribers.
    if (LogEntry == null)
    {
        return;
    }

    LogEntry(localizedMessage, enMessage);
}
#endregion
    }
}
