/*
 * Runs a system check on the instrument from a non-modal window and stores its report. Commands go
 * out as serialized ControlRequest XML through the RequestResponse event. Answers come back
 * through ReturnedRequestResponse, which dispatches on their Command element. SetDeviceStatus
 * feeds each status update into a small run-state machine tracked by _currentState and _oldState.
 * That machine and the _startTriggered and _getResultTriggered flags decide when the result is
 * requested, saved and shown in the viewer. KeepAlive clears _alive, its echoed answer sets it
 * again, and both readiness and cancel require it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using SCR = Calvetix.LCDriver.CommonData.SystemCheckReportData;

namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
	/// <summary>
	/// シスチェクUI表示アクションを提供するクラス
	/// </summary>
    public class SystemCheckUIItem : UCGenericItem, IUCGenericItemUI, IUCGenericIFCommonControl, ISystemCheckServiceProvider
    {
        #region 定数 

        private static readonly string ACTION_ID = "SystemCheckUI";
        private static readonly string NAME = Properties.Resources.Action_Name_SystemCheckUI;
        /// <summary>
        /// Reads the same resource with the invariant culture, so the English name comes from the
        /// neutral resources whatever the current UI culture is.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_SystemCheckUI", System.Globalization.CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_SystemCheckUI;
        private static readonly bool IS_CHECKED_STYLE = false;
        private static readonly string VIEWER_SUBFOLDER = "CalvetixLC";
        private static readonly string VIEWER_NAME = "SCRViewer.exe";
        private static readonly string PARAM_DELIM = " ";
        /// <summary>
        /// Appended after the quoted result path, separated by PARAM_DELIM, when the viewer should
        /// also print the report.
        /// </summary>
        private static readonly string PARAM_PRINT = "p";

        #endregion

        #region プロパティ

        /// <summary>
        /// Folder of the executing assembly, set once in the constructor; the viewer is started
        /// from its CalvetixLC subfolder.
        /// </summary>
        private readonly string VIEWER_PATH;

        /// <summary>
        /// Reads and writes the method settings and the result files for the instrument at the
        /// configured connection address; the helpers below do nothing when it is null.
        /// </summary>
        private readonly SystemCheckFile _systemCheckFile;
        /// <summary>
        /// Parsed result from the last successful GetProperty answer; CreateReport reads its
        /// CheckSummary, so it must be set before SaveResult runs.
        /// </summary>
        private SCR _cbmResult;
        /// <summary>
        /// Raw result XML as received, copied unchanged into the saved report.
        /// </summary>
        private string _cbmResultXml;
        private StatusData _statusData;
        private ConfigData _configData;
        private SystemCheckUI _systemCheckUI;
        private SystemCheckMethodData _method;
        private SystemCheckStatusData _status;
        private DriverRequestHelper _driverRequestHelper;
        private DeviceAccessRights _deviceAccessRights;
        /// <summary>
        /// True once a GetPDAName answer has been applied to the current window; CreateControl
        /// resets it so each new window asks again.
        /// </summary>
        private bool _hasSystemName;
        /// <summary>
        /// Set when a start request is sent, and cleared whenever the device reports a raw Idle
        /// state, an abort ends, or the result answer is handled; it gates result retrieval,
        /// readiness and cancel.
        /// </summary>
        private bool _startTriggered;
        /// <summary>
        /// True from the moment a result request is sent until its GetProperty answer arrives;
        /// while it is set, every KeepAlive answer sends the request again.
        /// </summary>
        private bool _getResultTriggered;
        /// <summary>
        /// Shows whether the last keep-alive round trip completed: KeepAlive clears it and the
        /// echoed answer sets it.
        /// </summary>
        private bool _alive;
        /// <summary>
        /// Run state as this class sees it, combining the raw device state with the requests this
        /// class has sent.
        /// </summary>
        private EnumSystemCheckRunState _currentState;
        /// <summary>
        /// State before the latest status update; transitions are found by comparing it with
        /// _currentState.
        /// </summary>
        private EnumSystemCheckRunState _oldState;
        /// <summary>
        /// Makes OnValidate refresh the driver information only on its first call.
        /// </summary>
        private bool _updated;
        /// <summary>
        /// Cache rewritten by CheckRequestResponseHander each time HasRequestResponseHandler is
        /// read.
        /// </summary>
        private bool _hasRequestResponseHandler;
        #endregion

        #region コンストラクタ

		/// <summary>
		/// SystemCheckUIItemクラスの新しいインスタンスを初期化する
		/// </summary>
        private SystemCheckUIItem() :
            base(ACTION_ID,			   //アクションID
                NAME,		           //表示名
                EN_NAME,               //英語表示名
                DESCRIPTION,           //説明
                IS_CHECKED_STYLE) // Check状態スタイル
        { }

		/// <summary>
		/// SystemCheckUIItemクラスの新しいインスタンスを指定した設定情報で初期化する
		/// </summary>
		/// <param name="configData">設定情報</param>
        public SystemCheckUIItem(ConfigData configData) :
            base(ACTION_ID,			//アクションID
                NAME,               //表示名
                EN_NAME,            //英語表示名
                DESCRIPTION,        //説明
                IS_CHECKED_STYLE) // Check状態スタイル
        {
            _configData = configData;
            // Must be created before LoadSetting runs, because LoadSetting returns null while this
            // field is unset.
            _systemCheckFile = new SystemCheckFile(_configData.ConnectionInfo.Address);
            _hasSystemName = false;
            _alive = false;
            _method = LoadSetting();
            _status = new SystemCheckStatusData();
            _startTriggered = false;
            _getResultTriggered = false;
            _currentState = EnumSystemCheckRunState.Idle;
            _oldState = _currentState;
            // CodeBase is a URI, so it is turned into a local path before the directory is taken.
            VIEWER_PATH = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            // The helper reaches the host through DoDriverRequest, which raises DriverRequest; its
            // access rights are copied once here and copied again by Update.
            _driverRequestHelper = new DriverRequestHelper(this.DoDriverRequest);
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
            _updated = false;
        }
        #endregion

        #region プライベートメソッド

		/// <summary>
		/// 設定情報を読み込む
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
		/// 設定情報を保存する
		/// </summary>
        private void SaveSetting()
        {
            if (_systemCheckFile == null)
            {
                return;
            }
            _systemCheckFile.SaveSetting(_method);
        }

		/// <summary>
		/// 結果ファイルを保存する
		/// </summary>
		private void SaveResult()
		{
            // Builds the report from _cbmResult and _cbmResultXml, so this belongs after a
            // successful SetCBMResult; a null report is logged and nothing is written.
            ApplicationSystemCheckReport report = CreateReport();
            if(report == null)
            {
				DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to create system check report.");
                return;
            }
            if (_systemCheckFile == null)
            {
                return;
            }
            _systemCheckFile.SaveResult(report);
		}

        /// <summary>
        /// システムチェックレポートを作成する
        /// </summary>
        private ApplicationSystemCheckReport CreateReport()
        {
            ApplicationSystemCheckReport report = new ApplicationSystemCheckReport();
            // The instrument name, software name and software version come from the device's own
            // summary; CreateSystemInfo decides how the last two override the driver fields.
            report.SystemInfo = this.CreateSystemInfo(_cbmResult.CheckSummary.SystemName, _cbmResult.CheckSummary.SoftwareName, _cbmResult.CheckSummary.SoftwareVersion);
            report.CBMResult = new CBMResult();
            report.CBMResult.XML = _cbmResultXml;
            report.CheckSummary = new ApplicationSystemCheckSummary();
            // The date and the overall result are copied from the device summary, not computed
            // here.
            report.CheckSummary.DateChecked = _cbmResult.CheckSummary.DateChecked;
            report.CheckSummary.Result = _cbmResult.CheckSummary.Result;
            return report;
        }

		/// <summary>
		/// システム名を要求する
		/// </summary>
        private void RequestSystemName()
        {
            // GetPDAName carries no data; its answer returns through ReturnedRequestResponse and
            // is applied by SetSystemName.
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.GetPDAName.ToString();
            XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
            StringWriter requestWriter = new StringWriter();
            controlRequestSerializer.Serialize(requestWriter, request);

            this.FireRequestResponse(requestWriter.ToString());
        }

		/// <summary>
		/// システムチェック結果を要求する
		/// </summary>
        private void RequestResult()
        {
            // The request is nested. A ResourceRequest for the single property Result of resource
            // SystemCheck is serialized and placed as the Data of a GetProperty ControlRequest.
            // SetCBMResult unwraps the answer through the same two layers.
            ResourceRequest resourceRequest = new ResourceRequest();
            resourceRequest.ResourceID = "SystemCheck";
            // The value and type arrays run in parallel, with one slot each; index 0 describes
            // Result.
            resourceRequest.PropertyValue = new PropertyBase[1];
            resourceRequest.PropertyTypes = new EnumPropertyType[1];
            PropertyString propertyValue = new PropertyString();
            propertyValue.ID = "Result";
            resourceRequest.PropertyValue[0] = propertyValue;
            // The Result property is asked for as a string value.
            resourceRequest.PropertyTypes[0] = EnumPropertyType.PropertyString;
            XmlSerializer resourceRequestSerializer = ResourceRequest.Serializer;
            StringWriter resWriter = new StringWriter();
            resourceRequestSerializer.Serialize(resWriter, resourceRequest);

            ControlRequest request = new ControlRequest();
            request.Command = EnumCommonActionCommand.GetProperty.ToString();
            request.Data = resWriter.ToString();

            XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
            StringWriter requestWriter = new StringWriter();
            controlRequestSerializer.Serialize(requestWriter, request);

            this.FireRequestResponse(requestWriter.ToString());
        }

		/// <summary>
		/// システム情報を作成する
		/// </summary>
        private SystemInfo CreateSystemInfo(string cbmName, string softwareName, string softwareVersion)
        {
            // The application and driver fields both start from the product name and version of
            // the executing assembly.
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            SystemInfo systemInfo = new SystemInfo();
            systemInfo.ApplicationName = ver.ProductName;
            systemInfo.ApplicationVersion = ver.ProductVersion;
            systemInfo.DriverName = ver.ProductName;
            systemInfo.DriverVersion = ver.ProductVersion;
            systemInfo.ComputerName = Environment.MachineName;
            systemInfo.InstrumentName = cbmName;
            systemInfo.Performer = _method.Performer;
            // A non-empty software name or version from the device overrides only the driver
            // fields. For example, an empty name with a non-empty version V keeps the assembly
            // product name as DriverName but sets DriverVersion to V.
            if(!string.IsNullOrEmpty(softwareName))
            {
                systemInfo.DriverName = softwareName;
            }
            if (!string.IsNullOrEmpty(softwareVersion))
            {
                systemInfo.DriverVersion = softwareVersion;
            }
            return systemInfo;
        }

		/// <summary>
		/// 版ファイルを改称する
		/// </summary>
		/// <param name="fullPath">パス</param>
        private void RenameResult(string fullPath)
        {
            if (_systemCheckFile == null)
            {
                return;
            }
            _systemCheckFile.RenameResult(fullPath);
        }

		#endregion //プライベートメソッド

        #region IUCGenericItem」の実装

		/// <summary>
		/// アクションのドッキングウィンドウを閉じることができるかどうかを取得する
		/// </summary>
		/// <returns>TRUE: 閉じることが可能</returns>
        public bool CanClose()
        {
            return true;
        }

		/// <summary>
		/// アクションのキャプション文字列を取得する
		/// </summary>
		public string Caption
		{
			//キャプションを初期値から変更する場合のみ有効
			get
			{				
				return Properties.Resources.Caption_SystemCheckUI;
			}
		}

		/// <summary>
		/// アクションのUI画面を返す
		/// </summary>
		/// <returns>UI画面</returns>
		public IUCIFBase CreateControl()
		{
            // Only one window is kept: any earlier one is disposed before a new one replaces it.
            if (_systemCheckUI != null)
            {
                _systemCheckUI.Dispose();
            }
            SystemCheckUIData data = new SystemCheckUIData();
            _systemCheckUI = new SystemCheckUI(data);
            _systemCheckUI.SetSystemCheckServiceProvider(this);
            // The window receives the configuration as serialized XML, not as an object.
            string configDataString = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);
            _systemCheckUI.SetConfigData(configDataString);
            // Start and cancel stay disabled until the next status update calls SetReadyState with
            // computed values.
            _systemCheckUI.SetReadyState(false, false);
            _systemCheckUI.SetMethodData(_method);
            _systemCheckUI.Close += this.OnClose;
            // A new window has no name yet, so the flag is reset and the name is requested at
            // once; SetDeviceStatus asks again while the flag stays false.
            _hasSystemName = false;
            RequestSystemName();
			return _systemCheckUI;
		}


        /// <summary>
        /// Forwards the window's Close event to this item's own Close event.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            this.FireObjectClosed();
        }

		/// <summary>
		/// 確認状態
		/// </summary>
		protected override bool OnValidate()
		{
            // The driver information is refreshed once, on the first validation, and its access
            // rights are reused afterwards.
            if (!_updated)
            {
                this.Update();
                _updated = true;
            }

            //通信ルートでのイベント定義の確認
            if (!HasRequestResponseHandler)
            {
                return false;
            }

            //アクセス権チェック
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never)
            {
                // アクセス権がない場合は押下不可
                return false;
            }
            // With IdleOnly, the action is enabled only while the instrument is not
            // running.
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly)
            {
                if (this.IsRunning())
                {
                    // アクセス権があるが、装置が動作中なので押下不可
                    return false;
                }
            }

            // オンラインモードのタイミングで表示する
            if (!_driverRequestHelper.IsOnlineMode)
            {
                return false;
            }

            // The action stays disabled until SetDeviceStatus has delivered a status at least
            // once.
            if (_statusData == null)
            {
                return false;
            }

            // 接続変更中は不可にする
            if (_statusData.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

			return true;
		}

        /// <summary>
        /// 通信情報を更新する
        /// </summary>
        private void Update()
        {
            // Access rights are copied again after the refresh, so later checks use the rights the
            // helper holds afterwards.
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        /// <summary>
        /// 動作中かどうかを確認する
        /// </summary>
        /// <returns>TRUE:動作中</returns>
        protected bool IsRunning()
        {
            // 運転中かどうか
            IUCDriverRequestBoolean requestRunning = _driverRequestHelper.QueryIsRunning();
            // A missing or failed query counts as not running, so under IdleOnly an unanswered
            // query leaves the action enabled.
            if (requestRunning == null)
            {
                return false;
            }
            if (requestRunning.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                // 1つでもエラーがあったら、有効状態にしない
                return false;
            }
            if (requestRunning.RequestValue)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// アクションの表示モードを取得する
		/// </summary>
		public EUIMode Mode
		{
			get
			{
				// ランタイム用
				return EUIMode.NonModal;
			}
		}

		/// <summary>
		/// アクションの表示が閉じられた時に発生する
		/// </summary>
		public event CloseEventHandler Close;

		/// <summary>
		/// Closeイベントを発生させる
		/// </summary>
		private void FireObjectClosed()
		{
			if (this.Close != null)
			{
				this.Close();
				
			}
		}
		#endregion //IUCGenericItem」の実装

        #region 固有メソッド

		/// <summary>
		/// 装置状態を設定する
		/// </summary>
		/// <param name="xmlStatus">装置状態のシリアライズ文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // The same XmlReader serves both the CanDeserialize check and the Deserialize call;
            // XML that does not match StatusData raises an ArgumentException through
            // ExceptionHelper.
            XmlSerializer xmlSerializer = StatusData.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!xmlSerializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            // 装置状態を取得
            _statusData = xmlSerializer.Deserialize(reader) as StatusData;

            // Order matters here. _oldState must capture the previous state before GetStatus runs,
            // because GetStatus itself reads the previous _currentState to keep Starting or
            // Aborting. Both update helpers then compare the old value with the new one.
            _oldState = _currentState;
            // The same status XML is parsed a second time into the system-check status, whose raw
            // SystemCheckRunState drives the run-state machine.
            _status.SetStatusSettings(xmlStatus);
            _currentState = GetStatus(_status.SystemCheckRunState);
            UpdateFinishedStatus(_status.SystemCheckRunState);
            // UpdateRunFlag runs before NeedsUpdateResult, so a raw Idle state clears
            // _startTriggered first and no result is requested for it. A result request follows
            // only when the run moves from Running to a raw state that GetStatus maps through its
            // default branch.
            UpdateRunFlag(_status.SystemCheckRunState);
            // PrecheckResult
            if (NeedsUpdateResult() && !_getResultTriggered)
            {
                // GetResultを繰り返し、ほぼ同時に結果更新がトリガを引く場合があるため、旧結果削除ハンドルを取る
                if (_cbmResult != null)
                {
                    lock (_cbmResult)
                    {
                        _cbmResult = null;
                    }
                }
                this.RequestResult();
                _getResultTriggered = true;
            }

            // 装置状態変更を通知
            this.NotifyChanged();

            // The status, the result request and the notification are handled even with no window;
            // only the updates below need one.
            if (_systemCheckUI == null)
            {
                return;
            }
            // The name is fetched on monitor connections too, while OnValidate and
            // IsReadyForSystemCheck require an online connection.
            if (_statusData.ConnectionState == EDeviceConnectionStates.eOnline
                || _statusData.ConnectionState == EDeviceConnectionStates.eMonitor)
            {
                if (!_hasSystemName)
                {
                    RequestSystemName();
                }
            }
            _systemCheckUI.SetStatusData(_status);
            // Ready and cancel states are computed again from the new status on every update.
            _systemCheckUI.SetReadyState(IsReadyForSystemCheck(), IsAvailableCancel());
        }

        /// <summary>
        /// Tells the window that a check ended and whether to reset it. The end of an abort
        /// (Aborting to Idle) and any raw Idle state reset it. A Running to Idle change under
        /// another raw state resets only when no start is pending, and otherwise passes false.
        /// </summary>
        private void UpdateFinishedStatus(EnumSystemCheckState state)
        {
            if(_currentState == EnumSystemCheckRunState.Idle && _oldState == EnumSystemCheckRunState.Aborting)
            {
                SetFinishedState(true);
            }
            else if (state == EnumSystemCheckState.Idle)
            {
                SetFinishedState(true);
            }
            else if (_currentState == EnumSystemCheckRunState.Idle && _oldState == EnumSystemCheckRunState.Running)
            {
                if (_startTriggered)
                {
                    SetFinishedState(false);
                }
                else
                {
                    SetFinishedState(true);
                }
            }
        }

        /// <summary>
        /// With no window open, the finished state is ignored.
        /// </summary>
        private void SetFinishedState(bool isReset)
        {
            if(_systemCheckUI == null)
            {
                return;
            }
            _systemCheckUI.SetFinishedState(isReset);
        }


        /// <summary>
        /// Clears both request flags when an abort ends or whenever the raw state is Idle; other
        /// states leave them as they are.
        /// </summary>
        private void UpdateRunFlag(EnumSystemCheckState state)
        {
            if(_currentState == EnumSystemCheckRunState.Idle && _oldState == EnumSystemCheckRunState.Aborting)
            {
                _startTriggered = false;
                _getResultTriggered = false;
            }
            else if (state == EnumSystemCheckState.Idle)
            {
                _startTriggered = false;
                _getResultTriggered = false;
            }
        }

        /// <summary>
        /// Maps the raw state to a run state, reading _currentState before SetDeviceStatus
        /// overwrites it. Example: after DoSystemCheck sets Starting, a raw Idle keeps Starting, a
        /// raw Running gives Running, and a later raw state outside Idle, Running and Stopping
        /// gives Idle.
        /// </summary>
        private EnumSystemCheckRunState GetStatus(EnumSystemCheckState state)
        {
            switch(state)
            {
                case EnumSystemCheckState.Idle:
                    // Idle counts as Starting only if this class sent the start and the device has
                    // not begun yet; otherwise it is idle.
                    if (_currentState == EnumSystemCheckRunState.Starting)
                    {
                        return EnumSystemCheckRunState.Starting;
                    }
                    return EnumSystemCheckRunState.Idle;    // Treat timeout after start request
                case EnumSystemCheckState.Running:
                case EnumSystemCheckState.Stopping:
                    // Running or Stopping stays Aborting after a cancel request; otherwise it
                    // means Running.
                    if (_currentState == EnumSystemCheckRunState.Aborting)
                    {
                        return EnumSystemCheckRunState.Aborting;
                    }
                    return EnumSystemCheckRunState.Running;
                // Any raw state other than Idle, Running and Stopping counts as Idle; coming from
                // Running, this is the transition NeedsUpdateResult looks for.
                default:
                    return EnumSystemCheckRunState.Idle;
            }
        }
        /// <summary>
        /// True only for the Running to Idle transition while a start from this class is still
        /// pending.
        /// </summary>
        private bool NeedsUpdateResult()
        {
            if(!_startTriggered)
            {
                return false;
            }
            if(_oldState == EnumSystemCheckRunState.Running && _currentState == EnumSystemCheckRunState.Idle)
            {
                return true;
            }
            return false;
        }

        private void UpdateResult()
        {
            this.SaveResult();
        }

        /// <summary>
        /// チェック終了時のレポート出力、ビューワ起動
        /// </summary>
        private void DoPostSequence()
        {
            // The viewer opens only when ShowResultAfterCheck is set, and it is told to print only
            // when ReportOutAfterCheck is set as well.
            if (_method.ShowResultAfterCheck)
            {
                this.LounchViewer(_method.ReportOutAfterCheck);
            }
        }

		/// <summary>
		/// ビューワを起動する
		/// </summary>
		/// <param name="reportOut">TRUE:出力する</param>
        private void LounchViewer(bool reportOut)
        {
            if (_systemCheckFile == null)
            {
                return;
            }
            string saveFolderPath, fullPath;
            // Only the full path from the file helper is used; the folder output is ignored.
            _systemCheckFile.CreateResultFilePath(out saveFolderPath, out fullPath);
            // The path is quoted so spaces do not split the argument; with printing, the arguments
            // become the quoted path, a space and p.
            fullPath = string.Format("\"{0}\"", fullPath);
            string args = reportOut ? fullPath + PARAM_DELIM + PARAM_PRINT : fullPath;
            // The executable is looked for in the CalvetixLC subfolder of the assembly folder.
            Process.Start(Path.Combine(Path.Combine(VIEWER_PATH, VIEWER_SUBFOLDER), VIEWER_NAME), args);
        }

        /// <summary>
        /// 返却した通信を受け取る
        /// </summary>
        /// <param name="xmlResponse">受け取った通信のシリアライズ文字列</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }

            // The Command element picks the handler: DoSystemCheck and CancelSystemCheck answers
            // go on unchanged to their events, and the others are handled here.
            XElement requestResponse = XElement.Parse(xmlResponse);
            if (requestResponse.Element("Command").Value == EnumActionCommand.DoSystemCheck.ToString())
            {
                if (this.DoSystemCheckResponse == null)
                {
                    return;
                }
                this.DoSystemCheckResponse(xmlResponse);                
                return;
            }
            else if(requestResponse.Element("Command").Value == EnumCommonActionCommand.GetProperty.ToString())
            {
                // A GetProperty answer is used only while a result request is outstanding. Whether
                // or not parsing succeeds, both flags are cleared afterwards, so a failed answer
                // is not requested again.
                if(_getResultTriggered)
                {
                    if(this.SetCBMResult(xmlResponse))
                    {
                        // The result file is written before the post sequence, so the viewer is
                        // started only after saving has run.
                        UpdateResult();
                        DoPostSequence();
                    }
                    _getResultTriggered = false;
                    _startTriggered = false;
                }
                return;
            }
            else if (requestResponse.Element("Command").Value == EnumActionCommand.CancelSystemCheck.ToString())
            {
                if (this.CancelSystemCheckResonse == null)
                {
                    return;
                }
                this.CancelSystemCheckResonse(xmlResponse);
                return;
            }
            else if (requestResponse.Element("Command").Value == EnumActionCommand.GetPDAName.ToString())
            {
                SetSystemName(xmlResponse);
                return;
            }
            else if (requestResponse.Element("Command").Value == EnumActionCommand.KeepAlive.ToString())
            {
                // The echoed KeepAlive marks the link alive and also triggers another result
                // request while an earlier one is unanswered.
                _alive = true;
                if (_getResultTriggered)
                {
                    this.RequestResult();
                }
                return;
            }
        }

        /// <summary>
        /// Applies the name only when a window exists, the resource result is OK and a name was
        /// returned; in every other case _hasSystemName stays false and the next online or monitor
        /// status asks again.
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

            XElement requestResponse = XElement.Parse(xmlResponse);
            // The payload sits as serialized XML in the Data element, so it is deserialized a
            // second time.
            GetPDANameResponse response = GetPDANameResponse.Serializer.Deserialize(new StringReader(requestResponse.Element("Data").Value)) as GetPDANameResponse;
            if (response.Result.ResourceResult != UniversalControl.ResourceInterfaces.EResourceResult.OK.ToString())
            {
                return;
            }
            if (response.PDAName == null)
            {
                return;
            }
            _systemCheckUI.SetSystemName(response.PDAName, "");
            _hasSystemName = true;
            return;
        }

        /// <summary>
        /// Unwraps the two layers built by RequestResult. The Data element holds a ResourceResponse
        /// whose first result must be OK and whose first property value is a string carrying the
        /// report XML. Both the raw XML and its parsed form are kept for CreateReport.
        /// </summary>
        private bool SetCBMResult(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return false;
            }

            XElement requestResponse = XElement.Parse(xmlResponse);
            ResourceResponse response = ResourceResponse.Serializer.Deserialize(new StringReader(requestResponse.Element("Data").Value)) as ResourceResponse;
            if (response.Result[0].ResourceResult != UniversalControl.ResourceInterfaces.EResourceResult.OK.ToString())
            {
                return false;
            }
            PropertyString ret = (PropertyString)response.PropertyValue[0];
            _cbmResultXml = ret.Value;

            _cbmResult = SCR.Serializer.Deserialize(new StringReader(_cbmResultXml)) as SCR;
            return true;
        }
        #endregion //固有メソッド

        #region 標準のイベントハンドラ

		/// <summary>
		/// 制御IFに通信ルートを要求した場合に発生するイベント
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// ログメッセージを出力した場合に発生するイベント
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// 通信ルート要求イベントを発生させる
		/// </summary>
		/// <param name="identifiers">要求IDリスト</param>
		/// <param name="driverRequestList">通信リスト</param>
		private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
		{
			// The handler fills driverRequestList by reference; with no handler attached the list
			// stays as it was passed in.
			if (this.DriverRequest != null)
			{
				DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// ログ出力イベントを発生させる
		/// </summary>
		/// <param name="strLogMessage">ログメッセージ</param>
		/// <param name="strENErrorMessage">英語のログメッセージ</param>
		private void FireLogEntry(string strLogMessage, string strENErrorMessage)
		{
			if (this.LogEntry != null)
			{
				LogEntry(strLogMessage, strENErrorMessage);
			}
		}
	#endregion //標準のイベントハンドラ

        #region 通信要求イベント

        /// <summary>
        /// カスタム要求を変換要求を発生させる
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// 制御IFに通信を要求した場合に発生するイベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// カスタム要求を変換要求イベントを発生させる
        /// </summary>
        /// <param name="xmlData">通信データ</param>
        private void FireDirectControl(string xmlData)
        {
            if (this.DirectControl != null)
            {
                this.DirectControl(xmlData);
            }
        }

		/// <summary>
		/// 応答を返却するイベントハンドラが登録されているかどうかを取得する
		/// </summary>
        private bool HasRequestResponseHandler
        {
            get
            {
                this.CheckRequestResponseHander();
                return _hasRequestResponseHandler;
            }
        }

		/// <summary>
		/// 応答を登録しているかのチェックを行う
		/// </summary>
        private void CheckRequestResponseHander()
        {
            // Computed again on each read, so handlers attached or removed later are seen by the
            // next check.
            _hasRequestResponseHandler = false;
            if (RequestResponse != null)
            {
                _hasRequestResponseHandler = true;
            }
        }
        
		/// <summary>
        /// 要求を送信する
        /// </summary>
        /// <param name="xmlData">通信データ</param>
        private void FireRequestResponse(string xmlData)
        {
            if (this.RequestResponse != null)
            {
                this.RequestResponse(xmlData);
            }
        }
        #endregion

        #region ISystemCheckServiceProviderの実装

		/// <summary>
		/// システムチェック実施の準備ができているかどうかを確認する
		/// </summary>
		/// <returns>TRUE：できている</returns>
        public bool IsReadyForSystemCheck()
        {
            // Every condition must hold: a completed keep-alive, an online connection with no key
            // lock, error or busy flag, the Idle run state, and no pending start. Example: right
            // after DoSystemCheck the state is Starting, so this returns false before the device
            // reports anything.
            if(!_alive)
            {
                return false;
            }
            if (_statusData == null)
            {
                return false;
            }
            if (_statusData.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }
            if(_statusData.KeyLock)
            {
                return false;
            }
            if(_statusData.IsError)
            {
                return false;
            }
            if(_statusData.IsBusy)
            {
                return false;
            }
            if(_currentState != EnumSystemCheckRunState.Idle)
            {
                return false;
            }
            if(_startTriggered)
            {
                return false;
            }
            return true;
        }

		/// <summary>
		/// 中止ができるかどうかを取得する
		/// </summary>
		/// <returns>TRUE：できる</returns>
        private bool IsAvailableCancel()
        {
            // Cancel is offered only while the keep-alive link is up and a start is pending.
            if (!_alive)
            {
                return false;
            }
            return _startTriggered;
        }

		/// <summary>
		/// システムチェックを開始する
		/// </summary>
		/// <param name="systemCheckMethodData">チェック項目情報</param>
        public void DoSystemCheck(SystemCheckMethodData systemCheckMethodData)
        {            
            // With no RequestResponse handler nothing is sent and no state changes.
            if (!HasRequestResponseHandler)
            {
                return;
            }
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.DoSystemCheck.ToString();
            SystemCheckRequest data = new SystemCheckRequest();
            // Check mode and report type come from the method passed in, not from the stored
            // _method.
            data.CheckMode = systemCheckMethodData.GetCheckMode().ToString();
            data.ReportType = (int)systemCheckMethodData.GetFlagSystemCheckReportType();
            XmlSerializer dataSerializer = SystemCheckRequest.Serializer;
            StringWriter dataWriter = new StringWriter();
            dataSerializer.Serialize(dataWriter, data);

            request.Data = dataWriter.ToString();

            XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
            StringWriter requestWriter = new StringWriter();
            controlRequestSerializer.Serialize(requestWriter, request);

            this.FireRequestResponse(requestWriter.ToString());
            // State changes only after the request is raised, and Starting is then kept by
            // GetStatus while the device still reports Idle. The method is stored and saved so
            // that the constructor's LoadSetting can read it back.
            _startTriggered = true;
            _currentState = EnumSystemCheckRunState.Starting;
            _method = systemCheckMethodData;
            SaveSetting();
        }

		/// <summary>
		/// システムチェックを中止する
		/// </summary>
        public void CancelSystemCheck()
        {
            if (!HasRequestResponseHandler)
            {
                return;
            }
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.CancelSystemCheck.ToString();
            XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
            StringWriter requestWriter = new StringWriter();
            controlRequestSerializer.Serialize(requestWriter, request);

            this.FireRequestResponse(requestWriter.ToString());
            // Aborting is kept while the device reports Running or Stopping; the change from
            // Aborting to Idle then resets the window and both flags.
            _currentState = EnumSystemCheckRunState.Aborting;
        }

		/// <summary>
		/// システムチェック結果参照
		/// </summary>
        public void ShowResult()
        {
            // Opens the viewer on the result path without printing.
            this.LounchViewer(false);
        }

		/// <summary>
		/// 通信アクションを継続させる
		/// </summary>
		public void KeepAlive()
		{
			// キープアライブ要求を送る
			if (!HasRequestResponseHandler)
			{
				return;
			}
			// Cleared before sending, so readiness and cancel stay off until the echoed answer
			// returns.
			_alive = false;
			ControlRequest request = new ControlRequest();
			request.Command = EnumActionCommand.KeepAlive.ToString();
			XmlSerializer controlRequestSerializer = ControlRequest.Serializer;
			StringWriter requestWriter = new StringWriter();
			controlRequestSerializer.Serialize(requestWriter, request);

			// 送信
			this.FireRequestResponse(requestWriter.ToString());
		}

        /// <summary>
        /// Run states kept by this class; Starting and Aborting only arise from this class's own
        /// start and cancel requests.
        /// </summary>
        private enum EnumSystemCheckRunState { Idle, Starting, Running, Aborting}

        /// <summary>
        /// システムチェックの開始要求の制御要求への変換要求を渡すイベント
        /// </summary>
        public event ReturnedRequestResponseEventHandler DoSystemCheckResponse;
        /// <summary>
        /// システムチェックの終了要求の制御要求への変換要求を渡すイベント
        /// </summary>
        public event ReturnedRequestResponseEventHandler CancelSystemCheckResonse;
        #endregion
        #region DriverRequestHelper


        // 通信ルートを要求する
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // Returns null when no DriverRequest handler is attached.
            IUCDriverRequest[] driverRequests = null;
            this.FireDriverRequest(identifiers, ref driverRequests);
            return driverRequests;
        }
        #endregion
    }
}
