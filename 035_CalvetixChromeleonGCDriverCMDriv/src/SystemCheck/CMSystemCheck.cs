/*
 * Runs a system check as two device commands, Run and Abort, tracks it with a state machine that
 * is polled from outside, and saves the result report as XML on disk. The constructor registers
 * the commands. The preflight handlers only log problems, and the command handlers start or abort
 * the check under a lock on this instance. UpdateStatus, called by the owner, reads the
 * controller's state and feeds OnUpdate, which moves _systemCheckState from StartTriggered to
 * Running and back to Idle, and sends any unexpected pair of states to OnError. On normal
 * completion DoPostProcess builds a report from the controller's result XML, passes it to _result,
 * copies any previous report to a timestamped file and overwrites the latest file.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.DataConverter;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
	public class CMSystemCheck : ICMSystemCheck
	{
		private static readonly string RunCommandID = "SystemCheck_Run";
		private static readonly string AbortCommandID = "SystemCheck_Abort";
		/// <summary>
		/// Used by OnError's debug log: {0} is the driver-side run state and {1} is the state the
		/// control reports.
		/// </summary>
		private static readonly string ErrorIllegalConditionFormat = "On error in CMSystemCheck: _systemCheckState={0}, _status.RunState={1}";
		/// <summary>
		/// This path is relative to the common application data folder. Save appends the IP address
		/// with its dots turned into underscores, so each instrument address gets its own folder.
		/// </summary>
		private static readonly string _folderPath = @"Calvetix/ChromeleonDriver_iSeries/SystemCheck";
		private static readonly string _fileExtension = ".lscx";
		/// <summary>
		/// The newest report is always written as SystemCheck.lscx. Earlier reports are copied to
		/// this name plus a timestamp suffix.
		/// </summary>
		private static readonly string _latestFileName = "SystemCheck";
		/// <summary>
		/// The pattern uses only digits and underscores, so the timestamp is valid in a file name.
		/// </summary>
		private static readonly string _renameFormat = "yyyy_MM_dd_HH_mm_ss";

		private readonly IDDK _ddk;
		private readonly ICMDevice _device;
		private readonly ISystemCheckControl _control;
		private readonly DriverLogger _logger;
		private readonly string _instrumentName;
		private readonly string _ipAddress;
		private readonly CMSystemCheckOption _option;
		private readonly CMSystemCheckStatus _status;
		private readonly CMSystemCheckResult _result;
		private readonly ICMSystemCheckControlData _controlData;
		/// <summary>
		/// Options captured when a run starts. CreateSystemInfo reads its Operator, so it must be
		/// set before a report is built.
		/// </summary>
		private CMSystemCheckOptionData _currentOption;
		/// <summary>
		/// Starts at the enum's default value. A normal completion, a confirmed abort or OnError
		/// sets it back to Idle.
		/// </summary>
		private CMSystemCheckRunState _systemCheckState;

		public CMSystemCheck(IDDK ddk, ICMDevice device, ISystemCheckControl control, string instrumentName, string ipAddress, IActionBeforeLogging action)
		{
			_ddk = ddk;
			_device = device;
			_control = control;
			_logger = new DriverLogger(this,instrumentName,action);
			_instrumentName = instrumentName;
			_ipAddress = ipAddress;
			_option = new CMSystemCheckOption(ddk, device);
			_status = new CMSystemCheckStatus(ddk, device);
			_result = new CMSystemCheckResult(ddk, device);
			_controlData = new CMSystemCheckControlData();

			// Initialize registers commands on the device, so _device must already be assigned.
			Initialize();
		}

		private void Initialize()
		{
			// The command's help text is looked up in the PropertyHelp resources under the same
			// ID.
			Dionex.Chromeleon.Symbols.ICommand runCommand = _device.AsIDevice().CreateCommand(RunCommandID, PropertyHelp.ResourceManager.GetString(RunCommandID));
			runCommand.OnPreflightCommand += new CommandEventHandler(OnPreflightRunCommand);
			runCommand.OnCommand += new CommandEventHandler(OnRunCommand);

			Dionex.Chromeleon.Symbols.ICommand abortCommand = _device.AsIDevice().CreateCommand(AbortCommandID, PropertyHelp.ResourceManager.GetString(AbortCommandID));
			abortCommand.OnPreflightCommand += new CommandEventHandler(OnPreflightAbortCommand);
			abortCommand.OnCommand += new CommandEventHandler(OnAbortCommand);
		}

		/// <summary>
		/// The checks run in order: manual run context, simulation mode, idle run state, then
		/// controller readiness. The first check that fails is logged at Error level and the later
		/// checks are skipped.
		/// </summary>
		private void OnPreflightRunCommand(CommandEventArgs args)
		{
			if(args.RunContext.IsManual == false)
			{
				_logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_SystemCheckInMethod, args.Command.Name));
				return;
            }
			if (_control.IsSimulationMode)
			{
				_logger.LogMessage(EAuditLevel.Error, Message.ERROR_NotAvalilableOnDemo);
				return;
			}
			if (_systemCheckState != CMSystemCheckRunState.Idle)
			{
				_logger.LogMessage(EAuditLevel.Error, Message.ERROR_DuplicateSystemCheck);
				return;
			}
			if ( _control.IsReadyForSystemCheck(_controlData) ==false)
			{
				_logger.LogMessage(EAuditLevel.Error, Message.ERROR_InstrumentNotReadyForSystemCheck);
				return;
			}
		}

		/// <summary>
		/// Starts the check without repeating the preflight checks.
		/// </summary>
		private void OnRunCommand(CommandEventArgs args)
		{
			StartSystemCheck();
		}

		/// <summary>
		/// An abort applies only to a run that is StartTriggered or Running. A second abort, or an
		/// abort before any start, is logged.
		/// </summary>
		private void OnPreflightAbortCommand(CommandEventArgs args)
		{
			if (args.RunContext.IsManual == false)
			{
				_logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_SystemCheckInMethod, args.Command.Name));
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
			// Locking on this instance keeps a locked poll in UpdateStatus from running in the
			// middle of a start or an abort.
			lock (this)
			{
				// The state is set to StartTriggered before the controller starts. A poll that
				// comes while the controller still reports Idle then waits instead of failing.
				_systemCheckState = CMSystemCheckRunState.StartTriggered;
				_currentOption = _option.GetSystemCheckOption();
				_control.SetSystemCheckOption(_controlData, _currentOption);
				_control.StartSystemCheck(_controlData);
				// This immediate update may already move the state to Running if the controller
				// reports it.
				OnUpdate();
			}
		}

		private void AbortSystemCheck()
		{
			lock (this)
			{
				// Setting Aborting first lets OnUpdate treat a later Idle from the controller as
				// the end of the abort.
				_systemCheckState = CMSystemCheckRunState.Aborting;
				_control.AbortSystemCheck(_controlData);
			}
		}

		public CMSystemCheckRunState CMSystemCheckRunState
        {
			get
            {
				return _systemCheckState;
            }
        }

		#region ICMSystemCheck Members

		/// <summary>
		/// Does nothing when no run is active or an abort is already pending, so callers may call
		/// it repeatedly.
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
			var state = _control.GetSystemCheckState(_controlData);
			// While the driver sees no run, a Running controller means a check was started
			// somewhere else. That check is aborted and _systemCheckState is left unchanged.
			if (this._systemCheckState == CMSystemCheckRunState.Idle)
			{
				if (state== SystemCheckState.Running)
				{
					_logger.LogMessage(EAuditLevel.Debug, "Systemcheck is started unexpectedly, abort current systemcheck.");
					_control.AbortSystemCheck(_controlData);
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
		/// Transitions, as driver state/controller state: any/Error goes to OnError; Aborting/Idle
		/// goes to Idle and resets the status; Aborting/Running goes to OnError; Aborting/other
		/// waits; a non-Aborting state with Stopping goes to OnError; StartTriggered/Idle waits;
		/// StartTriggered/Running goes to Running; Running/Running waits; Running/Idle runs
		/// post-processing; every other pair falls through to OnError.
		/// </summary>
		private void OnUpdate()
		{
			var state = _control.GetSystemCheckState(_controlData);
			var status = _control.GetSystemCheckStatus(_controlData);
			// The status object is refreshed on every poll, before any transition and also in
			// error cases. The cast yields null if the status is not a CMSystemCheckStatusData.
			_status.Update(status as CMSystemCheckStatusData, state);
			if (state == SystemCheckState.Error)
			{
				OnError();
				return;
			}
			if (_systemCheckState == CMSystemCheckRunState.Aborting)
			{
				if (state == SystemCheckState.Idle)
				{
					_systemCheckState = CMSystemCheckRunState.Idle;
					_status.UpdateInitialize();
					return;
				}
				if (state== SystemCheckState.Running)
				{
					OnError();
                }
                return;
			}
			else
			{
				if (state== SystemCheckState.Stopping)
				{
					OnError();
					return;
				}
				if (_systemCheckState == CMSystemCheckRunState.StartTriggered)
				{
					if (state== SystemCheckState.Idle)
					{
						return;
					}
					if (state== SystemCheckState.Running)
					{
						_systemCheckState = CMSystemCheckRunState.Running;
						return;
					}
				}
				else if (_systemCheckState == CMSystemCheckRunState.Running)
				{
					if (state== SystemCheckState.Running)
					{
						return;
					}
					if (state == SystemCheckState.Idle)
					{
						DoPostProcess();
						return;
					}
				}
				OnError();
			}
		}

		/// <summary>
		/// Reads the controller state again instead of taking it as a parameter.
		/// </summary>
		private void OnError()
		{
			var state = _control.GetSystemCheckState(_controlData);
			_logger.LogMessage(EAuditLevel.Debug, string.Format(ErrorIllegalConditionFormat, _systemCheckState, state));
			_logger.LogMessage(EAuditLevel.Message, Message.ERROR_SystemCheckStoppedByError);
			// If the controller is still running, it is aborted and the driver goes to Aborting,
			// so the next poll finishes the cycle. Otherwise the driver goes straight back to
			// Idle.
			if (state==SystemCheckState.Running)
            {
				AbortSystemCheck();
			}
            else
            {
				_systemCheckState = CMSystemCheckRunState.Idle;
            }
		}

		/// <summary>
		/// The order matters: the report is built while _currentOption still holds this run's
		/// options, and the state returns to Idle only after the file is written.
		/// </summary>
		private void DoPostProcess()
		{
			var report = this.CreateReport();
			_result.Update(report);
			Save(report);
			_status.UpdateFinishState();
			_systemCheckState = CMSystemCheckRunState.Idle;
		}

		/// <summary>
		/// Save report as a file.
		/// </summary>
		private void Save(ApplicationSystemCheckReport report)
		{
			var ipAddress = this._ipAddress.Replace(".", "_");
			var rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			rootFolder = Path.Combine(rootFolder, _folderPath);
			rootFolder = Path.Combine(rootFolder, ipAddress);

			// The previous latest report is copied aside before the new report overwrites it.
			this.DeleteLatestApplicationSystemCheckReport(rootFolder);
			this.SaveApplicationSystemCheckReport(report, rootFolder);
		}



		private void SaveApplicationSystemCheckReport(ApplicationSystemCheckReport report, string folderPath)
		{
			var fileName = Path.Combine(folderPath, _latestFileName + _fileExtension);

			// Any failure, including a serialization error, is only traced, and the run still
			// finishes as normal.
			try
			{
				_logger.Trace("Save current Result in this file:" + fileName);

				//Create Folder
				Directory.CreateDirectory(folderPath);

				//Serialize
				var serializer = new XmlSerializer(typeof(ApplicationSystemCheckReport));
				// An empty prefix mapped to an empty namespace stops XmlSerializer from adding its
				// default xsi and xsd namespace declarations to the root element.
				var xmlnsEmpty = new XmlSerializerNamespaces();
				xmlnsEmpty.Add(string.Empty, string.Empty);

				System.Text.Encoding enc = Encoding.UTF8;

				// Passing false overwrites the file instead of appending to it.
				using (StreamWriter sw = new StreamWriter(fileName, false, enc))
				{
					serializer.Serialize(sw, report, xmlnsEmpty);
				}
			}
			catch (Exception e)
			{
				_logger.Trace(e.Message);
			}

		}

		/// <summary>
		/// Copies the current latest report to a timestamped name. The original file stays in place
		/// and is overwritten afterwards by SaveApplicationSystemCheckReport.
		/// </summary>
		private void DeleteLatestApplicationSystemCheckReport(string rootFolder)
		{
			var latestFile =Path.Combine(rootFolder, _latestFileName + _fileExtension); ;
			if (File.Exists(latestFile))
			{
				ApplicationSystemCheckReport latestReport = new ApplicationSystemCheckReport();
				try
				{
					var serializer = new XmlSerializer(typeof(ApplicationSystemCheckReport));
					using (var fileStream = new FileStream(latestFile, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						latestReport = serializer.Deserialize(fileStream) as ApplicationSystemCheckReport;
					}

				}
				catch (DirectoryNotFoundException ex)
				{
					System.Diagnostics.Trace.WriteLine(ex.Message);
					latestReport = null;
				}
				catch (FileNotFoundException fex)
				{
					System.Diagnostics.Trace.WriteLine(fex.Message);
					latestReport = null;
				}
				catch (IOException iex)
				{
					System.Diagnostics.Trace.WriteLine(iex.Message);
					latestReport = null;
				}
				catch (InvalidOperationException oex)
				{
					System.Diagnostics.Trace.WriteLine(oex.Message);
					latestReport = null;
				}

				// The timestamp comes from the stored DateChecked if the old report parsed and has
				// a summary. Otherwise it comes from the file's last write time, already in
				// _renameFormat.
				var value = (latestReport != null && latestReport.CheckSummary != null)
					? latestReport.CheckSummary.DateChecked
					: File.GetLastWriteTime(latestFile).ToString(_renameFormat);
				DateTime latestDate;
				// A DateChecked in any format the current culture can parse is normalized to
				// _renameFormat. A value that neither parse accepts is used unchanged as the
				// suffix.
				if (DateTime.TryParse(value, out latestDate))
				{
					value = latestDate.ToString(_renameFormat);
				}
				else if (DateTime.TryParseExact(value, "MM/dd/yyyy hh:mm:ss tt", null, System.Globalization.DateTimeStyles.None, out latestDate))
				{
					value = latestDate.ToString(_renameFormat);
				}


				var tempFileName = string.Format("{0}_{1}", _latestFileName, value);
				var tempFile = Path.Combine(rootFolder, tempFileName + _fileExtension);
				try
				{
					// The copy never overwrites. If an archive with the same timestamp already
					// exists, the IOException is logged at Debug level and that archive is kept.
					File.Copy(latestFile, tempFile);
				}
				catch (IOException e)
				{
					_logger.LogMessage(EAuditLevel.Debug, e.Message);
				}
				catch (ArgumentException e)
				{
					_logger.LogMessage(EAuditLevel.Debug, e.Message);
				}
				catch (UnauthorizedAccessException e)
				{
					_logger.LogMessage(EAuditLevel.Debug, e.Message);
				}
				catch (NotSupportedException e)
				{
					_logger.LogMessage(EAuditLevel.Debug, e.Message);
				}

				// This is logged whether or not the copy succeeded.
				_logger.Trace("Rename latest file:" + tempFile);
			}
		}


		#region SystemCheck report

		private ApplicationSystemCheckReport CreateReport()
		{
			// The raw result XML is stored whole in CBMResult and is also parsed for the system
			// info and the summary.
			var xml = _control.GetSystemCheckResult(_controlData);
			var report = new ApplicationSystemCheckReport();
			report.SystemInfo = this.CreateSystemInfo(xml);

			report.CBMResult = new CBMResult();
			report.CBMResult.XML = xml;

			report.CheckSummary = this.CreatreCheckSummary(xml);

			return report;
		}

		private SystemInfo CreateSystemInfo()
		{
			// The driver name and version start as this assembly's file version info.
			// CreateSystemInfo(string) replaces them when result XML is present.
			var fileInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			return new SystemInfo
			{
				ApplicatiobVersion = new Version(0, 0, 0, 0).ToString(),
				ApplicationName = "This report is created by calvetix UC.Net driver.",
				DriverName = fileInfo.ProductName,
				DriverVersion = fileInfo.ProductVersion,
				ComputerName = Environment.MachineName,
				InstrumentName = this._instrumentName,
				Performer = _currentOption.Operator
			};
		}

		private SystemInfo CreateSystemInfo(string xml)
		{
			var info = this.CreateSystemInfo();

			// Without XML, the driver name and version from the assembly are kept.
			if (string.IsNullOrEmpty(xml))
			{
				return info;
			}

			//resolve CBM information
			var root = XElement.Parse(xml);
			// If there is no CheckSummary element, root becomes null and both fields below become
			// empty strings, replacing the assembly values.
			if (root != null)
				root = root.Element("CheckSummary");

			info.DriverName = GetElementValue(root, "SoftwareName");
			info.DriverVersion = GetElementValue(root, "SoftwareVersion");
			return info;
		}
		static string GetElementValue(XElement element, string nodeName)
		{
			if (element == null)
			{
				return "";
			}
			var child = element.Element(nodeName);
			if (child == null)
			{
				return "";
			}
			return element.Element(nodeName).Value;
		}


		/// <summary>
		/// Returns null when the XML is empty or its root does not match SystemCheckReport.
		/// </summary>
		private ApplicationSystemCheckSummary CreatreCheckSummary(string cbmReport)
		{
			var result = this.DeserializeSystemCheckReport(cbmReport);
			if (result == null)
			{
				return null;
			}
			return new ApplicationSystemCheckSummary
			{
				DateChecked = result.CheckSummary.DateChecked,
				Result = result.CheckSummary.Result
			};
		}

		private SystemCheckReport DeserializeSystemCheckReport(string cbmReport)
		{
			if (string.IsNullOrEmpty(cbmReport))
			{
				return null;
			}
			XmlReaderSettings set = new XmlReaderSettings();
			StringReader reader = new StringReader(cbmReport);
			XmlReader xmlReader = XmlReader.Create(reader, set);

			XmlSerializer seri = new XmlSerializer(typeof(SystemCheckReport));
			// CanDeserialize checks whether the reader's root element is one this type accepts. On
			// a mismatch the problem is logged and null is returned instead of deserializing.
			if (seri.CanDeserialize(xmlReader) == false)
			{
				_logger.LogMessage(EAuditLevel.Debug, "Failed to deserialize SystemCheckReport.");
				_logger.LogMessage(EAuditLevel.Message, "SystemCheckReport is not correct.");
				return null;
			}
			return seri.Deserialize(xmlReader) as SystemCheckReport;
		}

		#endregion
	}
}
