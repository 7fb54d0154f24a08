/*
 * Runs an instrument system check from two device commands, Run and Abort, and keeps a local run
 * state in step with the state the instrument control reports. Preflight handlers only log
 * rejections, and the command handlers start or abort the check under a lock. The host polls
 * UpdateStatus, which feeds each polled instrument state into a transition table in OnUpdate. When
 * a running check returns to idle, the instrument's XML result becomes a report. The report is
 * pushed to the result object and written as an .lscx file per instrument address, with the
 * previous report first copied to a dated name.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Dionex.DiOS.Interop.CmSymbols;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;

using Calvetix.LCDriver.CommonData;
namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    public class CMSystemCheck : ICMSystemCheck
    {
        /// <summary>
        /// These IDs name the device commands and also serve as the resource keys for their help
        /// text.
        /// </summary>
        private static readonly string RunCommandID = "SystemCheck_Run";
        private static readonly string AbortCommandID = "SystemCheck_Abort";

        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly ISystemCheckControl _control;
        private readonly DriverLogger _logger;
        private readonly string _instrumentName;
        private readonly string _ipAddress;
        private readonly CMSystemCheckOption _option;
        private readonly CMSystemCheckStatus _status;
        private readonly CMSystemCheckResult _result;

        /// <summary>
        /// The options sent at the last start. They are read again after the run to fill the
        /// report's Performer, so they must be set before post-processing.
        /// </summary>
        private CMSystemCheckOptionData _currentOption;

        /// <summary>
        /// Local view of the run, compared against the instrument's own SystemCheckState on every
        /// update. It moves Idle, then StartTriggered, then Running, then back to Idle, and goes
        /// through Aborting on any abort.
        /// </summary>
        private CMSystemCheckRunState _systemCheckState;

        /// <summary>
        /// Logged by OnError with the local state and the instrument state that did not fit the
        /// transition table.
        /// </summary>
        private static readonly string ErrorIllegalConditionFormat =
                                           "On error in CMSystemCheck: _systemCheckState={0}, _status.RunState={1}";

        private static readonly string FolderPathFormat = "Calvetix/{0}/SystemCheck";
        private string _folderPath = "Calvetix/Chromeleon72Driver_iSeries/SystemCheck";
        private static readonly string _fileExtension = ".lscx";
        private static readonly string _latestFileName = "SystemCheck";
        /// <summary>
        /// Archive suffix for copies of the previous report, so a copy is named SystemCheck_
        /// followed by this pattern and .lscx.
        /// </summary>
        private static readonly string _renameFormat = "yyyy_MM_dd_HH_mm_ss";

        public CMSystemCheck(
            IDDK ddk,
            ICMDevice device,
            ISystemCheckControl control,
            string instrumentName,
            string ipAddress,
            IActionBeforeLogging action,
            string commonApplicationDataFolder)
        {
            _ddk = ddk;
            _device = device;
            _control = control;
            _logger = new DriverLogger(this, instrumentName, action);
            _instrumentName = instrumentName;
            _ipAddress = ipAddress;

            _option = new CMSystemCheckOption(ddk, device);
            _status = new CMSystemCheckStatus(ddk, device);
            _result = new CMSystemCheckResult(ddk, device);
            // The argument fills the middle segment of a relative path, which Save later places
            // under the machine-wide CommonApplicationData folder.
            _folderPath = string.Format(FolderPathFormat, commonApplicationDataFolder);
            // Runs last so the commands are registered only after every helper they rely on
            // exists.
            Initialize();
        }

        private void Initialize()
        {
            // Run
            var runCommand = _device.AsIDevice().CreateCommand(RunCommandID, PropertyHelp.ResourceManager.GetString(RunCommandID));
            runCommand.OnPreflightCommand += OnPreflightRunCommand;
            runCommand.OnCommand += OnRunCommand;

            // Abort
            var abortCommand = _device.AsIDevice().CreateCommand(AbortCommandID, PropertyHelp.ResourceManager.GetString(AbortCommandID));
            abortCommand.OnPreflightCommand += OnPreflightAbortCommand;
            abortCommand.OnCommand += OnAbortCommand;
        }

        private void OnPreflightRunCommand(CommandEventArgs args)
        {
            // Semantic checks pass without any of the runtime checks below.
            if (args.RunContext.IsSemanticCheck)
            {
                return;
            }

            // The command is refused in sample ready checks and in any non-manual context. The
            // reasons are only logged, so OnRunCommand repeats the state check itself.
            if (args.RunContext.IsReadyCheck && args.RunContext.IsSample)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
                return;
            }

            if (!args.RunContext.IsManual)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
                return;
            }

            if (_control.IsSimulationMode)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_NotAvalilableOnDemo);
                return;
            }

            // Only one check may run at a time. Any local state other than Idle, including
            // Aborting, counts as in progress.
            if (_systemCheckState != CMSystemCheckRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_DuplicateSystemCheck);
                return;
            }

            if (!_control.IsReadyForSystemCheck())
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_InstrumentNotReadyForSystemCheck);
                return;
            }
        }

        private void OnRunCommand(CommandEventArgs args)
        {
            // Preflight only logs, so a second Run while a check is in progress is silently
            // ignored here.
            if (_systemCheckState != CMSystemCheckRunState.Idle)
            {
                return;
            }

            StartSystemCheck();
        }

        private void OnPreflightAbortCommand(CommandEventArgs args)
        {
            if (args.RunContext.IsSemanticCheck)
            {
                return;
            }

            if (args.RunContext.IsReadyCheck && args.RunContext.IsSample)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
                return;
            }

            if (!args.RunContext.IsManual)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.Aborting)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_DuplicateSystemCheckAbort);
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_SystemCheckIsNotStarted);
                return;
            }
        }

        private void OnAbortCommand(CommandEventArgs args)
        {
            AbortSystemCheck();
        }

        private void StartSystemCheck()
        {
            lock (this)
            {
                // The state is set before the instrument starts. Otherwise a poll that saw the
                // instrument Running while the local state was still Idle would abort it as an
                // unexpected start.
                _systemCheckState = CMSystemCheckRunState.StartTriggered;

                // Options are read, kept for the report, and sent to the instrument before the
                // start call.
                _currentOption = _option.GetSystemCheckOption();
                _control.SetSystemCheckOption(_currentOption);
                _control.StartSystemCheck();

                // An immediate update; the instrument usually still reports Idle, which leaves the
                // state at StartTriggered.
                OnUpdate();
            }
        }

        private void AbortSystemCheck()
        {
            lock (this)
            {
                // The state becomes Aborting before the instrument call. OnUpdate then waits for
                // the instrument to reach Idle before returning to Idle locally.
                _systemCheckState = CMSystemCheckRunState.Aborting;

                _control.AbortSystemCheck();
            }
        }

        #region ICMSystemCheck members

        public CMSystemCheckRunState CMSystemCheckRunState
        {
            get
            {
                return _systemCheckState;
            }
        }

        /// <summary>
        /// Public abort used outside the command path. It does nothing when no check is active or
        /// one is already aborting.
        /// </summary>
        public void Abort()
        {
            if (_systemCheckState == CMSystemCheckRunState.Aborting || _systemCheckState == CMSystemCheckRunState.Idle)
            {
                return;
            }

            AbortSystemCheck();
        }

        public void UpdateStatus()
        {
            var systemCheckRunState = _control.GetSystemCheckState();

            // While locally Idle no transition table applies. An instrument check that runs
            // without a local start is aborted directly, and the local state stays Idle.
            if (_systemCheckState == CMSystemCheckRunState.Idle)
            {
                if (systemCheckRunState == SystemCheckState.Running)
                {
                    _logger.LogMessage(EAuditLevel.Message,
                        "Systemcheck is started unexpectedly, abort current systemcheck.");
                    _control.AbortSystemCheck();
                }

                return;
            }

            lock (this)
            {
                OnUpdate();
            }
        }

        #endregion

        /// <summary>
        /// Transition table keyed on local and instrument state. An instrument Error always ends
        /// the run. While Aborting, instrument Idle completes the abort, Running is an error, and
        /// anything else keeps waiting. Outside Aborting, Stopping is an error. StartTriggered
        /// waits on Idle and becomes Running on Running. Running keeps waiting on Running and
        /// post-processes on Idle. Every other combination falls through to OnError. For example,
        /// local Running with instrument Idle saves the report and returns to Idle.
        /// </summary>
        private void OnUpdate()
        {
            var systemCheckRunState = _control.GetSystemCheckState();

            // Status is refreshed before any transition, so the displayed status reflects this
            // poll even when the run ends in an error.
            _status.Update(_control.GetSystemCheckStatus(), systemCheckRunState);

            if (systemCheckRunState == SystemCheckState.Error)
            {
                OnError();
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.Aborting)
            {
                if (systemCheckRunState == SystemCheckState.Idle)
                {
                    _systemCheckState = CMSystemCheckRunState.Idle;
                    // Resets the status display after a completed abort; the result object is not
                    // touched.
                    _status.UpdateInitialize();
                    return;
                }

                if (systemCheckRunState == SystemCheckState.Running)
                {
                    OnError();
                    return;
                }

                return;
            }

            if (systemCheckRunState == SystemCheckState.Stopping)
            {
                OnError();
                return;
            }

            if (_systemCheckState == CMSystemCheckRunState.StartTriggered)
            {
                if (systemCheckRunState == SystemCheckState.Idle)
                {
                    return;
                }

                if (systemCheckRunState == SystemCheckState.Running)
                {
                    _systemCheckState = CMSystemCheckRunState.Running;
                    return;
                }
            }

            if (_systemCheckState == CMSystemCheckRunState.Running)
            {
                if (systemCheckRunState == SystemCheckState.Running)
                {
                    return;
                }

                if (systemCheckRunState == SystemCheckState.Idle)
                {
                    DoPostProcess();
                    return;
                }
            }

            OnError();
        }

        /// <summary>
        /// The instrument state is read again here rather than passed in. If the instrument is
        /// still running, the check is aborted and the state becomes Aborting, and a later poll
        /// finishes it. Otherwise the local state drops straight to Idle.
        /// </summary>
        private void OnError()
        {
            var systemCheckRunState = _control.GetSystemCheckState();

            _logger.LogMessage(EAuditLevel.Message, string.Format(ErrorIllegalConditionFormat, _systemCheckState, systemCheckRunState));
            _logger.LogMessage(EAuditLevel.Error, Message.ERROR_SystemCheckStoppedByError);

            if (systemCheckRunState == SystemCheckState.Running)
            {
                AbortSystemCheck();
                return;
            }

            _systemCheckState = CMSystemCheckRunState.Idle;
        }

        /// <summary>
        /// Order matters: the report is built from the instrument result, published, saved, and
        /// only then is the run marked finished and Idle.
        /// </summary>
        private void DoPostProcess()
        {
            ApplicationSystemCheckReport appReport = CreateReport();

            _result.Update(appReport);

            Save(appReport);

            _status.UpdateFinishState();

            _systemCheckState = CMSystemCheckRunState.Idle;
        }

        /// <summary>
        /// Save Result
        /// </summary>
        /// <param name="report">result data</param>
        private void Save(ApplicationSystemCheckReport report)
        {
            // Each dot in the address becomes an underscore, giving one subfolder per instrument.
            string ipAddress = _ipAddress.Replace(".", "_");

            // Set file name and folder path.
            string commonApplicationDataFolder = System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.CommonApplicationData);

            // _folderPath is relative, giving
            // CommonApplicationData/Calvetix/<folder>/SystemCheck/<address>.
            var folderPath = System.IO.Path.Combine(commonApplicationDataFolder, _folderPath);
            folderPath = System.IO.Path.Combine(folderPath, ipAddress);

            // keep a dated copy of the latest AppSystemCheck file.
            DeleteLatestApplicationSystemCheckReport(folderPath);

            // save latest appSystemCheck result data.
            SaveApplicationSystemCheckReport(report, folderPath);
        }

        /// <summary>
        /// save appSystemSheck result data.
        /// </summary>
        /// <param name="report">result data.</param>
        /// <param name="folderPath">save folder.</param>
        private void SaveApplicationSystemCheckReport(ApplicationSystemCheckReport report, string folderPath)
        {
            // Always the same file name, so each run replaces the previous latest report.
            var fileName = System.IO.Path.Combine(folderPath, (_latestFileName + _fileExtension));

            try
            {
                _logger.Trace("Save current Result in this file:" + fileName);

                // Creates the whole folder chain, and does nothing if it already exists.
                System.IO.Directory.CreateDirectory(folderPath);

                // create XmlSerializer and serialize.
                var serializer = new XmlSerializer(typeof(ApplicationSystemCheckReport));

                // remove xml constituent name space.
                var ns = new XmlSerializerNamespaces();
                // An empty prefix mapped to the empty namespace stops the serializer from emitting
                // the default xsi and xsd namespace declarations.
                ns.Add(string.Empty, string.Empty);

                // define Character Encoding.
                System.Text.Encoding enc = System.Text.Encoding.UTF8;
                using (var sw = new StreamWriter(fileName, false, enc))
                {
                    serializer.Serialize(sw, report, ns);
                }
            }
            catch (Exception ex)
            {
                // Any failure is only traced; post-processing still goes on to mark the run
                // finished.
                _logger.Trace(ex.Message);
            }
        }

        /// <summary>
        /// Copy latest AppSystemCheckReport file to SystemCheck_yyyy_MM_dd_HH_mm_ss.lscx
        /// </summary>
        /// <param name="rootFolder">root folder.</param>
        private void DeleteLatestApplicationSystemCheckReport(string rootFolder)
        {
            var fileName = System.IO.Path.Combine(rootFolder, (_latestFileName + _fileExtension));

            // Copy to SystemCheck_yyyy_MM_dd_HH_mm_ss.lscx.
            if (System.IO.File.Exists(fileName))
            {
                // Deserialize current System CheckReport, and get checked Date.
                var systemCheckReport = new ApplicationSystemCheckReport();
                // Missing, unreadable or invalid XML files are caught here and skip the archive
                // copy.
                try
                {
                    var serializer = new XmlSerializer(typeof(ApplicationSystemCheckReport));

                    using (
                        var fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
                    {
                        systemCheckReport = (ApplicationSystemCheckReport)serializer.Deserialize(fileStream);
                    }
                }
                catch (System.IO.DirectoryNotFoundException ex)
                {
                    Trace.WriteLine(ex.Message);
                    systemCheckReport = null;
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    Trace.WriteLine(ex.Message);
                    systemCheckReport = null;
                }
                catch (System.IO.IOException ex)
                {
                    Trace.WriteLine(ex.Message);
                    systemCheckReport = null;
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    Trace.WriteLine(ex.Message);
                    systemCheckReport = null;
                }
                catch (InvalidOperationException ex)
                {
                    Trace.WriteLine(ex.Message);
                    systemCheckReport = null;
                }

                // Without a readable summary there is no date to name the copy, so no archive is
                // made.
                if (systemCheckReport == null || systemCheckReport.CheckSummary == null)
                {
                    return;
                }

                string dateText = systemCheckReport.CheckSummary.DateChecked;
                DateTime dt;
                // The date is parsed with the current culture first and then with a fixed US-style
                // 12-hour pattern. If both fail, the raw text goes into the file name unchanged.
                if (DateTime.TryParse(dateText, out dt))
                {
                    // to yyyy_MM_dd_HH_mm_ss
                    dateText = dt.ToString(_renameFormat);
                }
                else if (DateTime.TryParseExact(dateText, "MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    dateText = dt.ToString(_renameFormat);
                }

                // rename file.
                var tmpNameWithoutExtensioin = string.Format("{0}_{1}", _latestFileName, dateText);

                // set new file path
                var newPath = System.IO.Path.Combine(rootFolder, tmpNameWithoutExtensioin + _fileExtension);

                try
                {
                    // Copy without overwrite: if an archive with the same timestamp already
                    // exists, this throws an IOException that is only logged, and the older copy
                    // is kept.
                    System.IO.File.Copy(fileName, newPath );
                }
                catch (System.IO.IOException ex)
                {
                    _logger.LogMessage(EAuditLevel.Message, ex.Message);
                }
                catch (ArgumentException ex)
                {
                    _logger.LogMessage(EAuditLevel.Message, ex.Message);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    _logger.LogMessage(EAuditLevel.Message, ex.Message);
                }
                catch (System.NotSupportedException ex)
                {
                    _logger.LogMessage(EAuditLevel.Message, ex.Message);
                }

                // Traced even when the copy failed.
                _logger.Trace("Rename latest file:" + newPath);
            }
        }

        #region

        private ApplicationSystemCheckReport CreateReport()
        {
            // The instrument's raw result XML is kept verbatim in CBMResult. Only its summary
            // date, result, and software name and version are lifted into typed fields.
            string xml = _control.GetSystemCheckResult();

            ApplicationSystemCheckReport appReport = new ApplicationSystemCheckReport();
            appReport.SystemInfo = CreateSystemInfo(xml);

            appReport.CBMResult = new CBMResult();
            appReport.CBMResult.XML = xml;

            // Null when the XML cannot be deserialized, which later also stops this report from
            // being archived under a date.
            appReport.CheckSummary = CreatreCheckSummary(xml);

            return appReport;
        }

        private SystemInfo CreateSystemInfo()
        {
            // Version data comes from the file of the executing driver assembly.
            // ApplicationVersion is fixed at 0.0.0.0.
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            var info = new SystemInfo
            {
                ApplicationVersion = (new Version(0, 0, 0, 0)).ToString(),
                ApplicationName = "This report is created by calvetix UC.Net driver.",
                DriverName = version.ProductName,
                DriverVersion = version.ProductVersion,
                ComputerName = System.Environment.MachineName,
                InstrumentName = _instrumentName,
                Performer = _currentOption.Operator
            };

            return info;
        }

        private SystemInfo CreateSystemInfo(string xml)
        {
            SystemInfo info = CreateSystemInfo();

            // With no XML the assembly's product name and version stay in place.
            if (string.IsNullOrEmpty(xml))
            {
                return info;
            }
            XElement root = XElement.Parse(xml);
            if (root != null)
            {
                root = root.Element("CheckSummary");
            }

            // With non-empty XML these always replace the assembly values. A missing CheckSummary,
            // SoftwareName or SoftwareVersion element yields an empty string, not the assembly
            // value.
            info.DriverName = GetElementValue(root, "SoftwareName");

            info.DriverVersion = GetElementValue(root, "SoftwareVersion");

            return info;
        }

        /// <summary>
        /// Null-tolerant lookup: returns the text of the first direct child with the given name, or
        /// an empty string when the element or the child is missing.
        /// </summary>
        private static string GetElementValue(XElement element, string nodeName)
        {
            if (element ==null)
            {
                return "";
            }

            if (element.Element(nodeName) == null)
            {
                return "";
            }

            return element.Element(nodeName).Value;
        }

        private ApplicationSystemCheckSummary CreatreCheckSummary(string cbmReport)
        {
            SystemCheckReport sysReport = DeserializeSystemCheckReport(cbmReport);

            if (sysReport == null)
            {
                return null;
            }

            // Only the date and result are copied; the date text is what
            // DeleteLatestApplicationSystemCheckReport later parses to name the archive.
            var summary = new ApplicationSystemCheckSummary
            {
                DateChecked = sysReport.CheckSummary.DateChecked,
                Result = sysReport.CheckSummary.Result
            };

            return summary;
        }

        private SystemCheckReport DeserializeSystemCheckReport(string cbmReport)
        {
            var readerSetting = new XmlReaderSettings();
            // An empty string here is treated as not deserializable, and the result is null.
            if (string.IsNullOrEmpty(cbmReport))
            {
                _logger.LogMessage(EAuditLevel.Message, "Failed to deserialize SystemCheckReport.");
                _logger.LogMessage(EAuditLevel.Error, "SystemCheckReport is not correct.");
                return null;
            }
            XmlReader reader = XmlReader.Create(new StringReader(cbmReport), readerSetting);
            XmlSerializer serializer = new XmlSerializer(typeof(SystemCheckReport));

            // CanDeserialize checks that the document's root element matches the SystemCheckReport
            // mapping. A mismatch is logged and gives null instead of an exception.
            if (!serializer.CanDeserialize(reader))
            {
                _logger.LogMessage(EAuditLevel.Message, "Failed to deserialize SystemCheckReport.");
                _logger.LogMessage(EAuditLevel.Error, "SystemCheckReport is not correct.");
                return null;
            }

            // The same reader is reused, already positioned at the root by the CanDeserialize
            // check.
            return serializer.Deserialize(reader) as SystemCheckReport;
        }

        #endregion
    }
}
