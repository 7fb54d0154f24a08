/*
 * View model of the system check screen. Start runs the first device; every status update merges
 * all devices' statuses for display and, for the device being checked, moves on to the next device
 * or, after the last one, requests the results. SetResponse collects one report per device and,
 * once all are there, merges them, writes the result and latest result files, rereads the latest
 * result and may open the viewer. CurrentState with _current, _isCurrentRunning and
 * _isResultRequested decide which incoming messages matter. The controller must be set before
 * Start, and UpdateByFile loads the screen's first contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GCUIControl {
    /// <summary>
    /// システムチェック画面のViewModel
    /// Runs the system check of the given devices one after the other through the plug-in
    /// controller, shows their merged progress, and when every device has sent its report, merges
    /// the reports, saves them as the latest result and shows them in the viewer.
    /// </summary>
    public class SystemCheckUIPlugInViewModel : INotifyPropertyChanged {
        /// <summary>
        /// 実行状態
        /// </summary>
        public enum SystemCheckState {
            Ready,
            Running,
            Stopping
        }

        /// <summary>
        /// Keys of the extra summary entries added to the merged report when the system or node
        /// name is enabled.
        /// </summary>
        private readonly string SUMMARY_SYSTEM_NAME_ID = "SystemName";
        private readonly string SUMMARY_NODE_NAME_ID = "NodeName";

        private List<EDllID> _devices = new List<EDllID>();
        private SystemCheckPathCreator _pathCreator;
        private ExtSysCheckReportInfo _reportInfo;
        private string _driverName;
        private string _version;
        private string _pressureUnit;
        private ILogger _logger;
        private ISystemCheckPlugInController _controller;

        /// <summary>
        /// Latest status per device; cleared at Start so a previous run is not merged in.
        /// </summary>
        private Dictionary<EDllID, ExtSysCheckStatus> _statuses = new Dictionary<EDllID, ExtSysCheckStatus>();
        /// <summary>
        /// Report per device for the run in progress; cleared at Start.
        /// </summary>
        private Dictionary<EDllID, ExtSysCheckReport> _reports = new Dictionary<EDllID, ExtSysCheckReport>();
        /// <summary>
        /// The merged status shown on screen; it starts as a status with nothing run.
        /// </summary>
        private ExtSysCheckStatus _status = new ExtSysCheckStatus();
        /// <summary>
        /// Index into _devices of the device being checked now.
        /// </summary>
        private int _current;
        /// <summary>
        /// Set once the current device reports running; only then can a finished status end that
        /// device.
        /// </summary>
        private bool _isCurrentRunning;
        /// <summary>
        /// True between RequestResult and the arrival of every device's report.
        /// </summary>
        private bool _isResultRequested;
        /// <summary>
        /// Start time of the run, written into the merged report.
        /// </summary>
        private DateTime _startDate;

        private string _lastStartDate = string.Empty;
        private string _lastResult = string.Empty;
        private string _operatorName = string.Empty;
        private bool _showResult;
        private bool _printResult;
        private SystemCheckState _state = SystemCheckState.Ready;
        private bool _readOnly;
        private bool _forceReadOnly;
        private string _runButtonMessage = string.Empty;
        private bool _enableExtOperatorName;
        private string _extOperatorName = string.Empty;
        private bool _enableSystemName;
        private string _systemName = string.Empty;
        private bool _enableNodeName;
        private string _nodeName = string.Empty;
        private bool _enableLog;

        /// <param name="devices">チェックする機器 (この順に実行する)</param>
        /// <param name="pathCreator">結果・設定ファイルのパス</param>
        /// <param name="reportInfo">レポートの表示情報</param>
        /// <param name="driverName">ドライバ名</param>
        /// <param name="version">ドライババージョン</param>
        /// <param name="pressureUnit">圧力単位</param>
        /// <param name="logger">ロガー</param>
        public SystemCheckUIPlugInViewModel(List<EDllID> devices, SystemCheckPathCreator pathCreator, ExtSysCheckReportInfo reportInfo,
            string driverName, string version, string pressureUnit, ILogger logger) {
            // Copied, so the run order cannot be changed through the caller's list.
            _devices.AddRange(devices);
            _pathCreator = pathCreator;
            _reportInfo = reportInfo;
            _driverName = driverName;
            _version = version;
            _pressureUnit = pressureUnit;
            _logger = logger;
        }

        #region バインド用プロパティ

        public string LastStartDate { get { return _lastStartDate; } }

        /// <summary>
        /// Name of the latest overall result (EExtSysCheckOverallResult), empty before any result.
        /// </summary>
        public string LastResult { get { return _lastResult; } }

        public string DisplayExpectedTime { get { return _status.DisplayExpectedTime; } }

        public string DisplayRemainInMin { get { return _status.DisplayRemainInMin; } }

        /// <summary>
        /// Clamped to 0..100: a rate of 120 shows 100, and -5 shows 0.
        /// </summary>
        public int ProgressRate { get { return Math.Max(0, Math.Min(100, _status.ProgressRate)); } }

        public List<KeyValuePair<string, string>> ItemStatusTable { get { return _status.ItemStatusCollection; } }

        /// <summary>
        /// Empty until SetPlugInController, which announces the change.
        /// </summary>
        public string DevicesName { get { return _controller == null ? string.Empty : _controller.GetSystemName(); } }

        /// <summary>
        /// 実施者: the external operator name while that is enabled, else the one entered.
        /// </summary>
        public string OperatorName {
            get { return _enableExtOperatorName ? _extOperatorName : _operatorName; }
            set {
                // While the external name is in use, edits are ignored and nothing is announced.
                if (_enableExtOperatorName) return;
                _operatorName = value ?? string.Empty;
                NotifyPropertyChanged("OperatorName");
            }
        }

        public bool ShowResult {
            get { return _showResult; }
            set { _showResult = value; NotifyPropertyChanged("ShowResult"); }
        }

        public bool PrintResult {
            get { return _printResult; }
            set { _printResult = value; NotifyPropertyChanged("PrintResult"); }
        }

        public SystemCheckState CurrentState {
            get { return _state; }
            private set { _state = value; NotifyPropertyChanged("CurrentState"); }
        }

        /// <summary>
        /// Read-only when the check cannot be performed now, or when SetForceReadOnly says so.
        /// </summary>
        public bool ReadOnly {
            // The setter changes only _readOnly, so SetForceReadOnly(true) keeps the view
            // read-only whatever is set here.
            get { return _readOnly || _forceReadOnly; }
            set { _readOnly = value; NotifyPropertyChanged("ReadOnly"); }
        }

        public string RunButtonMessage {
            get { return _runButtonMessage; }
            set { _runButtonMessage = value ?? string.Empty; NotifyPropertyChanged("RunButtonMessage"); }
        }

        #endregion

        #region 外部から与えられる情報

        public bool EnableExtOperatorName {
            get { return _enableExtOperatorName; }
            // Switching the source changes the name shown, so OperatorName is announced.
            set { _enableExtOperatorName = value; NotifyPropertyChanged("OperatorName"); }
        }

        public string ExtOperatorName {
            get { return _extOperatorName; }
            set { _extOperatorName = value ?? string.Empty; NotifyPropertyChanged("OperatorName"); }
        }

        /// <summary>
        /// The system and node names are used only when the report is merged, so no change is
        /// announced for them.
        /// </summary>
        public bool EnableSystemName { get { return _enableSystemName; } set { _enableSystemName = value; } }

        public string SystemName { get { return _systemName; } set { _systemName = value ?? string.Empty; } }

        public bool EnableNodeName { get { return _enableNodeName; } set { _enableNodeName = value; } }

        public string NodeName { get { return _nodeName; } set { _nodeName = value ?? string.Empty; } }

        /// <summary>
        /// Start, stop and the result of each check go to the logger.
        /// </summary>
        public bool EnableLog { get { return _enableLog; } set { _enableLog = value; } }

        #endregion

        public void SetPlugInController(ISystemCheckPlugInController controller) {
            _controller = controller;
            NotifyPropertyChanged("DevicesName");
        }

        public void SetForceReadOnly(bool isReadOnly) {
            _forceReadOnly = isReadOnly;
            NotifyPropertyChanged("ReadOnly");
        }

        /// <summary>
        /// 実施者は外部から与えられている間は編集できない
        /// </summary>
        public bool IsPerformerReadOnly() {
            return _enableExtOperatorName;
        }

        /// <summary>
        /// True while the reports of a finished check are awaited.
        /// </summary>
        public bool IsRequested() {
            return _isResultRequested;
        }

        /// <summary>
        /// Closing is refused while the reports of a finished check are still awaited.
        /// </summary>
        public bool CanClose() {
            return !IsRequested();
        }

        public string CreateSettingsFilePath() {
            return _pathCreator.CreateSettingsFilePath();
        }

        /// <summary>
        /// 設定ファイルと最新結果ファイルから表示を更新する
        /// </summary>
        public void UpdateByFile() {
            // The latest result path creates the folder the settings file lives in.
            ReadLatestResult();
            if (_controller != null) {
                _controller.LoadSettings();
            }
        }

        /// <summary>
        /// 実行: the settings are saved, the devices' counters reset and the first device started.
        /// </summary>
        public void Start() {
            // A run starts only with a controller and at least one device, while editable and
            // idle.
            if (_controller == null || _devices.Count == 0 || ReadOnly || _state != SystemCheckState.Ready) {
                return;
            }
            // The settings used are saved before the run, and all per-run state is reset so that
            // nothing from a previous check counts.
            _controller.SaveSettings();
            _controller.ResetCounter();
            _statuses.Clear();
            _reports.Clear();
            _current = 0;
            _isCurrentRunning = false;
            _isResultRequested = false;
            _startDate = DateTime.Now;
            Log(ELogLevel.Info, "System check started: " + DevicesName);
            CurrentState = SystemCheckState.Running;
            // Only the first device is started here; UpdateStatus starts each next one.
            _controller.Perform(_devices[_current]);
        }

        /// <summary>
        /// 停止: the device being checked is stopped.
        /// </summary>
        public void Cancel() {
            // Only a running check can be stopped; the stop counts as done when the current
            // device's status stops running.
            if (_controller == null || _state != SystemCheckState.Running) {
                return;
            }
            Log(ELogLevel.Info, "System check stopped: " + DevicesName);
            CurrentState = SystemCheckState.Stopping;
            _controller.Cancel(_devices[_current]);
        }

        /// <summary>
        /// 最新結果をビューアで表示する
        /// </summary>
        public void ViewResults() {
            OpenViewer(false);
        }

        public void UpdateStatus(EDllID id, string statusXML) {
            if (_controller == null) {
                return;
            }
            // The controller turns the XML into a status; a null status is ignored by the
            // overload.
            UpdateStatus(id, _controller.CreateStatus(id, statusXML));
        }

        public void UpdateStatus(EDllID id, ExtSysCheckStatus status) {
            // Statuses of devices outside this check are ignored.
            if (status == null || !_devices.Contains(id)) {
                return;
            }
            _statuses[id] = status;

            // Merged in the devices' order; a device without status yet counts as not started.
            ExtSysCheckStatus merged = null;
            // Example with devices A and B when only A has reported: merged is A.CreateMerged(new
            // ExtSysCheckStatus()).
            foreach (EDllID one in _devices) {
                ExtSysCheckStatus oneStatus = _statuses.ContainsKey(one) ? _statuses[one] : new ExtSysCheckStatus();
                merged = (merged == null) ? oneStatus : merged.CreateMerged(oneStatus);
            }
            _status = merged;
            NotifyPropertyChanged("DisplayExpectedTime");
            NotifyPropertyChanged("DisplayRemainInMin");
            NotifyPropertyChanged("ProgressRate");
            NotifyPropertyChanged("ItemStatusTable");

            // The display is updated for any device, but the run moves on only for the current
            // device while running and before the results are requested.
            if (_state == SystemCheckState.Ready || _isResultRequested || id != _devices[_current]) {
                return;
            }
            // An abort, or the end of running after Cancel, ends the run as Ready: no further
            // device is started and no result is requested.
            if (status.IsAborted || (_state == SystemCheckState.Stopping && !status.IsRunning)) {
                Log(ELogLevel.Warn, "System check aborted: " + id);
                CurrentState = SystemCheckState.Ready;
                return;
            }
            if (status.IsRunning) {
                _isCurrentRunning = true;
                return;
            }
            // A finished status left from an earlier check is not taken for this one's end.
            if (!_isCurrentRunning || !status.IsFinished) {
                return;
            }
            _isCurrentRunning = false;
            // With three devices, the end of device 0 starts device 1, and the end of device 2
            // requests the results.
            if (_current + 1 < _devices.Count) {
                _current++;
                _controller.Perform(_devices[_current]);
                return;
            }
            _isResultRequested = true;
            _controller.RequestResult();
        }

        /// <summary>
        /// レスポンス受信: a report of a requested result is kept; with every device's report the
        /// merged report is saved and shown.
        /// </summary>
        public void SetResponse(EDllID id, string responseXML) {
            // Responses are taken only while results are requested, and only from this check's
            // devices.
            if (_controller == null || !_isResultRequested || !_devices.Contains(id)) {
                return;
            }
            ExtSysCheckReport report = _controller.CreateReport(id, responseXML);
            // An invalid or missing report is dropped, and the device's next response is awaited.
            if (report == null || !report.IsValid()) {
                return;
            }
            _reports[id] = report;
            // Nothing is merged until every device has a report; a repeated response replaces the
            // earlier one.
            if (_devices.Any(one => !_reports.ContainsKey(one))) {
                return;
            }

            // Reports are merged in the devices' order, beginning with the first device.
            ExtSysCheckReport merged = _reports[_devices[0]];
            foreach (EDllID one in _devices.Skip(1)) {
                merged = merged.CreateMerged(_reports[one]);
            }
            if (_enableSystemName) {
                merged.AddAdditionalSummaryEntry(SUMMARY_SYSTEM_NAME_ID, _systemName);
            }
            if (_enableNodeName) {
                merged.AddAdditionalSummaryEntry(SUMMARY_NODE_NAME_ID, _nodeName);
            }
            // OperatorName gives the external name when it is enabled, otherwise the name entered.
            string text = merged.CreateViewerReadableXML(_reportInfo, _startDate, OperatorName, _driverName, _version, _pressureUnit);
            try {
                // The same text goes to the file of this run and to the latest result file; if
                // writing fails, it is logged and the run still ends.
                File.WriteAllText(_pathCreator.CreateResultFilePath(), text, Encoding.UTF8);
                File.WriteAllText(_pathCreator.CreateLatestResultFilePath(), text, Encoding.UTF8);
            }
            catch (Exception ex) {
                if (_logger != null) _logger.LogException(ELogLevel.Error, "System check result not saved", ex);
            }
            Log(ELogLevel.Info, "System check finished: " + merged.GetOverallResult());

            // The request flag is cleared before the latest result is reread, so the screen can be
            // closed again.
            _isResultRequested = false;
            CurrentState = SystemCheckState.Ready;
            ReadLatestResult();
            if (_showResult) {
                OpenViewer(_printResult);
            }
        }

        private void ReadLatestResult() {
            string path = _pathCreator.CreateLatestResultFilePath();
            // With no latest result file, the previous values stay and no change is announced.
            if (!File.Exists(path)) {
                return;
            }
            try {
                var report = new ExtSysCheckReport(XElement.Load(path));
                // An invalid report keeps the previous values; the change is announced anyway.
                if (report.IsValid()) {
                    _lastStartDate = report.GetLastStartDateInLocal().ToString();
                    _lastResult = report.GetOverallResult().ToString();
                }
            }
            catch (Exception ex) {
                if (_logger != null) _logger.LogException(ELogLevel.Warn, "Latest system check result not read: " + path, ex);
            }
            NotifyPropertyChanged("LastStartDate");
            NotifyPropertyChanged("LastResult");
        }

        private void OpenViewer(bool print) {
            string latestPath = _pathCreator.CreateLatestResultFilePath();
            string viewerPath = _pathCreator.CreateViewerPath();
            // The viewer opens only when both the latest result and the viewer program exist.
            if (!File.Exists(latestPath) || !File.Exists(viewerPath)) {
                Log(ELogLevel.Warn, "System check result cannot be shown: " + latestPath);
                return;
            }
            // The print path is the file name followed by the viewer's print option.
            Process.Start(viewerPath, print ? _pathCreator.CreateLatestResultFilePathWithPrint() : "\"" + latestPath + "\"");
        }

        private void Log(ELogLevel level, string message) {
            // Messages are written only when EnableLog is set and a logger exists; the exception
            // logs above do not depend on EnableLog.
            if (_enableLog && _logger != null) {
                _logger.LogMessage(level, message);
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
