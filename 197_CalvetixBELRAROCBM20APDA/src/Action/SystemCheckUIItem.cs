// Ported from the system controller module (202 Action/SystemCheckUIItem.cs) for the PDA module: the stand-alone PDA generic IF registers it.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    using Resources = Calvetix.BELRARO.CBM20A.PDA.Properties.Resources;
    /// <summary>
    /// SystemCheckUIアクション項目定義クラス
    /// </summary>
    public class SystemCheckUIItem : RCGenericItem, IUCGenericItemUI, IUCGenericItemObjectClosedEvent, IUCGenericItemStatus, ISystemCheckServiceProvider
    {
        #region Definitions


        /// <summary>
        /// Local run state, derived in GetStatus from the device's EnumSystemCheckState. Starting
        /// and Aborting are set only by this class, in DoSystemCheck and CancelSystemCheck, and
        /// GetStatus keeps them until a device report moves them on.
        /// </summary>
        private enum EnumSystemCheckRunState
        {
            /// <summary>システムチェックに入っていない状態</summary>
            Idle,
            /// <summary>システムチェックに移行する最中である状態</summary>
            Starting,
            /// <summary>システムチェック実行中の状態</summary>
            Running,
            /// <summary>システムチェック中止中の状態</summary>
            Aborting,
        }
        #endregion
        #region Definition
        /// <summary>アクションID</summary>
        private static readonly string ACTION_ID = "SystemCheckUI";
        /// <summary>表示名称</summary>
        private static readonly string NAME = Resources.Action_Name_SystemCheckUI;
        /// <summary>英語表示名称</summary>
        private static readonly string EN_NAME = Resources.ResourceManager.GetString("Action_Name_SystemCheckUI", CultureInfo.InvariantCulture);
        /// <summary>説明</summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_SystemCheckUI;
        /// <summary>チェック有無のUI要素スタイル</summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// An instance field rather than a static one, because the constructor fills it with the
        /// directory of the executing assembly; LounchViewer combines it with VIEWER_NAME.
        /// </summary>
        private readonly string VIEWER_PATH;
        private static readonly string VIEWER_NAME = "SCRViewer.exe";
        /// <summary>
        /// The viewer gets the quoted result file path, then PARAM_DELIM and PARAM_PRINT when the
        /// report should also be printed, e.g. "&lt;path&gt;" p.
        /// </summary>
        private static readonly string PARAM_DELIM = " ";
        private static readonly string PARAM_PRINT = "p";
        #endregion
        #region Private Member
        // Properties
        private readonly SystemCheckFile _systemCheckFile;
        /// <summary>
        /// Parsed report from the last GetProperty response. CreateReport reads it, so it must be
        /// set by SetCBMResult before SaveResult runs.
        /// </summary>
        private SystemCheckReportData _cbmResult;
        /// <summary>
        /// Raw report XML, kept as received so CreateReport can embed it unchanged in
        /// CBMResult.XML.
        /// </summary>
        private string _cbmResultXml;
        /// <summary>
        /// Latest device status from SetDeviceStatus; while it is null, OnValidate and
        /// IsReadyForSystemCheck both return false.
        /// </summary>
        private StatusData _statusData;
        private ConfigData _configData;
        /// <summary>
        /// UI created by CreateControl. While it is null, status updates still track state and
        /// flags but push nothing to a screen.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.CommonUI.SystemCheckUI _systemCheckUI;
        /// <summary>
        /// Settings loaded from file in the constructor and replaced on each DoSystemCheck;
        /// CreateSystemInfo takes Performer from it and DoPostSequence takes the viewer options.
        /// </summary>
        private SystemCheckMethodData _method;
        private SystemCheckStatusData _status;
        /// <summary>
        /// Built around DoDriverRequest; _deviceAccessRights is a cached copy of its rights,
        /// refreshed only by Update.
        /// </summary>
        private DriverRequestHelper _driverRequestHelper;
        private DeviceAccessRights _deviceAccessRights;

        // Fields
        private bool _hasSystemName;
        /// <summary>
        /// Set when this item sends DoSystemCheck; cleared on an abort-to-idle, on a device Idle
        /// report, or after a result response. It gates result requests, cancel, and readiness.
        /// </summary>
        private bool _startTriggered;
        /// <summary>
        /// True while a result request is outstanding. Only then are GetProperty responses handled,
        /// and each KeepAlive response resends the request until it is cleared.
        /// </summary>
        private bool _getResultTriggered;
        /// <summary>
        /// Cleared whenever a KeepAlive is sent and set again when its response returns; both
        /// readiness and cancel require it.
        /// </summary>
        private bool _alive;
        /// <summary>
        /// _oldState keeps the state from before the latest status update so that transitions such
        /// as Running to Idle or Aborting to Idle can be detected.
        /// </summary>
        private EnumSystemCheckRunState _currentState;
        private EnumSystemCheckRunState _oldState;

        /// <summary>
        /// Makes OnValidate refresh the access rights only on its first call.
        /// </summary>
        private bool _updated;

        public event CloseEventHandler Close;

        /// <summary>
        /// Receives the raw response XML of a DoSystemCheck request, forwarded by
        /// ReturnedRequestResponse.
        /// </summary>
        public event ReturnedRequestResponseEventHandler DoSystemCheckResponse;

        /// <summary>
        /// Receives the raw response XML of a CancelSystemCheck request.
        /// </summary>
        public event ReturnedRequestResponseEventHandler CancelSystemCheckResonse;
        #endregion
        #region Constructors

        /// <summary>
        /// 既定のコンストラクタです。
        /// </summary>
        private SystemCheckUIItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
            // NOP
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckUIItem(ConfigData configData) : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
            // configData must not be null and must carry ConnectionInfo, because its address
            // selects the files used for settings and results.
            _configData = configData;
            _systemCheckFile = new SystemCheckFile(_configData.ConnectionInfo.Address);

            _hasSystemName = false;
            _alive = false;

            // Must come after the file object is created, because LoadSetting returns null when
            // _systemCheckFile is unset.
            _method = LoadSetting();
            _status = new SystemCheckStatusData();

            _startTriggered = false;
            _getResultTriggered = false;
            _currentState = EnumSystemCheckRunState.Idle;
            _oldState = _currentState;

            // CodeBase is a URI, so it is turned into a local path before its directory is taken;
            // the viewer is expected in that folder.
            VIEWER_PATH = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            // The helper sends its queries through DoDriverRequest, which only returns data once a
            // DriverRequest handler is attached, so these initial rights are refreshed later by
            // Update.
            _driverRequestHelper = new DriverRequestHelper(DoDriverRequest);
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;

            _updated = false;
        }

        #endregion

        #region setting file

        /// <summary>
        /// Returns the saved settings, or null when there is no file object.
        /// </summary>
        private SystemCheckMethodData LoadSetting()
        {
            if (_systemCheckFile == null)
            {
                return null;
            }

            return _systemCheckFile.LoadSetting();
        }

        /// <summary>
        /// Saves the current _method through the file object; does nothing when there is no file
        /// object.
        /// </summary>
        private void SaveSetting()
        {
            if (_systemCheckFile == null)
            {
                return;
            }

            _systemCheckFile.SaveSetting(_method);
        }

        #endregion

        #region File Output

        /// <summary>
        /// Builds the report from the current result and writes it. When the report cannot be
        /// built, an error is logged and nothing is written.
        /// </summary>
        private void SaveResult()
        {
            ApplicationSystemCheckReport output = CreateReport();
            if (output == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, @"Failed to create system check report.");
                return;
            }

            if (_systemCheckFile == null)
            {
                return;
            }

            _systemCheckFile.SaveResult(output);
        }

        /// <summary>
        /// Combines the system info, whose instrument name comes from the result's SystemName, with
        /// the raw XML and the result's check date and outcome. Needs _cbmResult to be set.
        /// </summary>
        private ApplicationSystemCheckReport CreateReport()
        {
            ApplicationSystemCheckReport output = new ApplicationSystemCheckReport();

            output.SystemInfo = CreateSystemInfo(_cbmResult.CheckSummary.SystemName);
            output.CBMResult = new CBMResult();
            output.CBMResult.XML = _cbmResultXml;

            output.CheckSummary = new ApplicationSystemCheckSummary();
            output.CheckSummary.DateChecked = _cbmResult.CheckSummary.DateChecked;
            output.CheckSummary.Result = _cbmResult.CheckSummary.Result;

            return output;
        }

        /// <summary>
        /// Sends GetPDAName with no data; the response comes back through ReturnedRequestResponse,
        /// which passes it to SetSystemName.
        /// </summary>
        private void RequestSystemName()
        {
            // Request Action
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.GetPDAName.ToString();

            XmlSerializer requestSerializer = ControlRequest.Serializer;
            StringWriter sw = new StringWriter();
            requestSerializer.Serialize(sw, request);

            RequestResponse(sw.ToString());
        }

        /// <summary>
        /// Asks for the string property Result of resource SystemCheck. The ResourceRequest is
        /// serialized first and then nested as the Data of a ControlRequest, which is serialized
        /// again; SetCBMResult undoes this nesting on the response.
        /// </summary>
        private void RequestResult()
        {
            // property
            ResourceRequest property = new ResourceRequest();
            property.ResourceID = "SystemCheck";
            property.PropertyValue = new PropertyBase[1];
            property.PropertyTypes = new EnumPropertyType[1];

            PropertyString p = new PropertyString();
            p.ID = "Result";
            property.PropertyValue[0] = p;
            property.PropertyTypes[0] = EnumPropertyType.PropertyString;

            // XMLシリアライザ作成
            XmlSerializer propSerializer = ResourceRequest.Serializer;
            StringWriter sw = new StringWriter();
            propSerializer.Serialize(sw, property);

            // Request Action
            ControlRequest request = new ControlRequest();
            request.Command = EnumCommonActionCommand.GetProperty.ToString();
            request.Data = sw.ToString();

            XmlSerializer requestSerializer = ControlRequest.Serializer;
            StringWriter expandedSw = new StringWriter();
            requestSerializer.Serialize(expandedSw, request);

            RequestResponse(expandedSw.ToString());
        }

        private SystemInfo CreateSystemInfo(string cbmName)
        {
            // The product name and version of this assembly's file supply the driver fields of the
            // report.
            FileVersionInfo myFileInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            return new SystemInfo
            {
                ApplicatiobVersion = (new Version(0, 0, 0, 0)).ToString(), // version of Application 
                ApplicationName = @"This report is created by calvetix RC.Net driver.", // report description
                DriverName = myFileInfo.ProductName,
                DriverVersion = myFileInfo.ProductVersion,
                ComputerName = Environment.MachineName,
                InstrumentName = cbmName,
                Performer = _method.Performer,
            };
        }


        private void RenameResult(string fullPath)
        {
            if (_systemCheckFile == null)
            {
                return;
            }

            _systemCheckFile.RenameResult(fullPath);
        }
        #endregion

        #region IUCGenericItemUI 메ンバ

        /// <summary>
        /// 画面を閉じることができるかどうかを返します。
        /// </summary>
        /// <returns>常にtrue。</returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>画面のキャプションを取得します。</summary>
        public string Caption
        {
            get { return Resources.Caption_SystemCheckUI; }
        }

        /// <summary>
        /// ユーザインタフェースを動的に作成します。
        /// </summary>
        /// <returns>RapidControlコントロールをIRCIFBaseとして返却します。</returns>
        public IUCIFBase CreateControl()
        {
            // The previous UI is disposed before a new one replaces it, so only one instance stays
            // alive.
            if (_systemCheckUI != null)
            {
                _systemCheckUI.Dispose();
            }

            _systemCheckUI = new Calvetix.BELRARO.CBM20A.CommonUI.SystemCheckUI(new SystemCheckUIData());

            // UI
            _systemCheckUI.SetSystemCheckServiceProvider(this);
            string xml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
            _systemCheckUI.SetConfigData(xml);
            // The new UI starts with start and cancel disabled; SetDeviceStatus sets the real
            // ready state on the next status update.
            _systemCheckUI.SetReadyState(false, false);

            // SetMethodData
            SystemCheckMethodData setData = _method;
            _systemCheckUI.SetMethodData(setData);
            _systemCheckUI.Close += OnClose;

            // The name is reset and requested again for every new UI. If the response fails,
            // SetDeviceStatus asks again while the device is online or not initialized.
            _hasSystemName = false;
            RequestSystemName();

            return _systemCheckUI;
        }


        /// <summary>
        /// Raises Close only when a handler is attached.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            if (Close == null)
            {
                return;
            }

            Close();
        }

        /// <summary>
        /// 対象の条件をチェックし、アクションがアクセス可能かどうかを返します。
        /// </summary>
        /// <returns>アクションがアクセス可能なら、true。</returns>
        protected override bool OnValidate()
        {
            // Access rights are refreshed from the driver only on the first validation; later
            // calls use the cached rights.
            if (!_updated)
            {
                Update();
                _updated = true;
            }

            // Without a RequestResponse subscriber, no request could be sent, so the action is
            // unavailable.
            if (RequestResponse == null)
            {
                return false;
            }

            // No status has arrived yet.
            if (_statusData == null)
            {
                return false;
            }

            if (_statusData.ConnectionState == EDeviceConnectionStates.eOffline)
            {
                return false;
            }

            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never)
            {
                return false;
            }

            // Under IdleOnly, the action is blocked while the driver reports that it is
            // running. If the query fails, it counts as not running.
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly 
                && IsRunning())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the helper to refresh its information, then copies the new access rights.
        /// </summary>
        private void Update()
        {
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        /// <summary>
        /// IsRunning
        /// </summary>
        /// <returns></returns>
        protected bool IsRunning()
        {
            // Request
            IUCDriverRequestBoolean ret = _driverRequestHelper.QueryIsRunning();
            // A missing answer or a failed query is treated as not running.
            if (ret == null)
            {
                return false;
            }

            if (ret.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }

            return ret.RequestValue;
        }
        /// <summary>アイテムのUI表示要素スタイルを取得します。</summary>
        /// <value>設定画面の表示要素スタイル。</value>
        public EUIMode Mode { get { return EUIMode.Modal; } }


        #endregion


        #region IUCGenericItemStatus 메ンバ

        /// <summary>
        /// 計測中のデバイスから取得してきたステータス情報を、このアクションのインスタンスに与えます。
        /// </summary>
        /// <param name="xmlStatus">ステータス情報のXML文字列。</param>
        /// <exception cref="ArgumentException">引数に渡されてきたステータス情報が正しくない場合。</exception>
        public void SetDeviceStatus(string xmlStatus)
        {
            // check
            XmlSerializer serializer = StatusData.Serializer;
            // The same reader is used first for CanDeserialize and then for Deserialize.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));

            if (!serializer.CanDeserialize(reader))
            {
                // Status XML that is not a StatusData document is rejected with an exception
                // before any state changes.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }

            // StatusDataをデシリアライズ
            _statusData = serializer.Deserialize(reader) as StatusData;

            // SystemCheckStatusDataファイルをデシリアライズ
            _oldState = _currentState;
            // _status parses the same XML. The new local state depends on both the device state
            // and the current local state, so _oldState is saved first.
            _status.SetStatusSettings(xmlStatus);
            _currentState = GetStatus(_status.SystemCheckRunState);

            // 開始後、終了とする
            UpdateFinishedStatus(_status.SystemCheckRunState);
            UpdateRunFlag(_status.SystemCheckRunState);

            // 制御不可能なタイミングで取る場合
            if (NeedsUpdateResult() && !_getResultTriggered)
            {
                // Any earlier report is dropped before the new request goes out.
                if (_cbmResult != null)
                {
                    lock (_cbmResult)
                    {
                        _cbmResult = null;
                    }
                }
                RequestResult();
                _getResultTriggered = true;
            }
            
            NotifyChanged();

            // UIの状態を更新
            if (_systemCheckUI == null)
            {
                return; // OFFLINE
            }

            // The name is requested again until SetSystemName has stored one.
            if (_statusData.ConnectionState == EDeviceConnectionStates.eNotInitialized
                || _statusData.ConnectionState == EDeviceConnectionStates.eOnline)
            {
                if (!_hasSystemName)
                {
                    RequestSystemName();
                }
            }

            _systemCheckUI.SetStatusData(_status);
            // Cancel is offered only while this item has a start pending and KeepAlive has
            // answered.
            _systemCheckUI.SetReadyState(IsReadyForSystemCheck(), IsAvailableCancel());
        }


        /// <summary>
        /// Tells the UI that a check has ended and whether its finished display should be reset;
        /// the abort and device-Idle cases reset it.
        /// </summary>
        private void UpdateFinishedStatus(EnumSystemCheckState state)
        {
            // Aborting -> Idle なので、RequestResultしていない、またはRequestResultで値が取れていない場合
            if (_currentState == EnumSystemCheckRunState.Idle
                && _oldState == EnumSystemCheckRunState.Aborting)
            {
                SetFinishedState(true);
                return;
            }

            // Idle(終了状態)
            if (state == EnumSystemCheckState.Idle)
            {
                SetFinishedState(true);
                return;
            }

            // ステータス的にメソッド終了
            if (_currentState == EnumSystemCheckRunState.Idle
                && _oldState == EnumSystemCheckRunState.Running)
            {
                // startしたメソッドは終了
                if (_startTriggered)
                {
                    // Selfで始めた場合、Close後再接続時にfinishedのままでは
                    // もう相手がダメなので、falseにする
                    SetFinishedState(false);
                    // A run started here that ended without a device Idle report is marked
                    // finished without reset.
                    return;
                }

                // Startしていない場合、DoSystemCheckを発行したメソッドかどうか
                // 不明なので、MethodID一致で終了扱いとする。
                SetFinishedState(true);
            }
        }

        private void SetFinishedState(bool isReset)
        {
            if (_systemCheckUI == null)
            {
                return;
            }

            _systemCheckUI.SetFinishedState(isReset);
        }

        /// <summary>
        /// Clears both trigger flags once a run is over: after an abort reaches Idle, or when the
        /// device reports Idle.
        /// </summary>
        private void UpdateRunFlag(EnumSystemCheckState state)
        {
            // 中止を始めた場合
            if (_currentState == EnumSystemCheckRunState.Idle
                && _oldState == EnumSystemCheckRunState.Aborting)
            {
                _startTriggered = false;
                _getResultTriggered = false;
                return;
            }

            // Idle（終了状態）
            if (state == EnumSystemCheckState.Idle)
            {
                _startTriggered = false;
                _getResultTriggered = false;

                return;
            }
        }

        /// <summary>
        /// Maps the device state to the local state. E.g. Error while Starting stays Starting, so a
        /// slow start is not read as finished, and Running or Stopping while Aborting stays
        /// Aborting until Idle arrives.
        /// </summary>
        private EnumSystemCheckRunState GetStatus(EnumSystemCheckState state)
        {
            // システムチェック未実施状態
            switch (state)
            {
                case EnumSystemCheckState.Idle:
                    return EnumSystemCheckRunState.Idle;

                case EnumSystemCheckState.Error:
                    // Startで遅い場合は、Starting状態をキープ
                    if (_currentState == EnumSystemCheckRunState.Starting)
                    {
                        return EnumSystemCheckRunState.Starting;
                    }

                    return EnumSystemCheckRunState.Idle;

                case EnumSystemCheckState.Running:
                case EnumSystemCheckState.Stopping:
                    // システムチェック中止実施状態
                    if (_currentState == EnumSystemCheckRunState.Aborting)
                    {
                        return EnumSystemCheckRunState.Aborting;
                    }

                    return EnumSystemCheckRunState.Running;

                default:
                    return EnumSystemCheckRunState.Idle;
            }
        }

        /// <summary>
        /// True only for a run this item started that moved from Running to Idle in the latest
        /// update.
        /// </summary>
        private bool NeedsUpdateResult()
        {
            if (!_startTriggered)
            {
                return false;
            }

            if (_oldState == EnumSystemCheckRunState.Running
                && _currentState == EnumSystemCheckRunState.Idle)
            {
                return true;
            }

            return false;
        }

        private void UpdateResult()
        {
            SaveResult();
        }

        /// <summary>
        /// Opens the viewer after a saved result only when the settings ask for it, and passes the
        /// print option on.
        /// </summary>
        private void DoPostSequence()
        {
            if (_method.ShowResultAfterCheck)
            {
                LounchViewer(_method.ReportOutAfterCheck);
            }
        }

        /// <summary>
        /// Does nothing without a file object. The result path is quoted so that spaces survive as
        /// a single argument, and PARAM_PRINT is appended when reportOut is true.
        /// </summary>
        private void LounchViewer(bool reportOut)
        {
            if (_systemCheckFile == null)
            {
                return;
            }

            // filepath
            string folderPath;
            string filePath;
            _systemCheckFile.CreateResultFilePath(out folderPath, out filePath);

            filePath = string.Format(@"""{0}""", filePath);
            string param = reportOut ? filePath + PARAM_DELIM + PARAM_PRINT : filePath;

            // launch
            string viewerFullPath = Path.Combine(VIEWER_PATH, VIEWER_NAME);
            System.Diagnostics.Process.Start(viewerFullPath, param);
        }

        #endregion


        #region IUCGenericItemBase 메ンバ

        /// <summary>リモート日付要求のレスポンスが返却されてきたに呼ばれます。</summary>
        /// <param name="xmlResponse">メカニズムから返却されてきた、レスポンスのXML文字列。</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // Empty responses are ignored; other text must be well-formed XML, or XElement.Parse
            // throws.
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }

            XElement command = XElement.Parse(xmlResponse);

            // Responses are routed by the text of their Command element, compared with the command
            // enum names; other commands are ignored.
            if (command.Element(@"Command").Value == EnumActionCommand.DoSystemCheck.ToString())
            {
                if (DoSystemCheckResponse == null)
                {
                    return;
                }
                DoSystemCheckResponse(xmlResponse);
                return;
            }
            if (command.Element(@"Command").Value == EnumCommonActionCommand.GetProperty.ToString())
            {
                // Both flags are cleared whether or not the result could be parsed, so a failed
                // result is not requested again.
                if (_getResultTriggered) // ここだけに入ってくるはず
                {
                    // The report is saved before the viewer is launched, so the viewer opens an
                    // existing file.
                    if (SetCBMResult(xmlResponse))
                    {
                        UpdateResult();
                        DoPostSequence();
                    }
                    _getResultTriggered = false;

                    _startTriggered = false;
                }
                return;
            }
            if (command.Element(@"Command").Value == EnumActionCommand.CancelSystemCheck.ToString())
            {
                if (CancelSystemCheckResonse == null)
                {
                    return;
                }
                CancelSystemCheckResonse(xmlResponse);
                return;
            }
            if (command.Element(@"Command").Value == EnumActionCommand.GetPDAName.ToString())
            {
                SetSystemName(xmlResponse);
                return;
            }
            if (command.Element(@"Command").Value == EnumActionCommand.KeepAlive.ToString())
            {
                // A KeepAlive answer marks the link alive and resends a pending result request.
                _alive = true;

                if (_getResultTriggered)
                {
                    RequestResult();
                }

                return;
            }
        }

        /// <summary>
        /// Ignored when there is no UI. The Data element holds a nested GetPDANameResponse
        /// document.
        /// </summary>
        private void SetSystemName(string xmlResponse)
        {
            if (_systemCheckUI == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }

            XElement command = XElement.Parse(xmlResponse);

            XmlSerializer getCBMNameSerializer = GetPDANameResponse.Serializer;

            GetPDANameResponse param = getCBMNameSerializer.Deserialize(new StringReader(command.Element(@"Data").Value)) as GetPDANameResponse;

            // A response with an error or no PDAName leaves _hasSystemName false, so the name is
            // requested again.
            if (param.Result.ResourceResult != EResourceResult.OK.ToString())
            {
                return;     // レスポンスのレスポンスをエラー
            }

            if (param.PDAName == null)
            {
                return;     // デシリアライズに失敗
            }

            // Shows the returned name and records that it no longer needs to be requested.
            _systemCheckUI.SetSystemName(param.PDAName, "");    // 処理完了
            _hasSystemName = true;
        }

        /// <summary>
        /// Unpacks the nested response: the Data element holds a ResourceResponse, whose first
        /// property is a string that holds the SystemCheckReportData XML. Returns false for an
        /// empty response or a non-OK result.
        /// </summary>
        private bool SetCBMResult(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return false;
            }

            XElement command = XElement.Parse(xmlResponse);

            XmlSerializer propResSerializer = ResourceResponse.Serializer;

            ResourceResponse ret = propResSerializer.Deserialize(new StringReader(command.Element(@"Data").Value)) as ResourceResponse;

            if (ret.Result[0].ResourceResult != EResourceResult.OK.ToString()) // ここはない気がする
            {
                return false;     // レスポンスのレスポンスをエラー
            }

            PropertyString propStr = ret.PropertyValue[0] as PropertyString;

            _cbmResultXml = propStr.Value;
            _cbmResult = SystemCheckReportData.Serializer.Deserialize(new StringReader(_cbmResultXml)) as SystemCheckReportData;

            return true;
        }

        /// <summary>
        /// DriverRequestイベント。ドライバからマシンにPassThrough要求を送信します。
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>LogEntryイベント。ドライバからマシンにログ出力を要求します。</summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>DirectControlイベント。ドライバからマシンに直接制御を要求します。</summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>RequestResponseイベント。ドライバからマシンに要求を送信します。</summary>
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region ISystemCheckServiceProvider 메ンバ

        /// <summary>
        /// IsReadyForSystemCheck
        /// </summary>
        /// <returns></returns>
        public bool IsReadyForSystemCheck()
        {
            // Ready only when KeepAlive has answered, a status exists, the device is not
            // key-locked, in error or busy, the local state is Idle, and no start is pending.
            if (!_alive)
            {
                return false;
            }

            if (_statusData == null)
            {
                return false;
            }

            // KeyLock
            if (_statusData.KeyLock)
            {
                return false;
            }

            if (_statusData.IsError)
            {
                return false;
            }

            if (_statusData.IsBusy)
            {
                return false;
            }

            if (_currentState != EnumSystemCheckRunState.Idle)
            {
                return false;
            }

            // startしていない状態
            if (_startTriggered)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancel needs a live link and a start sent by this item.
        /// </summary>
        private bool IsAvailableCancel()
        {
            if (!_alive)
            {
                return false;
            }

            return _startTriggered;
        }

        /// <summary>
        /// DoSystemCheck
        /// (Send DoSystemCheckLinkage Action to target CBM)
        /// </summary>
        /// <param name="systemCheckMethodData"></param>
        public void DoSystemCheck(SystemCheckMethodData systemCheckMethodData)
        {
            // Without a subscriber nothing is sent and no state changes.
            if (RequestResponse == null)
            {
                return;
            }

            // Request Action
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.DoSystemCheck.ToString();
            SystemCheckRequest checkRequest = new SystemCheckRequest();
            // The check mode and the report-type flags are copied from the settings into the
            // request.
            checkRequest.SetCheckMode(systemCheckMethodData.GetCheckMode());
            checkRequest.ReportType = (int)systemCheckMethodData.GetFlagSystemCheckReportType();

            XmlSerializer checkSerializer = SystemCheckRequest.Serializer;
            StringWriter checkSw = new StringWriter();
            checkSerializer.Serialize(checkSw, checkRequest);
            request.Data = checkSw.ToString();

            XmlSerializer requestSerializer = ControlRequest.Serializer;
            StringWriter sw = new StringWriter();
            requestSerializer.Serialize(sw, request);

            RequestResponse(sw.ToString());


            // The flags are set only after the send. Starting holds until the device reports
            // Running or Idle, and the settings are saved so the next load returns them.
            _startTriggered = true;
            _currentState = EnumSystemCheckRunState.Starting;
            _method = systemCheckMethodData;
            SaveSetting();
        }

        /// <summary>
        /// CancelSystemCheck
        /// (Send CancelSystemCheckLinkage Action to target CBM)
        /// </summary>
        public void CancelSystemCheck()
        {
            if (RequestResponse == null)
            {
                return;
            }

            // Request Action
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.CancelSystemCheck.ToString();

            XmlSerializer requestSerializer = ControlRequest.Serializer;
            StringWriter sw = new StringWriter();
            requestSerializer.Serialize(sw, request);

            RequestResponse(sw.ToString());

            // Aborting persists through Running and Stopping reports until the device reaches
            // Idle.
            _currentState = EnumSystemCheckRunState.Aborting;
        }


        /// <summary>
        /// ShowResult
        /// </summary>
        public void ShowResult()
        {
            // Opens the last result without printing.
            LounchViewer(false);
        }

        public void KeepAlive()
        {
            if (RequestResponse == null)
            {
                return;
            }

            // _alive stays false until the KeepAlive response arrives, which keeps start and
            // cancel disabled in the meantime.
            _alive = false;

            // Request Action
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.KeepAlive.ToString();

            XmlSerializer requestSerializer = ControlRequest.Serializer;
            StringWriter sw = new StringWriter();
            requestSerializer.Serialize(sw, request);

            RequestResponse(sw.ToString());
        }
        #endregion

        #region IUCIFBase 메ンバ
        /// <summary>
        /// Returns null without a DriverRequest handler. Otherwise it passes an array sized to the
        /// identifiers, which the handler fills by reference.
        /// </summary>
        private Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // 未登録
            if (DriverRequest == null)
            {
                return null;
            }

            IUCDriverRequest[] driverRequests = new Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[identifiers.Length];
            DriverRequest(identifiers, ref driverRequests);
            return driverRequests;
        }

        /// <summary>
        /// Raises LogEntry only when a handler is attached.
        /// </summary>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// Raises DirectControl only when a handler is attached.
        /// </summary>
        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }
        #endregion
    }
}
