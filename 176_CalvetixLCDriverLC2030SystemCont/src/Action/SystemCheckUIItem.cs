/*
 * Runs a device system check from a UI tab and saves its report. DoSystemCheck sends the start
 * request, and SetDeviceStatus tracks the device state on each status update through a local run
 * state. When a check started here moves from Running to Idle, the item asks the device for the
 * result. ReturnedRequestResponse routes every reply by its Command element, stores the fetched
 * report, saves it through SystemCheckFile and may open the viewer. All requests leave through the
 * RequestResponse event, and a keep-alive round trip decides whether starting or cancelling is
 * offered.
 */
#region Using Directives
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
#endregion

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// Uiタブのクラスです。
    /// </summary>
    public class SystemCheckUIItem : UCGenericItem, ISystemCheckServiceProvider
    {
        #region Constant

        /// <summary>
        /// GenericItemに与えられたID　(値は変えないこと)
        /// </summary>
        private static readonly string ACTION_ID = "SystemCheckUI";

        /// <summary>
        /// 制御モジュールのText表記（アクションリストに表示されるテキスト
        /// 日本語）
        /// </summary>
        private static readonly string NAME = Properties.Resources.Action_Name_SystemCheckUI;

        /// <summary>
        /// 制御モジュールのText表記（アクションリストに表示されるテキスト
        /// 英語）
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_SystemCheckUI", CultureInfo.InvariantCulture);

        /// <summary>
        /// 制御モジュールに対するDescription
        /// </summary>
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_SystemCheckUI;

        /// <summary>
        /// ActionManagerでLockが可能であるか
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// LounchViewer joins the assembly folder, VIEWER_SUBFOLDER and VIEWER_NAME into the
        /// executable path. The quoted result file path is the argument, followed by PARAM_DELIM
        /// and PARAM_PRINT when a report is asked for.
        /// </summary>
        private static readonly string VIEWER_SUBFOLDER = "CalvetixLC";
        private static readonly string VIEWER_NAME = "SCRViewer.exe";
        private static readonly string PARAM_DELIM = " ";
        private static readonly string PARAM_PRINT = "p";

        #endregion Constant

        #region Private Memeber

        private readonly string VIEWER_PATH;
        private readonly SystemCheckFile _systemCheckFile;
        /// <summary>
        /// _cbmResult is the deserialized device report and _cbmResultXml is the same report as raw
        /// text. Both are set by SetCBMResult and both are read by CreateReport.
        /// </summary>
        private SystemCheckReportData _cbmResult;
        private string _cbmResultXml;
        private StatusData _statusData;
        /// <summary>
        /// Makes OnValidate refresh driver information and access rights only on its first call.
        /// </summary>
        private bool _updated;
        private ConfigData _configData;
        private SystemCheckUI _systemCheckUI;
        private SystemCheckMethodData _method;
        private SystemCheckStatusData _status;
        private DriverRequestHelper _driverRequestHelper;
        private DeviceAccessRights _deviceAccessRights;
        /// <summary>
        /// Cache that is rewritten on every read of HasRequestResponseHandler.
        /// </summary>
        private bool _hasRequestResponseHandler;
        /// <summary>
        /// Stays false until a GetCBMName reply succeeds; while it is false, each online status
        /// update sends the name request again.
        /// </summary>
        private bool _hasSystemName;
        /// <summary>
        /// Set by DoSystemCheck. Cleared when the device reports Idle, when an abort ends, or when
        /// a result reply is handled. It gates result fetching, readiness and cancel.
        /// </summary>
        private bool _startTriggered;
        /// <summary>
        /// Marks an outstanding result request, so the request is sent once per check and is resent
        /// on each keep-alive reply until answered.
        /// </summary>
        private bool _getResultTriggered;
        /// <summary>
        /// Cleared when a keep-alive is sent and set again by its reply, so readiness and cancel
        /// stay off until the device answers.
        /// </summary>
        private bool _alive;
        private EnumSystemCheckRunState _currentState;
        /// <summary>
        /// Run state from the previous status update, used to detect transitions such as Running to
        /// Idle or Aborting to Idle.
        /// </summary>
        private EnumSystemCheckRunState _oldState;
        private string _systemType;

        #endregion

        #region Constructor

        private SystemCheckUIItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
        }

        /// <summary>
        /// シミュレータでの初期化
        /// </summary>
        public SystemCheckUIItem(ConfigData configData)
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE)
        {
            this._configData = configData;
            // The settings file is keyed by the connection address. It must exist before
            // LoadSetting runs, because LoadSetting returns null without it.
            _systemCheckFile = new SystemCheckFile(_configData.ConnectionInfo.Address);
            _hasSystemName = false;
            _alive = false;
            _method = LoadSetting();
            _status = new SystemCheckStatusData();
            _startTriggered = false;
            _getResultTriggered = false;
            _currentState = EnumSystemCheckRunState.Idle;
            _oldState = _currentState;
            // CodeBase is a file URI, so it goes through Uri.LocalPath to get a plain folder path;
            // the viewer is then expected in the CalvetixLC subfolder of the folder this assembly
            // was loaded from.
            VIEWER_PATH = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            // The helper calls back into DoDriverRequest, which forwards to the DriverRequest
            // event. OnValidate reads the access rights again once through Update.
            _driverRequestHelper = new DriverRequestHelper(DoDriverRequest);
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
            _updated = false;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Returns null when there is no settings file; otherwise returns whatever the file loads.
        /// </summary>
        private SystemCheckMethodData LoadSetting()
        {
            if (_systemCheckFile == null)
            {
                return null;
            }
            return _systemCheckFile.LoadSetting();
        }

        private void SaveSetting()
        {
            if (_systemCheckFile == null)
            {
                return;
            }
            _systemCheckFile.SaveSetting(_method);
        }

        /// <summary>
        /// Builds the report from the last fetched result and hands it to the settings file,
        /// logging an error and stopping if no report is produced.
        /// </summary>
        private void SaveResult()
        {
            ApplicationSystemCheckReport result = CreateReport();
            if (result == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, "Failed to create system check report.");
                return;
            }
            if (_systemCheckFile == null)
            {
                return;
            }
            _systemCheckFile.SaveResult(result);
        }

        /// <summary>
        /// Reads _cbmResult's summary, so it relies on SetCBMResult having succeeded first. The raw
        /// XML is stored alongside, so the saved report keeps the device's own output.
        /// </summary>
        private ApplicationSystemCheckReport CreateReport()
        {
            ApplicationSystemCheckReport report = new ApplicationSystemCheckReport();
            report.SystemInfo = CreateSystemInfo(_cbmResult.CheckSummary.SystemName, _cbmResult.CheckSummary.SoftwareName, _cbmResult.CheckSummary.SoftwareVersion);
            report.CBMResult = new CBMResult();
            report.CBMResult.XML = _cbmResultXml;
            report.CheckSummary = new ApplicationSystemCheckSummary();
            report.CheckSummary.DateChecked = _cbmResult.CheckSummary.DateChecked;
            report.CheckSummary.Result = _cbmResult.CheckSummary.Result;
            return report;
        }

        /// <summary>
        /// The reply arrives in ReturnedRequestResponse as a GetCBMName command and is handled by
        /// SetSystemName.
        /// </summary>
        private void RequestSystemName()
        {
            //CBM名称要求
            ControlRequest request1 = new ControlRequest();
            request1.Command = EnumActionCommand.GetCBMName.ToString();
            XmlSerializer serializer1 = ControlRequest.Serializer;
            StringWriter writer1 = new StringWriter();
            serializer1.Serialize(writer1, request1);
            DoRequestResponse(writer1.ToString());
        }

        /// <summary>
        /// Wraps a ResourceRequest for the single string property Result of resource SystemCheck
        /// inside a GetProperty ControlRequest. The inner request is serialized first and placed in
        /// Data, then the outer one is serialized and sent. The reply is parsed by SetCBMResult.
        /// </summary>
        private void RequestResult()
        {
            //リザルト要求
            ResourceRequest res = new ResourceRequest();
            res.ResourceID = "SystemCheck";
            res.PropertyValue = new PropertyBase[1];
            res.PropertyTypes = new EnumPropertyType[1];
            PropertyString value = new PropertyString();
            value.ID = "Result";
            res.PropertyValue[0] = value;
            res.PropertyTypes[0] = EnumPropertyType.PropertyString;
            XmlSerializer resSerializer = ResourceRequest.Serializer;
            StringWriter resWriter = new StringWriter();
            resSerializer.Serialize(resWriter, res);
            ControlRequest request2 = new ControlRequest();
            request2.Command = EnumCommonActionCommand.GetProperty.ToString();
            request2.Data = resWriter.ToString();
            XmlSerializer serializer2 = ControlRequest.Serializer;
            StringWriter writer2 = new StringWriter();
            serializer2.Serialize(writer2, request2);
            DoRequestResponse(writer2.ToString());
        }

        /// <summary>
        /// Application and driver fields both start from this assembly's product name and version.
        /// The driver pair is then overwritten by the report's software name and version when these
        /// are non-empty. For example, with softwareName empty and softwareVersion set, DriverName
        /// stays the product name while DriverVersion takes the reported version.
        /// </summary>
        private SystemInfo CreateSystemInfo(string cbmName, string softwareName, string softwareVersion)
        {
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(
                                                Assembly.GetExecutingAssembly().Location);
            SystemInfo systemInfo = new SystemInfo();
            systemInfo.ApplicationName = version.ProductName;
            systemInfo.ApplicationVersion = version.ProductVersion;
            systemInfo.DriverName = version.ProductName;
            systemInfo.DriverVersion = version.ProductVersion;
            systemInfo.ComputerName = Environment.MachineName;
            systemInfo.InstrumentName = cbmName;
            systemInfo.Performer = _method.Performer;

            if (!string.IsNullOrEmpty(softwareName))
            {
                systemInfo.DriverName = softwareName;
            }
            if (!string.IsNullOrEmpty(softwareVersion))
            {
                systemInfo.DriverVersion = softwareVersion;
            }
            return systemInfo;
        }

        private void RenameResult(string fullPath)
        {
            if (_systemCheckFile == null)
            {
                return;
            }
            _systemCheckFile.RenameResult(fullPath);
        }

        #endregion Methods

        #region IAction メンバ

        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Declared with new, so it hides the base Caption only when accessed through this type.
        /// </summary>
        public new string Caption
        {
            get
            {
                return Properties.Resources.Caption_SystemCheckUI;
            }
        }

        /// <summary>
        /// Each call replaces any earlier control, disposing it first. The new control starts with
        /// ready and cancel both off until the next status update computes them. The system name is
        /// requested again because _hasSystemName is reset.
        /// </summary>
        public IUCIFBase CreateControl()
        {
            if (_systemCheckUI != null)
            {
                _systemCheckUI.Dispose();
            }
            _systemCheckUI = new SystemCheckUI(new SystemCheckUIData());
            _systemCheckUI.SetSystemType(_systemType);
            _systemCheckUI.SetSystemCheckServiceProvider(this);
            String configStr = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);
            _systemCheckUI.SetConfigData(configStr);
            _systemCheckUI.SetReadyState(false, false);
            _systemCheckUI.SetMethodData(_method);
            _systemCheckUI.Close += OnClose;
            _hasSystemName = false;
            RequestSystemName();
            return _systemCheckUI;
        }

        /// <summary>
        /// Forwards the control's Close to this item's Close event when a handler is attached.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// Driver information is refreshed only on the first validation. The item is valid only
        /// when all of these hold: a request handler is attached; manual control is allowed (with
        /// IdleOnly, only while the device is not running); the helper is in online mode; a status
        /// has arrived showing the device online; and the system is not powered down.
        /// </summary>
        protected override bool OnValidate()
        {
            if (!_updated)
            {
                Update();
                _updated = true;
            }
            if (!HasRequestResponseHandler)
            {
                return false;
            }
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never)
            {
                return false;
            }
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly &&
                this.IsRunning() == true)
            {
                return false;
            }
            if (!_driverRequestHelper.IsOnlineMode)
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
            if (StatusUIData.IsSystemPowerDown(_statusData.Status6))
            {
                return false;
            }
            return true;
        }

        private void Update()
        {
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        protected bool IsRunning()
        {
            // Returns false when the query returns nothing or fails, so an unanswered query counts
            // as not running.
            IUCDriverRequestBoolean driverRequest = _driverRequestHelper.QueryIsRunning();
            if (driverRequest == null)
            {
                return false;
            }
            if (driverRequest.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }
            return driverRequest.RequestValue;
        }

        public EUIMode Mode
        {
            get { return EUIMode.NonModal; }
        }

        public event CloseEventHandler Close;
        #endregion

        #region IUCGenericItemStatus メンバ
        /// <summary>
        /// ReceivedStatusDataの取得通知
        /// ステータス情報の処理
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Throws on XML that StatusData cannot read, before any state changes. Below, the run
            // state is first shifted into _oldState and recomputed, then the finish and run flags
            // are updated, and only then is a result request considered.
            XmlSerializer serializer1 = StatusData.Serializer;
            XmlReader reader1 = XmlReader.Create(new StringReader(xmlStatus));
            if (!serializer1.CanDeserialize(reader1))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }
            _statusData = serializer1.Deserialize(reader1) as StatusData;
            _oldState = _currentState;
            // The same XML is read a second time into the system-check status, and the device's
            // check state is taken from it.
            _status.SetStatusSettings(xmlStatus);
            _currentState = GetStatus(_status.SystemCheckRunState);
            UpdateFinishedStatus(_status.SystemCheckRunState);
            // UpdateRunFlag runs before NeedsUpdateResult, so an update that clears
            // _startTriggered cannot request a result in the same call.
            UpdateRunFlag(_status.SystemCheckRunState);

            //データ更新要求
            if (NeedsUpdateResult() && !_getResultTriggered)
            {
                // Any previous result is discarded before a new one is requested.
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
            base.NotifyChanged();
            if (_systemCheckUI == null)
            {
                return;
            }
            // While online and with no name received yet, the name request is repeated on every
            // status update.
            if (_statusData.ConnectionState == EDeviceConnectionStates.eOnline ||
                _statusData.ConnectionState == EDeviceConnectionStates.eOnline)
            {
                if (!_hasSystemName)
                {
                    RequestSystemName();
                }
            }
            _systemCheckUI.SetStatusData(_status);
            _systemCheckUI.SetReadyState(IsReadyForSystemCheck(), IsAvailableCancel());
        }

        /// <summary>
        /// Tells the UI to finish with reset in three cases: an abort has ended, the device reports
        /// Idle, or a run ended with no start pending. A run that ended while a start from here is
        /// pending finishes with isReset false. Any other update leaves the UI as it is.
        /// </summary>
        private void UpdateFinishedStatus(EnumSystemCheckState state)
        {
            if (_currentState == EnumSystemCheckRunState.Idle &&
                _oldState == EnumSystemCheckRunState.Aborting)
            {
                SetFinishedState(true);
            }
            else if (state == EnumSystemCheckState.Idle)
            {
                SetFinishedState(true);
            }
            else if (_currentState == EnumSystemCheckRunState.Idle &&
                     _oldState == EnumSystemCheckRunState.Running)
            {
                if (_startTriggered == false)
                {
                    SetFinishedState(true);
                }
                else
                {
                    SetFinishedState(false);
                }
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
        /// Clears both the start and result flags when an abort ends or the device reports Idle.
        /// The first branch returns early only to skip the identical second step.
        /// </summary>
        private void UpdateRunFlag(EnumSystemCheckState state)
        {
            if (_currentState == EnumSystemCheckRunState.Idle &&
                _oldState == EnumSystemCheckRunState.Aborting)
            {
                _startTriggered = false;
                _getResultTriggered = false;
                return;
            }
            if (state == EnumSystemCheckState.Idle)
            {
                _startTriggered = false;
                _getResultTriggered = false;
            }
        }

        /// <summary>
        /// Maps the device state to the local run state while keeping local state during
        /// transitions. An Error while Starting stays Starting; Running or Stopping while Aborting
        /// stays Aborting. Example: after CancelSystemCheck sets Aborting, a Running update keeps
        /// Aborting, then an Idle update gives Idle, which UpdateFinishedStatus treats as an ended
        /// abort.
        /// </summary>
        private EnumSystemCheckRunState GetStatus(EnumSystemCheckState state)
        {
            switch (state)
            {
                case EnumSystemCheckState.Idle:
                    return EnumSystemCheckRunState.Idle;
                case EnumSystemCheckState.Error:
                    if (_currentState == EnumSystemCheckRunState.Starting)
                    {
                        return EnumSystemCheckRunState.Starting;
                    }
                    return EnumSystemCheckRunState.Idle;
                case EnumSystemCheckState.Stopping:
                case EnumSystemCheckState.Running:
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
        /// True only for a check started here whose run state just moved from Running to Idle. A
        /// move from Starting or Aborting to Idle fetches nothing.
        /// </summary>
        private bool NeedsUpdateResult()
        {
            if (!_startTriggered)
            {
                return false;
            }
            if (_oldState == EnumSystemCheckRunState.Running &&
                _currentState == EnumSystemCheckRunState.Idle)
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
        /// Opens the viewer only when the method asks to show results, passing ReportOutAfterCheck
        /// through as reportOut.
        /// </summary>
        private void DoPostSequence()
        {
            if (_method.ShowResultAfterCheck)
            {
                LounchViewer(_method.ReportOutAfterCheck);
            }
        }

        /// <summary>
        /// The path from CreateResultFilePath is quoted so that spaces stay within one argument.
        /// With reportOut the argument becomes, for example, "…\result.xml" p; without it, only the
        /// quoted path is passed.
        /// </summary>
        private void LounchViewer(bool reportOut)
        {
            if (this._systemCheckFile == null)
            {
                return;
            }
            String directory, pathName;
            this._systemCheckFile.CreateResultFilePath(out directory, out pathName);
            pathName = "\"" + pathName + "\"";
            string argument = reportOut ? pathName + PARAM_DELIM + PARAM_PRINT : pathName;
            Process.Start(Path.Combine(Path.Combine(VIEWER_PATH, VIEWER_SUBFOLDER), VIEWER_NAME), argument);

        }

        #endregion IUCGenericItemStatus

        #region IRequestResponseAction メンバ

        /// <summary>
        /// Routes each reply by the text of its Command element and ignores empty replies.
        /// DoSystemCheck and CancelSystemCheck replies are passed unchanged to their events when a
        /// handler is attached.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return;
            }
            XElement resElem = XElement.Parse(xmlResponse);
            if (resElem.Element("Command").Value == 
                EnumActionCommand.DoSystemCheck.ToString())
            {
                if (DoSystemCheckResponse == null)
                {
                    return;
                }
                DoSystemCheckResponse(xmlResponse);
            }
            else if (resElem.Element("Command").Value ==
                     EnumCommonActionCommand.GetProperty.ToString())
            {
                // Result replies are used only while a fetch is outstanding. Both flags are
                // cleared whether or not parsing succeeded, so a failed result is not requested
                // again.
                if (_getResultTriggered)
                {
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
            else if (resElem.Element("Command").Value ==
                     EnumActionCommand.CancelSystemCheck.ToString())
            {
                if (CancelSystemCheckResonse == null)
                {
                    return;
                }
                CancelSystemCheckResonse(xmlResponse);
            }
            else if (resElem.Element("Command").Value ==
                     EnumActionCommand.GetCBMName.ToString())
            {
                SetSystemName(xmlResponse);
            }
            else if (resElem.Element("Command").Value ==
                     EnumActionCommand.KeepAlive.ToString())
            {
                // A keep-alive reply marks the link live and resends a result request that is
                // still pending.
                _alive = true;
                if (_getResultTriggered)
                {
                    RequestResult();
                }
            }
        }

        /// <summary>
        /// Does nothing until a control exists. Any failure while reading the reply is swallowed
        /// and _hasSystemName stays false, so the next online status update asks again.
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
            XElement resElem = XElement.Parse(xmlResponse);
            try
            {
                // The Data element holds a serialized GetCBMNameResponse, and only an OK result
                // passes the CBM and PDA names to the control.
                GetCBMNameResponse getCBMNameResponse = GetCBMNameResponse.Serializer.Deserialize(
                                                         new StringReader(resElem.Element("Data").Value)) as GetCBMNameResponse;
                if (getCBMNameResponse.Result.ResourceResult != EResourceResult.OK.ToString())
                {
                    return;
                }
                _systemCheckUI.SetSystemName(getCBMNameResponse.CBMName, getCBMNameResponse.PDAName);
                _hasSystemName = true;
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// The Data element holds a ResourceResponse whose first result must be OK. Its first
        /// property is cast to PropertyString, whose Value is the report XML. That XML is kept as
        /// text and also deserialized into _cbmResult for CreateReport.
        /// </summary>
        private bool SetCBMResult(string xmlResponse)
        {
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return false;
            }
            XElement resElem = XElement.Parse(xmlResponse);
            ResourceResponse result = ResourceResponse.Serializer.Deserialize(
                                                     new StringReader(resElem.Element("Data").Value)) as ResourceResponse;
            if (result.Result[0].ResourceResult != EResourceResult.OK.ToString())
            {
                return false;
            }
            PropertyString property = (PropertyString)result.PropertyValue[0];
            _cbmResultXml = property.Value;
            _cbmResult = SystemCheckReportData.Serializer.Deserialize(
                                   new StringReader(_cbmResultXml)) as SystemCheckReportData;
            return true;
        }

        #endregion

        #region ISystemCheckServiceProvider Member

        public void SetSystemType(String systemType)
        {
            _systemType = systemType;
        }

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// Recomputed from the RequestResponse event on every read, so attaching or detaching a
        /// handler takes effect at once.
        /// </summary>
        private bool HasRequestResponseHandler
        {
            get
            {
                CheckRequestResponseHander();
                return _hasRequestResponseHandler;
            }
        }

        private void CheckRequestResponseHander()
        {
            _hasRequestResponseHandler = false;
            if (RequestResponse != null)
            {
                _hasRequestResponseHandler = true;
            }
        }

        /// <summary>
        /// Ready requires all of these: a keep-alive reply since the last KeepAlive call; an online
        /// status with no key lock, error, busy, error bits or not-ready bits; no power down; an
        /// Idle local run state; and no check started from here.
        /// </summary>
        public bool IsReadyForSystemCheck()
        {
            if (!_alive)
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
            if (_statusData.ErrorStatus != 0)
            {
                return false;
            }
            if (_statusData.NotReadyStatus != 0)
            {
                return false;
            }
            if (StatusUIData.IsSystemPowerDown(_statusData.Status6))
            {
                return false;
            }
            if (_currentState != EnumSystemCheckRunState.Idle)
            {
                return false;
            }
            if (_startTriggered)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cancel is offered only while the link is live and a check started here has not yet been
        /// cleared.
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
        /// Nothing is sent without a RequestResponse handler. Check mode and report type from the
        /// method data go into a SystemCheckRequest, which is serialized into the ControlRequest's
        /// Data. After sending, the start flag and the Starting state are set and the method is
        /// saved, so later reports use its Performer and viewer options.
        /// </summary>
        public void DoSystemCheck(SystemCheckMethodData systemCheckMethodData)
        {
            if (HasRequestResponseHandler == false)
            {
                return;
            }
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.DoSystemCheck.ToString();
            SystemCheckRequest systemCheckRequest = new SystemCheckRequest();
            systemCheckRequest.CheckMode = systemCheckMethodData.GetCheckMode().ToString();
            systemCheckRequest.ReportType = (int)systemCheckMethodData.GetFlagSystemCheckReportType();
            XmlSerializer systemCheckSerializer = SystemCheckRequest.Serializer;
            StringWriter systemCheckWriter = new StringWriter();
            systemCheckSerializer.Serialize(systemCheckWriter, systemCheckRequest);
            request.Data = systemCheckWriter.ToString();
            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            DoRequestResponse(writer.ToString());
            _startTriggered = true;
            _currentState = EnumSystemCheckRunState.Starting;
            _method = systemCheckMethodData;
            SaveSetting();
        }

        /// <summary>
        /// The Aborting state set after sending makes GetStatus keep reporting Aborting while the
        /// device still runs. Once the device returns to Idle, the UI finishes with reset.
        /// </summary>
        public void CancelSystemCheck()
        {
            if (HasRequestResponseHandler == false)
            {
                return;
            }
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.CancelSystemCheck.ToString();
            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            DoRequestResponse(writer.ToString());
            _currentState = EnumSystemCheckRunState.Aborting;
        }

        public void ShowResult()
        {
            LounchViewer(false);
        }

        /// <summary>
        /// _alive is cleared before sending, so readiness and cancel stay off until the KeepAlive
        /// reply reaches ReturnedRequestResponse.
        /// </summary>
        public void KeepAlive()
        {
            if (!HasRequestResponseHandler)
            {
                return;
            }
            _alive = false;
            ControlRequest request = new ControlRequest();
            request.Command = EnumActionCommand.KeepAlive.ToString();
            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            DoRequestResponse(writer.ToString());
        }

        public event ReturnedRequestResponseEventHandler DoSystemCheckResponse;

        public event ReturnedRequestResponseEventHandler CancelSystemCheckResonse;

        #endregion

        #region private

        /// <summary>
        /// Callback given to DriverRequestHelper; returns null when no DriverRequest handler fills
        /// the list.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            IUCDriverRequest[] driverRequestList = null;
            FireDriverRequest(identifiers, ref driverRequestList);
            return driverRequestList;
        }

        private void DoRequestResponse(string requestXml)
        {
            FireRequestResponse(requestXml);
        }

        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

        private void FireRequestResponse(string requestXml)
        {
            if (RequestResponse != null)
            {
                RequestResponse(requestXml);
            }
        }

        #endregion private

        #region Enum or Attribute

        /// <summary>
        /// Local run state, which can differ from the device's own check state during start and
        /// abort, as GetStatus shows.
        /// </summary>
        private enum EnumSystemCheckRunState
        {
            Idle,
            Starting,
            Running,
            Aborting
        }


        #endregion
    }
}
