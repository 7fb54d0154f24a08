/*
 * Provides the System check menu entry for this GC: it reports fixed menu metadata, builds the
 * check UI on demand, and forwards device status and request responses to that UI. The constructor
 * parses the configuration XML once and keeps the pressure unit display text, DLL ID, device name
 * and connection ID. CreateControl combines these with optional settings to build a view model,
 * the check UI and the plug-in host around them. Until CreateControl has run, SetDeviceStatus and
 * ReturnedRequestResponse do nothing and CanClose allows closing. The event members re-raise log,
 * direct-control and request-response traffic only when a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GC2030.GenericItem
{
    /// <summary>
    /// System checkメニューの定義
    /// </summary>
    public class GCZSystemCheckItem : IUCGenericItemUI, IUCGenericItemStatus, IUCGenericIFCommonControl, IExtDirectControlSender, ISystemCheckPlugInUIParent
    {
        #region フィールド
        /// <summary>
        /// Returned by ID.
        /// </summary>
        private const string ITEM_ID = "SystemCheck";
        private string _deviceName = string.Empty;
        private EDllID _dllID;
        /// <summary>
        /// Taken from the configuration's connection ID and passed to the path creator as the
        /// subfolder name.
        /// </summary>
        private string _subFolderName = string.Empty;
        /// <summary>
        /// The perform, stop, request-result and reset-counter commands are handed unchanged to the
        /// check UI in CreateControl.
        /// </summary>
        private ICommandWithStructArg<SystemCheckArgData> _performCommand;
        private ICommand _stopCommand;
        private ICommand _requestResultCommand;
        /// <summary>
        /// Null until CreateControl runs, and replaced with a new instance on every call.
        /// </summary>
        private SystemCheckUIPlugInViewModel _viewModel;
        private ISystemCheckResetCounterCommand _resetCounterCommand;
        private ILogger _logger;
        /// <summary>
        /// Display text of the configured pressure unit, passed to the view model.
        /// </summary>
        private string _pressureUnitDisplay = string.Empty;
        #endregion

        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCZSystemCheckItem(string configXML,
            ICommandWithStructArg<SystemCheckArgData> perform,
            ICommand stop, ICommand requestResult,
            ISystemCheckResetCounterCommand resetCounterCommand,
            ILogger logger)
        {
            // The configuration object lives only inside this constructor; only the values read
            // below are kept.
            var configData = new GCZConfigData(true, true);
            configData.UpdateByXML(configXML);
            this._pressureUnitDisplay = configData.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue();

            this._dllID = configData.GetGCDllID();
            this._deviceName = configData.GetDeviceName();
            this._performCommand = perform;
            this._stopCommand = stop;
            this._requestResultCommand = requestResult;
            this._resetCounterCommand = resetCounterCommand;
            _logger = logger;

            this._subFolderName = configData.GetConnectionID();
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// メニュー項目の説明文
        /// </summary>
        public string Description
        {
            get
            {
                // Description, Name and Caption all return the same resource text.
                return GenericItemResource.SystemCheck;
            }
        }

        /// <summary>
        /// 使用するかどうか
        /// True：メニューに表示する,False：表示しない
        /// </summary>
        public bool Enabled
        {
            get
            {
                // The item is always listed in the menu.
                return true;
            }
        }

        /// <summary>
        /// メニューID
        /// </summary>
        public string ID
        {
            get
            {
                return ITEM_ID;
            }
        }

        /// <summary>
        /// チャート確認モードで使用できるかどうか
        /// True：可能,False：不可
        /// </summary>
        public bool IsCheckStyleItem
        {
            get
            {
                // Returns false, so the item is not offered in chart check mode.
                return false;
            }
        }

        /// <summary>
        /// メニュー名
        /// </summary>
        public string Name
        {
            get
            {
                return GenericItemResource.SystemCheck;
            }
        }
        #endregion

        #region イベント
        #region ObjectChanged

        /// <summary>
        /// プロパティの変更イベント
        /// </summary>
        public event Calvetix.UniversalControl.GenericInterfaces.ObjectChangedEventHandler Changed;

        /// <summary>
        /// プロパティの変更イベントを実行します。
        /// </summary>
        private void NotifyObjectChanged()
        {
            // Raising is skipped when nothing is subscribed.
            if (this.Changed == null)
            {
                return;
            }
            this.Changed();
        }
        #endregion

        #region Close

        /// <summary>
        /// Close ボタンを押した際に発火
        /// </summary>
        public event Calvetix.UniversalControl.GenericInterfaces.CloseEventHandler Close;

        /// <summary>
        /// UI のビューを閉じるイベント
        /// </summary>
        public void DoClose()
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }
        #endregion

        #region DriverRequest

        /// <summary>
        /// UI からドライバに要求を出す際に発生するイベント
        /// IUCIIFControl.Open の引数に FireDriverRequest を渡します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバに処理を要求します。
        /// </summary>
        /// <param name="identifiers">要求の識別子</param>
        /// <param name="driverRequests">ドライバ要求クラスの配列</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequests)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Returning here still runs the finally block, so the function exit is logged.
                if (this.DriverRequest == null) return;

                this.DriverRequest(identifiers, ref driverRequests);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region LogEntry

        /// <summary>
        /// UI からログエントリを発生するイベント
        /// IUCIIFControl.Open の引数に FireLogEntry を渡します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// UI でログエントリを発生させます。
        /// </summary>
        public void DoLogEntry(string strLogMessage, string strENLogMessage)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // A missing subscriber is logged as a warning here, while the other events in this
                // class return silently.
                if (this.LogEntry == null)
                {
                    _logger.LogMessage(ELogLevel.Warn, "LogEntry event was null.");
                    return;
                }

                this.LogEntry(strLogMessage, strENLogMessage);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion
        #region DirectControl
        /// <summary>
        /// ダイレクトコントロールデータ送信イベント
        /// </summary>
        public event DirectControlEventHandler DirectControl;


        /// <summary>
        /// ダイレクトコントロールデータを送信
        /// </summary>
        /// <param name="dllID">送信元ドライバのDllID</param>
        /// <param name="directControlXML">送信データ(XML文字列)</param>
        public void SendAsDirectControl(EDllID dllID, string directControlXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Only the XML is raised; the dllID argument is not passed on.
                if (this.DirectControl == null)
                    return;

                this.DirectControl(directControlXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region RequestResponse

        /// <summary>
        /// CMD2.0リクエストレスポンスデータ送信イベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;


        /// <summary>
        /// CMD2.0リクエストレスポンスデータを送信
        /// </summary>
        /// <param name="dllID">送信元ドライバのDllID</param>
        /// <param name="requestResponseXML">送信データ(XML文字列)</param>
        public void SendAsRequestResponse(EDllID dllID, string requestResponseXML)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                if (this.RequestResponse == null)
                    return;

                // As with direct control, only the XML reaches subscribers.
                this.RequestResponse(requestResponseXML);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion
        #endregion

        #region 公開メソッド
        /// <summary>
        /// CMD2.0 必須化対応。ダイレクトコントロール機能の応答データを処理を要求したGCドライバに返します。
        /// </summary>
        /// <param name="xmlResponse"></param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // Responses that arrive before CreateControl are dropped.
            if (this._viewModel == null)
            {
                return;
            }
            // The stored DLL ID of this GC goes with the response to the view model.
            this._viewModel.SetResponse(this._dllID, xmlResponse);
        }
        #endregion

        #region IUCIFMenuItemsClosableEvents 実装
        /// <summary>
        /// ウィンドウのタイトルのテキストを取得もしくは設定します。
        /// </summary>
        public string Caption
        {
            get
            {
                return GenericItemResource.SystemCheck;
            }
        }

        /// <summary>
        /// 動作モードを取得します。
        /// オンラインコントロールはこの UI に存在しないため、EUIMode.Modal のみを返します。
        /// </summary>
        public EUIMode Mode
        {
            get
            {
                return EUIMode.Modal;
            }
        }
        #endregion

        #region IUCIFMenuItemsClosable 実装
        /// <summary>
        /// ウィンドウを閉じることが可能かどうかを判定します。
        /// </summary>
        /// <returns>true-閉じることができる false-閉じることができない</returns>
        public bool CanClose()
        {
            // With no UI built yet, nothing prevents closing.
            if (this._viewModel == null)
            {
                return true;
            }
            return this._viewModel.CanClose();
        }
        #endregion

        #region IUCIFMenuItems 実装
        /// <summary>
        /// UI を生成して返します。
        /// </summary>
        /// <returns>UI</returns>
        public IUCIFBase CreateControl()
        {
            // The settings are read again on each call. They supply the folder, file name,
            // extension, title format and setting file name for result paths, plus the driver name
            // and version.
            var gcSetting = new GC2030OptionalSettings();
            var systemCheckPath = new SystemCheckPathCreator(
                gcSetting.SystemCheckFolderName,
                this._subFolderName,
                gcSetting.SystemCheckLatestFileName,
                gcSetting.SystemCheckFileExtension,
                gcSetting.SystemCheckTitleFormat,
                gcSetting.SystemCheckSettingFileName);

            // The view model handles only the GCZ DLL ID. Because it replaces any earlier
            // instance, later status and responses go to the most recently built UI.
            this._viewModel = new SystemCheckUIPlugInViewModel(
                new List<EDllID>() 
                { 
                    EDllID.GCZ
                },
                systemCheckPath,
                new ExtSysCheckReportInfo(),
                gcSetting.DriverName,
                gcSetting.Version,
                this._pressureUnitDisplay,
                _logger);

            // The item itself is passed as the last argument; it implements
            // IExtDirectControlSender and ISystemCheckPlugInUIParent.
            var ucSysyemCheck = new GCZSystemCheckUI(
                this._dllID,
                this._deviceName,
                this._performCommand,
                this._stopCommand,
                this._requestResultCommand,
                this._resetCounterCommand,
                this);

            // The plug-in host gets a one-element list holding this check UI, the same view model,
            // and the item as its parent.
            var sysCheckPlugInUI = new SystemCheckPlugInUI(
                new List<IExtensionUISystemCheck>()
                {
                    ucSysyemCheck
                },
                this._viewModel,
                this);

            // Wrapped so that the framework receives an IUCIFBase.
            return
                new DefaultUIGenericItem(sysCheckPlugInUI);
        }
        #endregion

        #region IUCIFDeviceStatus 実装
        /// <summary>
        /// GC ステータスイベントハンドラ
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Status that arrives before CreateControl is ignored.
            if (this._viewModel == null)
            {
                return;
            }
            this._viewModel.UpdateStatus(this._dllID, xmlStatus);
        }
        #endregion

        public void ShowHelp()
        {
            // Opens the help for the system check status topic, with no owner window.
            GC2030HelpLauncher.ShowHelp(null, GC2030HelpID.Status_SystemCheck);
        }
    }
}
