/*
 * Implements the system-check and auto-purge actions that open their own window. The shared base
 * takes the controller status XML in SetDeviceStatus, keeps it as StatusData, lets the subclass
 * read its own part and then calls NotifyChanged. Requests leave through the RequestResponse event
 * as serialized ControlRequest XML, and replies come back through ReturnedRequestResponse, where
 * each subclass routes them by their Command element. Each CreateControl disposes the window it
 * made before, builds a new one, registers the item as that window's service provider and forwards
 * Close; later status updates are pushed into whichever window is current.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    /// <summary>
    /// 画面を持つアクションの共通部分: 要求 (ControlRequest の XML) を RequestResponse で ControlIF へ送り、
    /// 状態 XML を受け取る。
    /// </summary>
    public abstract class ControllerUIItemBase : UCGenericItem, IUCGenericItemUI, IUCGenericIFCommonControl, IUCGenericItemStatus
    {
        protected readonly ConfigData _configData;
        protected StatusData _statusData;
        protected string _systemType;

        /// <summary>
        /// The name and description come from the resources keyed by Action_Name_ and Action_Desc_
        /// plus resourceName; the name is read in both the current and the invariant culture.
        /// </summary>
        protected ControllerUIItemBase(string id, string resourceName, ConfigData configData)
            : base(id,
                  Properties.Resources.ResourceManager.GetString("Action_Name_" + resourceName, Properties.Resources.Culture),
                  Properties.Resources.ResourceManager.GetString("Action_Name_" + resourceName, CultureInfo.InvariantCulture),
                  Properties.Resources.ResourceManager.GetString("Action_Desc_" + resourceName, Properties.Resources.Culture),
                  false)
        {
            _configData = configData;
        }

        public void SetSystemType(string systemType)
        {
            _systemType = systemType;
        }

        public bool CanClose()
        {
            return true;
        }

        public EUIMode Mode
        {
            get { return EUIMode.NonModal; }
        }

        public abstract string Caption { get; }

        public abstract IUCIFBase CreateControl();

        public abstract void ReturnedRequestResponse(string xmlResponse);

        /// <summary>
        /// 状態 XML の設定。ルート要素が違えば例外で、状態は変えない。
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!StatusData.Serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            // The shared status is stored before OnSetDeviceStatus runs, so IsControllerIdle and
            // the readiness checks in the subclass already see the new values. The raw XML is
            // passed on because each subclass parses its own parts from it.
            _statusData = StatusData.Serializer.Deserialize(reader) as StatusData;
            OnSetDeviceStatus(xmlStatus);
            NotifyChanged();
        }

        protected abstract void OnSetDeviceStatus(string xmlStatus);

        /// <summary>接続中で、キーロックもエラーもビジーもない</summary>
        protected bool IsControllerIdle
        {
            get
            {
                // Returns false until the first status has been set, so subclasses may read
                // _statusData after this check without a null test.
                return _statusData != null && _statusData.ConnectionState == EDeviceConnectionStates.eOnline
                    && !_statusData.KeyLock && !_statusData.IsError && !_statusData.IsBusy;
            }
        }

        /// <summary>
        /// Validation needs a request sink and an online status but, unlike IsControllerIdle,
        /// ignores key lock, errors and busy.
        /// </summary>
        protected override bool OnValidate()
        {
            return RequestResponse != null && _statusData != null && _statusData.ConnectionState == EDeviceConnectionStates.eOnline;
        }

        /// <summary>コマンド (と任意のデータ XML) を要求として送る。送り先がなければ何もしない。</summary>
        internal bool SendRequest(EnumActionCommand command, string data)
        {
            // A false return tells callers the request was not sent, so DoSystemCheck and
            // KeepAlive leave their flags alone.
            if (RequestResponse == null)
            {
                return false;
            }
            ControlRequest request = new ControlRequest();
            // The command travels as the enum name, for example KeepAlive as the text KeepAlive,
            // which is what CommandOf later compares against.
            request.Command = command.ToString();
            request.Data = data;
            RequestResponse(XmlUtil.GetSerializedString(ControlRequest.Serializer, request));
            return true;
        }

        protected static string CommandOf(string xmlResponse)
        {
            // Reads the direct Command child of the reply's root element and returns null when it
            // is absent; the XML must be well formed or Parse throws.
            XElement command = XElement.Parse(xmlResponse).Element("Command");
            return command == null ? null : command.Value;
        }

        protected void FireClose()
        {
            if (Close != null)
            {
                Close();
            }
        }

        public event CloseEventHandler Close;
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;
    }

    /// <summary>
    /// シスチェクUI表示アクション: 共通のシステムチェック画面を開き、実行・中止・結果表示を ControlIF へ依頼する。
    /// </summary>
    public class SystemCheckUIItem : ControllerUIItemBase, ISystemCheckServiceProvider
    {
        private static readonly string VIEWER_SUBFOLDER = "CalvetixLC";
        private static readonly string VIEWER_NAME = "SCRViewer.exe";

        private SystemCheckFile _systemCheckFile;
        private readonly SystemCheckStatusData _status = new SystemCheckStatusData();
        private SystemCheckMethodData _method;
        private SystemCheckUI _systemCheckUI;
        /// <summary>開始要求を送ってから、チェックが終わるまで</summary>
        private bool _startTriggered;
        /// <summary>KeepAlive を送ってから、その返答までは false</summary>
        private bool _alive = true;

        public SystemCheckUIItem(ConfigData configData)
            : base("SystemCheckUI", "SystemCheckUI", configData)
        {
        }

        /// <summary>Result and setting files of this controller (by its address), opened on first use.</summary>
        private SystemCheckFile Files
        {
            get
            {
                if (_systemCheckFile == null)
                {
                    _systemCheckFile = new SystemCheckFile(_configData.ConnectionInfo == null ? null : _configData.ConnectionInfo.Address);
                    // The saved method is loaded only here, so _method stays null until Files is
                    // first read; CreateControl reads Files before SetMethodData for this reason.
                    _method = _systemCheckFile.LoadSetting();
                }
                return _systemCheckFile;
            }
        }

        public override string Caption
        {
            get { return Properties.Resources.Caption_SystemCheckUI; }
        }

        public override IUCIFBase CreateControl()
        {
            // Only one window is kept: each call disposes the earlier one before replacing it.
            if (_systemCheckUI != null)
            {
                _systemCheckUI.Dispose();
            }
            SystemCheckFile files = Files;
            _systemCheckUI = new SystemCheckUI(new SystemCheckUIDataBase());
            _systemCheckUI.SetSystemType(_systemType);
            _systemCheckUI.SetSystemCheckServiceProvider(this);
            _systemCheckUI.SetConfigData(XmlUtil.GetSerializedString(ConfigData.Serializer, _configData));
            _systemCheckUI.SetReadyState(IsReadyForSystemCheck(), _startTriggered);
            _systemCheckUI.SetMethodData(_method);
            _systemCheckUI.Close += (s, e) => FireClose();
            // The controller name is asked for each time a window opens. It arrives through
            // ReturnedRequestResponse and is shown only while a window exists.
            SendRequest(EnumActionCommand.GetCBMName, null);
            return _systemCheckUI;
        }

        protected override void OnSetDeviceStatus(string xmlStatus)
        {
            _status.SetStatusSettings(xmlStatus);
            // A started check counts as finished only when the run state is back to Idle and the
            // controller is no longer busy. For example, Idle with IsBusy still true keeps
            // _startTriggered set until a later status.
            if (_status.SystemCheckRunState == EnumSystemCheckState.Idle && _startTriggered && _statusData.IsBusy == false)
            {
                _startTriggered = false;
                if (_systemCheckUI != null)
                {
                    _systemCheckUI.SetFinishedState(false);
                }
            }
            if (_systemCheckUI != null)
            {
                _systemCheckUI.SetStatusData(_status);
                // Readiness is pushed with every status, so the window's buttons follow
                // IsReadyForSystemCheck.
                _systemCheckUI.SetReadyState(IsReadyForSystemCheck(), _startTriggered);
            }
        }

        public override void ReturnedRequestResponse(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }
            // Replies with no known command, or with no subscriber, are dropped.
            string command = CommandOf(xmlResponse);
            if (command == EnumActionCommand.DoSystemCheck.ToString() && DoSystemCheckResponse != null)
            {
                DoSystemCheckResponse(xmlResponse);
            }
            else if (command == EnumActionCommand.CancelSystemCheck.ToString() && CancelSystemCheckResonse != null)
            {
                CancelSystemCheckResonse(xmlResponse);
            }
            else if (command == EnumActionCommand.KeepAlive.ToString())
            {
                _alive = true;
            }
            else if (command == EnumActionCommand.GetCBMName.ToString() && _systemCheckUI != null)
            {
                // The Data element holds a further serialized XML document as text, which is
                // deserialized as GetCBMNameResponse; a missing PDAName is shown as an empty
                // string.
                GetCBMNameResponse response = GetCBMNameResponse.Serializer.Deserialize(
                    new StringReader(XElement.Parse(xmlResponse).Element("Data").Value)) as GetCBMNameResponse;
                if (response != null && response.CBMName != null)
                {
                    _systemCheckUI.SetSystemName(response.CBMName, response.PDAName ?? string.Empty);
                }
            }
        }

        public bool IsReadyForSystemCheck()
        {
            // Not ready while a KeepAlive reply is pending, while a started check is unfinished,
            // or while the controller is not idle. IsControllerIdle is checked first, so
            // _statusData is non-null when the run state is read.
            return _alive && IsControllerIdle && !_startTriggered
                && _statusData.SystemCheckRunState == EnumSystemCheckState.Idle;
        }

        public void DoSystemCheck(SystemCheckMethodData systemCheckMethodData)
        {
            SystemCheckRequest data = new SystemCheckRequest();
            data.CheckMode = systemCheckMethodData.GetCheckMode().ToString();
            data.ReportType = (int)systemCheckMethodData.GetFlagSystemCheckReportType();
            // The start flag and the saved method change only when the request was actually sent.
            if (SendRequest(EnumActionCommand.DoSystemCheck, XmlUtil.GetSerializedString(SystemCheckRequest.Serializer, data)))
            {
                _startTriggered = true;
                _method = systemCheckMethodData;
                Files.SaveSetting(_method);
            }
        }

        public void CancelSystemCheck()
        {
            SendRequest(EnumActionCommand.CancelSystemCheck, null);
        }

        /// <summary>最後の結果ファイルを結果ビューアで開く。</summary>
        public void ShowResult()
        {
            string folder, fullPath;
            Files.CreateResultFilePath(out folder, out fullPath);
            // The viewer is looked for in VIEWER_SUBFOLDER beside this assembly's own file. The
            // result path is quoted so a path with spaces stays one argument.
            string viewerPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            Process.Start(Path.Combine(Path.Combine(viewerPath, VIEWER_SUBFOLDER), VIEWER_NAME), string.Format("\"{0}\"", fullPath));
        }

        public void KeepAlive()
        {
            // _alive is cleared only after a successful send; the KeepAlive reply sets it back in
            // ReturnedRequestResponse.
            if (SendRequest(EnumActionCommand.KeepAlive, null))
            {
                _alive = false;
            }
        }

        public event ReturnedRequestResponseEventHandler DoSystemCheckResponse;
        public event ReturnedRequestResponseEventHandler CancelSystemCheckResonse;
    }

    /// <summary>
    /// オートパージUI表示アクション: オートパージ画面を開き、実行・中止を ControlIF へ依頼する。
    /// </summary>
    public class AutoPurgeUIItem : ControllerUIItemBase, IAutoPurgeServiceProvider
    {
        private readonly AutoPurgeMethod _method = new AutoPurgeMethod();
        private readonly AutoPurgeStatus _status = new AutoPurgeStatus();
        private AutoPurgeUI _autoPurgeUI;

        public AutoPurgeUIItem(ConfigData configData)
            : base("AutoPurgeUI", "AutoPurgeUI", configData)
        {
        }

        public override string Caption
        {
            get { return Properties.Resources.Caption_AutoPurgeUI; }
        }

        public override IUCIFBase CreateControl()
        {
            if (_autoPurgeUI != null)
            {
                _autoPurgeUI.Dispose();
            }
            _autoPurgeUI = new AutoPurgeUI();
            _autoPurgeUI.SetSystemType(_systemType);
            _autoPurgeUI.SetAutoPurgeServiceProvider(this);
            _autoPurgeUI.SetConfigData(_configData);
            // The window starts not ready and gets its method, status and readiness only with the
            // next status update.
            _autoPurgeUI.SetReadyState(false);
            _autoPurgeUI.Close += (s, e) => FireClose();
            return _autoPurgeUI;
        }

        protected override void OnSetDeviceStatus(string xmlStatus)
        {
            // Method and status are read from the same XML before the window is updated, so both
            // views match one status.
            _method.SetStatusSettings(xmlStatus);
            _status.SetStatusSettings(xmlStatus);
            if (_autoPurgeUI != null)
            {
                _autoPurgeUI.SetMethodData(_method);
                _autoPurgeUI.SetStatusData(_status);
                _autoPurgeUI.SetReadyState(IsReadyForAutoPurge());
            }
        }

        public override void ReturnedRequestResponse(string xmlResponse)
        {
            // Any reply whose command is not DoAutoPurge goes to the cancel handler.
            if (CommandOf(xmlResponse) == EnumActionCommand.DoAutoPurge.ToString())
            {
                if (DoAutoPurgeResponse != null)
                {
                    DoAutoPurgeResponse(xmlResponse);
                }
            }
            else if (CancelAutoPurgResponse != null)
            {
                CancelAutoPurgResponse(xmlResponse);
            }
        }

        /// <summary>
        /// 接続中で止まっていて (エラー・準備中・ビジーでない)、方法に何か実行するものがあるとき。
        /// </summary>
        public bool IsReadyForAutoPurge()
        {
            // The idle check runs first, so _statusData is non-null below; any nonzero error or
            // not-ready code blocks a run.
            if (!IsControllerIdle || _statusData.ErrorStatus != 0 || _statusData.NotReadyStatus != 0)
            {
                return false;
            }
            AutoPurgeMethodData method = _method.MethodData;
            // There must be something to do. For example, all PurgeLine entries 0, no sampler or
            // initial concentration, WaitTime 0 and both after-purge flags false gives false,
            // while a single nonzero purge line is enough to give true.
            return method != null && (method.PurgeLine.Any(line => line != 0) || method.PurgeSampler || method.InitConc
                || 0 < method.WaitTime || method.OvenOnAfterPurge || method.PumpOnAfterPurge);
        }

        public void DoAutoPurge()
        {
            SendRequest(EnumActionCommand.DoAutoPurge, null);
        }

        /// <summary>-3 (skip) is also shown at once on the open window.</summary>
        public void CancelAutoPurge(int cancelLine)
        {
            if (cancelLine == AutoPurgeLine.AS_SKIP && _autoPurgeUI != null)
            {
                _autoPurgeUI.SkipButtonTriggered(_status);
            }
            // The cancel code, including -2 for all lines, is sent as a CancelAutoPurgeRequest in
            // the request's Data.
            CancelAutoPurgeRequest request = new CancelAutoPurgeRequest();
            request.CancelLine = cancelLine;
            SendRequest(EnumActionCommand.CancelAutoPurge, XmlUtil.GetSerializedString(CancelAutoPurgeRequest.Serializer, request));
        }

        public event ReturnedRequestResponseEventHandler DoAutoPurgeResponse;
        public event ReturnedRequestResponseEventHandler CancelAutoPurgResponse;
    }
}
