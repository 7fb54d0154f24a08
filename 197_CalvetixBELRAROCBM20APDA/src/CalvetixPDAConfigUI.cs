/*
 * Edits the configuration of a PDA detector: a ConfigUIProcedure instance holds the detector data
 * and converts it to and from XML, and this control copies values between that data and its text
 * boxes. The host calls SetConfigSettings to load XML, which fills defaults in stand-alone mode
 * and refreshes the fields; GetConfigSettings copies the fields back before serializing. The
 * connection button opens ConnectionSettingsUI modally; its OK handler marks a request as pending
 * and raises RequestResponse, and the host answers through ReturnedRequestResponse, which parses
 * the reply and reports success or failure to the still-open dialog. _connectionUI and
 * _waitReturnRequestResponse are shared by those two paths, so a reply is acted on only while that
 * dialog exists and a request is pending.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml.Linq;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// ユーザーインターフェイス（構成画面）のクラスです。
    /// </summary>
    public partial class CalvetixPDAConfigUI : ConfigBaseUI, IUCUIConfigModifyState, IUCUIConfigControl
    {
        /// <summary>
        /// Owns the detector data and the XML conversion. It is created at field initialization, so
        /// it already exists when the constructor calls UpdateIPAddress and
        /// UpdateSystemCheckButton.
        /// </summary>
        ConfigUIProcedure _procedure = new ConfigUIProcedure();
        /// <summary>
        /// Non-null only inside the using block of _ultraButtonConnection_Click;
        /// ReturnedRequestResponse reports results through it and returns early when it is null.
        /// </summary>
        ConnectionSettingsUI _connectionUI;
        /// <summary>
        /// Set to true after an OK in the connection dialog or a system-check dialog that reports
        /// changes; nothing in this class sets it back to false.
        /// </summary>
        bool _isDirty;
        /// <summary>
        /// Set by SetReadOnlyMode; makes ValidateData skip validation and is passed on to the
        /// connection and system-check dialogs.
        /// </summary>
        bool _isReadOnly;

        /// <summary>
        /// Of these states, this class assigns only Idle and WaitRequestResponse.
        /// </summary>
        public enum EnumRequestResponseState
        {
            Idle,
            WaitRequestResponse,
            Sucess,
            Fail,
        }

        /// <summary>
        /// Becomes WaitRequestResponse when the connection dialog's OK sends a request, and returns
        /// to Idle when the first reply is received.
        /// </summary>
        EnumRequestResponseState _waitReturnRequestResponse = EnumRequestResponseState.Idle;

        #region UI Handlers.

        [ExcludeFromCodeCoverage]
        public CalvetixPDAConfigUI()
        {
            // InitializeComponent must run first, because the following calls write to the
            // controls it creates.
            this.InitializeComponent();
            this.UpdateIPAddress();
            UpdateSystemCheckButton();

            // アプリケーションから単独で起動されている可能性があるので、判断値を初期化しておく
            this._procedure.IsStandAlone = true;

            // AdjustSize is called last, after the control texts and button state have been set.
            this.AdjustSize();
        }

        /// <summary>
        /// 設定画面にデータを設定します。
        /// </summary>
        /// <param name="xmlConfigSettings">有効な(またはnull/Empty)XMLコンフィグ設定ドキュメント。</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // A failed load is only logged; the method still goes on to refresh the UI from
            // whatever data the procedure now holds.
            bool success = this._procedure.SetConfigSettings(xmlConfigSettings);
            if (success == false)
            {
                this.FireLogEntry("error configuration XML", "error configuration XML");
            }

            if (this._procedure.IsStandAlone == true)
            {
                // The default name "PDA" is used only when there is no device configuration and no
                // name was loaded, so a loaded name is never replaced.
                if ((this._procedure.HasDeviceConfig == false) &&
                    (string.IsNullOrEmpty(this._procedure.Data.DetectorName) == true))
                {
                    this._procedure.Data.DetectorName = "PDA";
                }

                // If the loaded system check settings do not pass the procedure's check, they are
                // reset to their initial values before the UI shows them.
                if (this._procedure.CheckSystemCheckSetting() == false)
                {
                    this._procedure.InitializeSystemCheckSettings();
                }
            }

            this.UpdateUI();
        }
        #endregion

        /// <summary>
        /// 設定画面にある現在の設定値を返します。
        /// </summary>
        /// <param name="xmlConfigSettings">文字列（その時点でのXMLコンフィグデータ）。</param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // GetData must run first so that the name currently typed in the text box is part of
            // the XML that is returned.
            this.GetData();
            this._procedure.GetConfigSettings(out xmlConfigSettings);
        }

        /// <summary>
        /// 通信情報を設定します。
        /// </summary>
        /// <param name="connectionInfo">通信情報。</param>

        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // A null argument is ignored, and the connection info already held is left unchanged.
            if (connectionInfo == null)
            {
                return;
            }

            this._procedure.SetConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// この時点で選択されている通信情報を返します。
        /// </summary>
        /// <param name="connectionInfo">通信情報。</param>

        public void GetConnectionInfo(
            [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")] out IUCConnectionInfo connectionInfo)
        {
            // Returns null when no connection info has been loaded, instead of asking the
            // procedure.
            if (this._procedure.Data == null || this._procedure.Data.ConnectionInfo == null)
            {
                connectionInfo = null;
            }
            else
            {
                this._procedure.GetConnectionInfo(out connectionInfo);
            }
        }

        #region IUCUIController メンバ

        #region アプリケーションとのI/F

        /// <summary>
        /// ヘルプを表示する。
        /// </summary>
        /// <remarks>逸脱稿可否：不可　理由：コンパイラがオーバーライドしたメソッドを認識しないため</remarks>
        [ExcludeFromCodeCoverage]
        public new void ShowHelp()
        {
            this.ShowHelp(this);
        }

        /// <summary>
        /// ユーザーがヘルプをリクエストしたときに、<see cref="ShowHelp()"/>コマンドを送信します。
        /// </summary>
        /// <param name="parent">ヘルプファイルが含まれるウィンドウ。</param>

        protected override bool ShowHelp(Control parent)
        {
            // Opens help at the topic for the PDA detector configuration page; the parent argument
            // is not used.
            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_Modules_PDADetector_PDADetector);
        }

        /// <summary>
        /// フォーム データの妥当性を検証します。
        /// </summary>
        /// <returns>
        /// 処理が成功した場合は、true。それ以外は false。
        /// </returns>
        public bool ValidateConfigSettings()
        {
            // Read-only mode makes this true without validating anything; see ValidateData.
            bool result = this.ValidateData();

            return result;
        }
        #endregion

        #endregion

        #region IUCUIConfigBase メンバ

        #region Helper

        #region Event

        /// <summary>
        /// ユーザー・インターフェイスがドライバーにリクエストを要求した場合に発生します。（Itf仕様書：引数．型＜未入力あり＞）。
        /// </summary>
        [ExcludeFromCodeCoverage]
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ユーザーがドライバーのタスクをリクエストしたときに、ドライバーにリクエストを要求した場合に発生します。<see cref="FireDriverRequest"/>イベント
        /// </summary>
        /// <param name="identifiers">リクエスト番号の配列。</param>
        /// <param name="driverRequestList">要求中のリストのネストされた配列(リクエ
        /// ストパラメータを含む)。</param>

        private void FireDriverRequest(string[] identifiers,
            ref IUCDriverRequest[] driverRequestList)
        {
            // Raises the event only when a handler is attached; the handler may replace
            // driverRequestList through the ref parameter.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ユーザー・インターフェイスがログ・エントリー形式で出力する場合に発生します。（Itf仕様書：引数．型＜明記あり＞）
        /// </summary>
        [ExcludeFromCodeCoverage]
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// ドライバが現在の設定値を記録するように要求した場合に発生します。<see cref="FireLogEntry"/>イベント
        /// </summary>
        /// <param name="logMessage">ログに記録するメッセージ。</param>
        /// <param name="enErrorMessage">英語でエラーが発生した場合のエラーメッセージ。
        /// nullまたはEmptyは書き込みエラーがなか ったことを示します。</param>

        private void FireLogEntry(string logMessage, string enErrorMessage)
        {
            // Raises the event only when a handler is attached, otherwise the message is dropped.
            if (this.LogEntry != null)
            {
                this.LogEntry(logMessage, enErrorMessage);
            }
        }
        #endregion
        #endregion

        #endregion

        #region IUCUIConfigControl メンバ

        #region Helper

        #region Method

        /// <summary>
        /// ユーザーが変更中か
        /// </summary>
        /// <returns>変更中の場合は true。</returns>

        public bool IsDirty()
        {
            // Reflects only changes made through the connection and system-check dialogs, not
            // typing in the device name box.
            return this._isDirty;
        }

        /// <summary>
        /// 読み取り専用モードを設定します。
        /// </summary>
        /// <param name="readOnly">読み取り専用モードを指定します。</param>

        public void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            // Only the device name box is toggled here, since the other text boxes are read-only
            // from the designer; the dialogs get the mode when they are opened.
            this._ultraTextDeviceName.ReadOnly = readOnly;
        }
        #endregion

        #region Event

        /// <summary>
        /// ユーザーが、ドライバへの構成制御を渡すことを要求した場合に発生します。
        /// </summary>
        /// <remarks>
        /// このイベントは、ユーザーインターフェイスがデータベースまたはその他の保管記憶領域に設定値制御を提供するように要求
        /// 変更し、保存されていない変更を持つ画面を閉じる前に、親フレームワークによって起動されます。ドライバーは、この値が設定されている場合、
        /// 無視する必要があります。ユーザーインターフェイスは、制御します。送信はユーザーインターフェイスに設定 <see cref="SetConfigSettings"/>方法。
        /// </remarks>
        [ExcludeFromCodeCoverage]
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 変更ありを通知します。
        /// </summary>

        private void FireDirtyEvent()
        {
            if (this.DirtyEvent != null)
            {
                // Raised by the connection button after OK, whether or not the dialog returned new
                // XML.
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// ユーザーが構成制御を返す時に発生します。
        /// </summary>
        /// <remarks>ユーザーがドライバーによるユーザー制御状態とは別の構成に制御を返す場合に発生します。</remarks>
        /// <param name="xmlResponse">実装によって定義されたxml。結果を照会します。</param>
        /// <remarks>逸脱稿可否：不可　理由：コンパイラがオーバーライドしたメソッドを認識しないため</remarks>
        [ExcludeFromCodeCoverage]
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // Every reply is logged, including ones that arrive while no request is pending.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Info, xmlResponse);

            // Replies are used only while a request from the connection dialog is pending; the
            // state goes back to Idle before any checks, so a second reply for the same request is
            // ignored.
            if (this._waitReturnRequestResponse !=
                EnumRequestResponseState.WaitRequestResponse)
            {
                return;
            }

            this._waitReturnRequestResponse = EnumRequestResponseState.Idle;

            if (this._connectionUI == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(xmlResponse) == true)
            {
                this._connectionUI.FailToGetConfigData("");
                return;
            }

            // XMLの応答受け取り
            XElement rootElement = XElement.Parse(xmlResponse);
            // The reply is expected to be an element holding Command and Data children, where Data
            // contains further XML as text.
            string command = rootElement.Element("Command").Value;

            // Only a reply to the GetPpaConfigration command is accepted, compared by the enum
            // member's name; any other command is reported to the dialog as a failure.
            if (command != EnumActionCommand.GetPpaConfigration.ToString())
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Returned Request response has fail command.");
                this._connectionUI.FailToGetConfigData("");
                return;
            }

            string xmlData = rootElement.Element("Data").Value;

            if (string.IsNullOrEmpty(xmlData) == true)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Returned Request response at Getting pda configuration has no data.");
                this._connectionUI.FailToGetConfigData("");
                return;
            }

            // The inner XML is expected to hold ResourceResult and ResultString elements.
            rootElement = XElement.Parse(xmlData);
            
            // Success means ResourceResult equals the name of EResourceResult's default member;
            // for any other value, ResultString is passed to the dialog as the failure text.
            if (rootElement.Element("ResourceResult").Value != 
                default(EResourceResult).ToString())
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Returned Request response at Getting pda configuration is failed.");

                string resultString = rootElement.Element("ResultString").Value;
                this._connectionUI.FailToGetConfigData(resultString);
                return;
            }

            // On success, ResultString holds the configuration contents themselves, which are
            // passed to the dialog only when they are not empty.
            string contents = rootElement.Element("ResultString").Value;

            if (string.IsNullOrEmpty(contents) == true)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Returned Request response at Getting pda configuration has no configuration data.");
                this._connectionUI.FailToGetConfigData("");
                return;
            }

            this._connectionUI.SuccessToGetConfigData(contents);
        }

        /// <summary>
        /// Fires the direct control event.
        /// </summary>
        /// <remarks>逸脱稿可否：不可　理由：コンパイラがオーバーライドしたメソッドを認識しないため</remarks>
        [ExcludeFromCodeCoverage]
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// ユーザーが、ドライバーへの構成制御を渡すことを要求した場合に発生します。
        /// ユーザーがドライバーに直接制御の場合に発生します。
        /// </summary>
        /// <param name="xmlData">ドライバーはXMLの返しがあります。</param>

        private void FireDirectControl(string xmlData)
        {
            if (this.DirectControl != null)
            {
                // Raises the event only when a handler is attached.
                this.DirectControl(xmlData);
            }
        }

        /// <summary>
        /// ユーザーインターフェース設定機能がドライバーに要求を始める時に発生します。
        /// </summary>
        /// <remarks>
        /// 中断中の他の非同期操作呼び出しに関連した結果を受け取るために使用することができます。
        /// </remarks>
        [ExcludeFromCodeCoverage]
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// ドライバーへ要求を送信します。<see cref="FireRequestResponse"/>
        /// </summary>
        /// <param name="xmlData">ドライバーへの要求データ。</param>

        private void FireRequestResponse(string xmlData)
        {
            if (this.RequestResponse != null)
            {
                // Raises the event only when a handler is attached; the connection dialog's OK
                // handler uses it to send the configuration request.
                this.RequestResponse(xmlData);
            }
        }
        #endregion
        #endregion

        #endregion

        #region Local method

        private void UpdateUI()
        {
            // The base class is given the procedure's EnableSetConfiguration flag before the
            // fields are refreshed.
            base.UpdateUI(this._procedure.EnableSetConfiguration);

            UpdateIPAddress();
            UpdateSystemCheckButton();

            // An empty loaded name leaves the text box as it is, so text already there stays.
            if (string.IsNullOrEmpty(this._procedure.Data.DetectorName) == false)
            {
                this._ultraTextDeviceName.Text = this._procedure.Data.DetectorName;
            }

            this._ultraTextModelName.Text = this._procedure.Data.ModelName;
            this._ultraTextSerialNumber.Text = this._procedure.Data.SerialNumber;
            this._ultraTextRomVersion.Text = this._procedure.Data.ROMVersion;

            // Validated again after the refresh so that the error mark matches the new device
            // name.
            ValidateDeviceName();
        }

        private void UpdateIPAddress()
        {
            // Shows the not-configured text when there is no device configuration, no connection
            // info, or an empty address; the null check on _procedure comes first.
            if (this._procedure == null || this._procedure.HasDeviceConfig == false ||
                this._procedure.Data.ConnectionInfo == null || string.IsNullOrEmpty(this._procedure.Data.ConnectionInfo.Address))
            {
                this._ultraTextIPAddress.Text = Properties.Resources.ConfigUI_NotCongigured;
            }
            else
            {
                this._ultraTextIPAddress.Text = this._procedure.Data.ConnectionInfo.Address;
            }
        }

        /// <summary>
        /// System check 有効・無効　切り替え
        /// </summary>
        private void UpdateSystemCheckButton()
        {
            // System check settings can be edited only once a device configuration exists.
            this._ultraButtonSystemCheckSettings.Enabled = this._procedure.HasDeviceConfig;
        }

        #endregion

        #region GUIとパラメーターの受け渡し
        /// <summary>
        /// ユーザインターフェースからパラメータを取得します。
        /// </summary>
        private void GetData()
        {
            // The read-only model, serial and ROM text boxes are copied back as well, so the
            // values shown by UpdateUI are kept.
            this._procedure.Data.DetectorName = this._ultraTextDeviceName.Text;
            this._procedure.Data.SerialNumber = this._ultraTextSerialNumber.Text;
            this._procedure.Data.ROMVersion = this._ultraTextRomVersion.Text;
            this._procedure.Data.ModelName = this._ultraTextModelName.Text;
            this._procedure.Data.IsStandAlone = true;

            // An Unknown model is saved as SPDM30A.
            if (_procedure.Data.Model == EnumPDAType.Unknown)
            {
                this._procedure.Data.Model = EnumPDAType.SPDM30A;
            }
        }

        /// <summary>
        /// パラメーターの検証
        /// </summary>
        private bool ValidateData()
        {
            // In read-only mode nothing is validated, any error marks are cleared, and the result
            // is success.
            if (this._isReadOnly == true)
            {
                this._errorProvider.Clear();
                return true;
            }

            // The typed name is copied into the data first, because the procedure validates its
            // own data and not the text box.
            this._procedure.Data.DetectorName = this._ultraTextDeviceName.Text;
            return this._procedure.Validate();
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// デバイス名の入力検証
        /// </summary>
        private bool ValidateDeviceName()
        {
            // The error mark is cleared first, so it is shown only while the current text fails
            // the check.
            this._errorProvider.SetError(this._ultraTextDeviceName, "");

            // 入力無し
            if (ConfigUIProcedure.ValidateDeviceName(this._ultraTextDeviceName.Text) == false)
            {
                this._errorProvider.SetError(this._ultraTextDeviceName, Properties.Resources.ErrorMessage_TextLength);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 接続詳細ボタンが押された時の処理
        /// </summary>
        private void _ultraButtonConnection_Click(object sender, EventArgs e)
        {
            // The previous address is kept so that it can be written back into the data when the
            // dialog is closed without OK.
            string cashIpAddress = "";

            if (_procedure.Data.ConnectionInfo != null)
            {
                cashIpAddress = _procedure.Data.ConnectionInfo.Address;
            }

            // The dialog is kept in the field while it is modal, so ReturnedRequestResponse can
            // report to it; the using statement disposes it when the block ends.
            using (this._connectionUI = new ConnectionSettingsUI())
            {
                if (this._procedure.Data == null || this._procedure.Data.ConnectionInfo == null ||
                    string.IsNullOrEmpty(this._procedure.Data.ConnectionInfo.Address))
                {
                    this._connectionUI.IPAddress = "";
                }
                else
                {
                    this._connectionUI.IPAddress = _procedure.Data.ConnectionInfo.Address;
                }

                // The dialog gets the same read-only mode as this control.
                this._connectionUI.SetReadOnlyMode(_isReadOnly);
                this._connectionUI.ClickingOK += this.connectionSettingUI_ClickingOK;

                // ShowDialog blocks until the dialog closes; meanwhile its OK handler sends the
                // request and the reply is passed back to the dialog through
                // ReturnedRequestResponse.
                DialogResult result = this._connectionUI.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string xmlConfigurationSettings = this._connectionUI.XmlConfigurationSettings;
                    if (string.IsNullOrEmpty(xmlConfigurationSettings) == false)
                    {
                        // The dialog's resulting XML is loaded through SetConfigSettings, which
                        // also refreshes the IP address, buttons and fields.
                        this.SetConfigSettings(xmlConfigurationSettings);
                    }

                    this.FireDirtyEvent();
                    this._isDirty = true;
                }
                else if (_procedure.Data.ConnectionInfo != null)
                {
                    _procedure.Data.ConnectionInfo.Address = cashIpAddress;
                }

                // The handler is detached before the dialog is disposed.
                this._connectionUI.ClickingOK -= this.connectionSettingUI_ClickingOK;
            }

            // Cleared after disposal so that a later reply is dropped by the null check in
            // ReturnedRequestResponse.
            this._connectionUI = null;
        }

        /// <summary>
        /// 通信接続設定画面のOKボタンが押された時の処理
        /// </summary>
        private void connectionSettingUI_ClickingOK(object sender, CancelEventArgs e)
        {
            // A sender that is not a ConnectionSettingsUI cancels the close; otherwise the request
            // state is set to pending before the procedure builds the request for the entered IP
            // address and RequestResponse sends it.
            ConnectionSettingsUI connectionUI = sender as ConnectionSettingsUI;
            if (connectionUI == null)
            {
                e.Cancel = true;
                return;
            }

            // GetPPAConfigration要求期間開始
            this._waitReturnRequestResponse = EnumRequestResponseState.WaitRequestResponse;

            // 通信状態取得
            string ipAddress = connectionUI.IPAddress;

            // ドライバーの構成情報取得。
            string request = this._procedure.UpdateConnectionInfo(ipAddress);

            // RequestResponseイベント発行
            this.FireRequestResponse(request);
        }

        /// <summary>
        /// システムチェックボタンが押された時の処理
        /// </summary>
        private void _ultraButtonSystemCheck_Click(object sender, EventArgs e)
        {
            // A new system check dialog is created on each click and filled with the current
            // SystemCheckConfig.
            SystemCheckUI systemCheckUI = new SystemCheckUI(UIHelpProcedure.EnumHelpID.RC_Config_Modules_PDADetector_SystemCheck);

            systemCheckUI.SetData(this._procedure.Data.SystemCheckConfig);

            // The system check dialog's read-only mode follows this control's mode.
            bool isReadOnly = this._isReadOnly;

            if (this._isReadOnly == true && this._procedure.IsStandAlone == false)
            {
                isReadOnly = true;
            }

            DialogResult result = SystemCheckFrameUI.ShowSystemCheckUI(
                    systemCheckUI, CommonData.Resources.ComponentName.CalvetixPDA, isReadOnly);

            if (result == DialogResult.OK)
            {
                // The dirty flag and event depend on whether the dialog reports changes, but the
                // values below are copied on every OK.
                if (systemCheckUI.IsDirty() == true)
                {
                    this._isDirty = true;

                    if (this.DirtyEvent != null)
                    {
                        this.DirtyEvent();
                    }
                }

                // Only the D2 lamp change interval and minimum D2 lamp energy are copied back into
                // the configuration.
                SystemCheckData data = systemCheckUI.GetData();

                _procedure.Data.SystemCheckConfig.D2LampChangeInterval = data.D2LampChangeInterval;
                _procedure.Data.SystemCheckConfig.MinimumD2LampEnergy = data.MinimumD2LampEnergy;
            }
        }

        /// <summary>
        /// Validating on Leave updates the error mark as soon as focus leaves the box, before the
        /// host calls ValidateConfigSettings.
        /// </summary>
        private void _ultraTextDeviceName_Leave(object sender, EventArgs e)
        {
            ValidateDeviceName();
        }

        #endregion

    }
}
