/*
 * Drives the HS20 system check through two DDK commands, SystemCheck_Run and SystemCheck_Abort.
 * Their preflight handlers log why a manual call is refused, and their command handlers start or
 * abort the check through ISystemCheckControl. The driver state _systemCheckState (Idle,
 * StartTriggered, Running, Aborting) is advanced only when UpdateStatus is called, comparing it
 * with the instrument's SystemCheckState on each call. When a running check returns to Idle,
 * DoPostProcess fetches the result XML, saves a viewer report under CommonApplicationData, and
 * publishes the result. Start, abort and OnUpdate change state under lock(this).
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
    /// <summary>
    /// HS20 code for SystemCheck Commands.
    /// </summary>
    public class HS20SystemCheck : ICMSystemCheck
    {
        /// <summary>
        /// Tag names looked up in the driver info XML file to fill the product name and version in
        /// the report.
        /// </summary>
        private static readonly String XML_ELEMENT_PRODUCT_NAME = "ProductName";
        private static readonly String XML_ELEMENT_PRODUCT_VERSION = "ProductVersion";

        // Command identifiers
        private static readonly string RunCommandID = "SystemCheck_Run";
        /// <summary>
        /// Both command IDs also serve as keys into PropertyHelp for the command help texts.
        /// </summary>
        private static readonly string AbortCommandID = "SystemCheck_Abort";
        // Error message texts
        private static readonly string ErrorIllegalConditionFormat = "On error in CMSystemCheck: _systemCheckState={0}, _status.RunState={1}";

        private readonly IDDK _ddk;

        private readonly ICMDevice _device;

        private readonly ISystemCheckControl _control;

        private readonly DriverLogger _logger;

        // Instrument Serial number
        private readonly String _instrumentName;
        /// <summary>
        /// Holds the connection info; it is used, after stripping invalid file name characters, as
        /// the report subfolder name.
        /// </summary>
        private readonly String _serialNumber;

        // Data for HS20 SystemCheck
        private readonly HS20SystemCheckOption _option;
        private readonly HS20SystemCheckStatus _status;
        private readonly HS20SystemCheckResult _result;

        // Data for GC Common SystemCheck
        private readonly ICMSystemCheckControlData _controlData;

        // Internal state
        private HS20SystemCheckOptionData _currentOption;

        /// <summary>
        /// Driver-side view of the check. It is compared with the instrument state in OnUpdate and
        /// reset to Idle on completion, error or a finished abort.
        /// </summary>
        private CMSystemCheckRunState _systemCheckState;
        /// <summary>
        /// Counts consecutive updates in Aborting while the instrument still reports Running; on
        /// the third (counter 3 &gt; TIMEOUT 2), OnError is called.
        /// </summary>
        private int _timeoutCounter;
        private readonly int TIMEOUT = 2;

        /// <summary>
        /// Creates the SystemCheck commands of the device.
        /// </summary>
        /// <param name="ddk">DDK interface</param>
        /// <param name="device">Device to which this Panel belongs</param>
        /// <param name="control">Control Data</param>
        /// <param name="instrumentName">Instrument name of the device (defined in ICMDevice)</param>
        /// <param name="connectionInfo">Connection information of the device (defined in ICMDevice)</param>
        /// <param name="action">The action procedure that is executed before the logging process is carried out.</param>
        /// <param name="pressureUnit">Pressure unit used in the report</param>
        public HS20SystemCheck(IDDK ddk, ICMDevice device, ISystemCheckControl control, string instrumentName, string connectionInfo, IActionBeforeLogging action,String pressureUnit)
        {
            _ddk = ddk;
            _device = device;
            _control = control;

            _logger = new DriverLogger(this, instrumentName, action);

            _serialNumber = connectionInfo;
            _instrumentName = instrumentName;

            // One control data object is shared by the option and passed to every _control call,
            // so all of them refer to the same check.
            _controlData = new HS20SystemCheckControlData();

            _option = new HS20SystemCheckOption(ddk, device, _control, _controlData);
            _status = new HS20SystemCheckStatus(ddk, device);
            _result = new HS20SystemCheckResult(ddk, device);

            // Commands are registered here; _pressureUnit is set afterwards, which is fine because
            // it is only read when a report is built.
            Initialize();

            _pressureUnit = pressureUnit;
        }

        private void Initialize()
        {
            ICommand runCommand = _device.AsIDevice().CreateCommand(RunCommandID, PropertyHelp.ResourceManager.GetString(RunCommandID));
            runCommand.OnPreflightCommand += OnPreflightRunCommand;
            runCommand.OnCommand += OnRunCommand;

            ICommand abortCommand = _device.AsIDevice().CreateCommand(AbortCommandID, PropertyHelp.ResourceManager.GetString(AbortCommandID));
            abortCommand.OnPreflightCommand += OnPreflightAbortCommand;
            abortCommand.OnCommand += OnAbortCommand;
        }

        //#####################################################################
        //
        // Run method
        //
        //#####################################################################

        private void OnPreflightRunCommand(CommandEventArgs args)
        {
            // Preflight only logs; each check returns after its message, so at most one reason is
            // logged.
            if (!args.RunContext.IsManual)
                return;

            if (_control.IsSimulationMode)
            {
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_NotAvalilableOnDemo);
                return;
            }

            if (_systemCheckState != CMSystemCheckRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_DuplicateSystemCheck);
                return;
            }

            // Last check, so no return is needed after logging.
            if (!_control.IsReadyForSystemCheck(_controlData))
            {
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_InstrumentNotReadyForSystemCheck);
            }
        }

        private void OnRunCommand(CommandEventArgs args)
        {
            StartSystemCheck();
        }

        //#####################################################################
        //
        // Abort method
        //
        //#####################################################################
        private void OnPreflightAbortCommand(CommandEventArgs args)
        {
            if (!args.RunContext.IsManual)
                return;

            // An abort already in progress and no check at all are reported separately.
            if (_systemCheckState == CMSystemCheckRunState.Aborting)
            {
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_DuplicateSystemCheckAbort);
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_SystemCheckIsNotStarted);
                return;
            }
        }

        private void OnAbortCommand(CommandEventArgs args)
        {
            AbortSystemCheck();
        }

        // -- Common methods --

        private void StartSystemCheck()
        {
            lock (this)
            {
                // The counter is reset and StartTriggered is set before the instrument is told to
                // start, so the OnUpdate below, and later polls, wait for the instrument to report
                // Running.
                _timeoutCounter = 0;
                _systemCheckState = CMSystemCheckRunState.StartTriggered;

                // Option snapshot kept for the report's operator and for _result after the run.
                _currentOption = _option.GetSystemCheckOption();
                _control.SetSystemCheckOption(_controlData, _currentOption);
                _control.StartSystemCheck(_controlData);
                OnUpdate();
            }
        }

        private void AbortSystemCheck()
        {
            lock (this)
            {
                // Aborting is set before the control call; OnUpdate then waits for the instrument
                // to reach Idle or for the timeout.
                _systemCheckState = CMSystemCheckRunState.Aborting;
                _control.AbortSystemCheck(_controlData);
            }
        }

        public CMSystemCheckRunState CMSystemCheckRunState 
        { 
            get { return _systemCheckState; }
        }

        public void Abort()
        {
            // Public abort is a no-op when nothing runs or an abort is already pending, so
            // repeated calls don't send repeated aborts.
            if (_systemCheckState == CMSystemCheckRunState.Aborting ||
                _systemCheckState == CMSystemCheckRunState.Idle)
            {
                return;
            }

            AbortSystemCheck();
        }

        public void UpdateStatus()
        {
            SystemCheckState insState = _control.GetSystemCheckState(_controlData);
            // While the driver is Idle, a check that the instrument reports as Running was not
            // started here; it is aborted on the instrument, the driver state stays Idle, and
            // status isn't refreshed.
            if (_systemCheckState == CMSystemCheckRunState.Idle)
            {
                if (insState == SystemCheckState.Running)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Systemcheck is started unexpectedly, abort current systemcheck.");
                    _control.AbortSystemCheck(_controlData);
                }
                return;
            }

            lock (this)
            {
                OnUpdate();
            }
        }

        private void OnUpdate()
        {
            SystemCheckState insState = _control.GetSystemCheckState(_controlData);
            SystemCheckStatusData statusData = _control.GetSystemCheckStatus(_controlData);
            // Status is refreshed on every poll before the states are compared; the `as` cast
            // gives null if the control returns another data type.
            _status.Update(statusData as HS20SystemCheckStatusData);

            // An instrument error wins over every driver state.
            if (insState == SystemCheckState.Error)
            {
                _timeoutCounter = 0;
                OnError();
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.Aborting)
            {
                // The abort is finished once the instrument reports Idle; leftover status values
                // are cleared.
                if (insState == SystemCheckState.Idle)
                {
                    _timeoutCounter = 0;
                    _systemCheckState = CMSystemCheckRunState.Idle;
                    // Clear remained value
                    _status.UpdateInitialize();
                    return;

                }
                else if (insState == SystemCheckState.Running)
                {
                    _timeoutCounter++;
                    if (_timeoutCounter > TIMEOUT)
                    {
                        _timeoutCounter = 0;
                        OnError();
                    }
                    return;
                }
                // Any other instrument state while aborting, for example Stopping, is waited out
                // without counting toward the timeout.
                return;
            }

            // Stopping is waited out in StartTriggered and Running, with the counter untouched.
            if (insState == SystemCheckState.Stopping)
            {
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.StartTriggered)
            {
                _timeoutCounter = 0;
                // Instrument not started yet: keep waiting, with no timeout, because the counter
                // is reset on each poll.
                if (insState == SystemCheckState.Idle)
                {
                    return;
                }

                if (insState == SystemCheckState.Running)
                {
                    _systemCheckState = CMSystemCheckRunState.Running;
                    return;
                }
            }

            // Running plus instrument Idle means the check completed normally.
            if (_systemCheckState == CMSystemCheckRunState.Running)
            {
                _timeoutCounter = 0;
                if (insState == SystemCheckState.Running)
                {
                    return;
                }
                else if (insState == SystemCheckState.Idle)
                {
                    DoPostProcess();
                    return;
                }
            }

            // Reached by any pair not handled above, for example StartTriggered while the
            // instrument reports a state other than Idle, Running or Stopping.
            OnError();
        }

        private void OnError()
        {
            // The instrument state is read again so both the log text and the next step use the
            // latest value.
            SystemCheckState insState = _control.GetSystemCheckState(_controlData);

            _logger.LogMessage(EAuditLevel.Error, String.Format(ErrorIllegalConditionFormat, _systemCheckState, insState));
            _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_SystemCheckStoppedByError);

            // A still-running check is aborted, leaving the driver in Aborting so later polls wait
            // for Idle; otherwise the driver returns to Idle at once.
            if (insState == SystemCheckState.Running)
            {
                AbortSystemCheck();
            }
            else
            {
                _systemCheckState = CMSystemCheckRunState.Idle;
            }
        }

        private void DoPostProcess()
        {
            // The report is saved before the result and status update, and the state goes back to
            // Idle only after all three steps.
            string reportXml = _control.GetSystemCheckResult(_controlData);
            var data = new ExtSysCheckReport(XElement.Parse(reportXml));
            var viewerText = CreateReport(data);
            Save(viewerText);

            _result.Update(data, _currentOption);

            _status.UpdateFinishState();
            _systemCheckState = CMSystemCheckRunState.Idle;
        }
        #region Make and Save file

        private String CreateReport(ExtSysCheckReport reportData)
        {
            // The driver info file is looked for next to the executing assembly; a missing file or
            // element leaves the product name or version null.
            var curPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var drvInfoPath = Path.Combine(curPath, _driverInfoFileName);
            String prodName = null;
            String prodVer = null;
            if (File.Exists(drvInfoPath))
            {
                var drvInfoXml = new XmlDocument();
                // A null XmlResolver stops the loader from fetching external DTDs or entities.
                drvInfoXml.XmlResolver = null;
                drvInfoXml.Load(drvInfoPath);
                var nodeList = drvInfoXml.GetElementsByTagName(XML_ELEMENT_PRODUCT_NAME);
                prodName = (nodeList.Count == 0) ? null : nodeList[0].InnerText;
                nodeList = drvInfoXml.GetElementsByTagName(XML_ELEMENT_PRODUCT_VERSION);
                prodVer = (nodeList.Count == 0) ? null : nodeList[0].InnerText;
            }
            // The report uses the check's last start time, the operator from the option snapshot
            // taken at start, and the pressure unit passed to the constructor.
            var viewerText = reportData.CreateViewerReadableXML(new ExtSysCheckReportInfo(), reportData.GetLastStartDateInLocal(),
                                        _currentOption.Operator, prodName, prodVer, _pressureUnit);
            return viewerText;
        }

        private void Save(String report)
        {
            String serialNumber = _serialNumber;
            var invalidChars = Path.GetInvalidFileNameChars();
            // Characters not allowed in file names are removed, for example "AB/12" becomes
            // "AB12", so the value can serve as a folder name.
            if (serialNumber.IndexOfAny(invalidChars) >= 0)
            {
                foreach (var invalidChar in invalidChars)
                {
                    serialNumber = serialNumber.Replace(invalidChar.ToString(), string.Empty);
                }
            }

            var dirPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            dirPath = Path.Combine(dirPath, _folderPath);
            // Final folder is CommonApplicationData\Calvetix\GCDriver\SystemCheck\<serial>; the
            // previous report is copied aside first, then the new one overwrites SystemCheck.gscx.
            dirPath = Path.Combine(dirPath, serialNumber);

            // Save last systemcheck report which has modified ame with latest date
            RenameLatestSystemCheckReport(dirPath);

            // Save latest systemcheck report
            SaveSystemCheckReport(report, dirPath);
        }

        private void SaveSystemCheckReport(String report, String folderPath)
        {
            // The newest report always goes to the same name, SystemCheck.gscx.
            var filePath = Path.Combine(folderPath, _latestFileName + _fileExtension);
            try
            {
                _logger.Trace("Save current Result in this file:" + filePath);
                var stringReader = new StringReader(report);
                var document = new XmlDocument();
                document.XmlResolver = null;
                // The text is parsed as XML before anything is written; invalid XML ends in the
                // catch, so nothing is written.
                document.Load(stringReader);

                // Creates the whole folder path if needed and does nothing if it already exists.
                Directory.CreateDirectory(folderPath);
                var enc = Encoding.UTF8;

                // false overwrites any existing file; the output is written as UTF-8.
                using (var fileWriter = new StreamWriter(filePath, false, enc))
                {
                    document.Save(fileWriter);
                }
            }
            catch (Exception e)
            {
                // Failures are only traced, so a failed save does not stop DoPostProcess from
                // updating results and state.
                _logger.Trace(e.Message);
            }
        }

        /// <summary>
        /// Copies the current SystemCheck.gscx to SystemCheck_&lt;start time&gt;.gscx, using that
        /// report's own last start date. The original is left in place, to be overwritten by
        /// SaveSystemCheckReport.
        /// </summary>
        private void RenameLatestSystemCheckReport(String folderPath)
        {
            var filePath = Path.Combine(folderPath, _latestFileName + _fileExtension);

            // On the first run there is no earlier report to keep.
            if (!File.Exists(filePath))
                return;

            try
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);

                // The file is read twice: as an XmlDocument for writing the copy, and as an
                // XElement to read its start date.
                ExtSysCheckReport report = new ExtSysCheckReport(XElement.Load(filePath));
                var latestDate = report.GetLastStartDateInLocal();
                var dateStr = latestDate.ToString(_renameFormat);
                var newFileName = String.Format("{0}_{1}", _latestFileName, dateStr);

                var newFilePath = Path.Combine(folderPath, newFileName + _fileExtension);
                var enc = Encoding.UTF8;
                // A copy with the same timestamp is overwritten.
                using (var fileWriter = new StreamWriter(newFilePath, false, enc))
                {
                    doc.Save(fileWriter);
                }
                _logger.Trace("Rename latest file:" + newFilePath);
            }
            catch (Exception e)
            {
                _logger.Trace(e.Message);
            }
        }

        private readonly static String _folderPath = @"Calvetix/GCDriver/SystemCheck";
        private readonly static String _fileExtension = ".gscx";
        private readonly static String _latestFileName = "SystemCheck";
        /// <summary>
        /// Second resolution: two reports with the same start second map to the same copy name.
        /// </summary>
        private readonly static String _renameFormat = "yyyy_MM_dd_HH_mm_ss";
        private readonly static String _driverInfoFileName = "CmDriver.XML";
        /// <summary>
        /// Replaced in the constructor by the pressureUnit argument.
        /// </summary>
        private readonly String _pressureUnit = String.Empty;
        #endregion
    }
}
