/*
 * Runs an instrument system check: two device commands start and abort it, and status updates
 * drive a small state machine until the instrument finishes or fails. The Run command copies the
 * option struct into the instrument control, starts the check and sets the driver state to
 * StartTriggered. Each UpdateStatus call compares that state with the instrument's own state, then
 * advances the run, finishes it or fails it. When a running check returns to idle, the raw result
 * is wrapped with driver and computer details, shown through the result struct and written as XML
 * under the common application data folder, after the previous file is copied aside under a
 * date-stamped name. Every change of the driver state happens while the instance lock is held.
 */
using System;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.Property;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver.Resources;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using System.Reflection;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver.SystemCheck
{
	public class CMSystemCheck : ICMSystemCheck
	{

		/// <summary>
		/// Command IDs registered on the device; the same strings are the resource keys for the
		/// commands' help text.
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
		/// Options captured when the check starts; CreateSystemInfo later reads its Operator as the
		/// report's performer.
		/// </summary>
		private CMSystemCheckOptionData _currentOption;
		/// <summary>
		/// The driver's own view of the run (Idle, StartTriggered, Running, Aborting), checked
		/// against the instrument's SystemCheckState on each update.
		/// </summary>
		private CMSystemCheckRunState _systemCheckState = CMSystemCheckRunState.Idle;

		private static readonly string ErrorIllegalConditionFormat = "On error in CMSystemCheck: _systemCheckState={0}, _status.RunState={1}";

		public CMSystemCheck(IDDK ddk, ICMDevice device, ISystemCheckControl control, string instrumentName, string ipAddress)
		{
			this._ddk = ddk;
			this._device = device;
			this._control = control;
			this._logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(device.AsIDevice()));
			this._instrumentName = instrumentName;
			this._ipAddress = ipAddress;

			this._option = new CMSystemCheckOption(ddk, device);
			this._status = new CMSystemCheckStatus(ddk, device);
			this._result = new CMSystemCheckResult(ddk, device);

			Initialize();
		}

		private void Initialize()
		{
			// Each command gets a preflight handler that checks preconditions and an execution
			// handler that does the work.
			ICommand run = _device.AsIDevice().CreateCommand(CMSystemCheck.RunCommandID, PropertyHelp.ResourceManager.GetString(CMSystemCheck.RunCommandID));
			run.OnPreflightCommand += new CommandEventHandler(this.OnPreflightRunCommand);
			run.OnCommand += new CommandEventHandler(this.OnRunCommand);

			ICommand abort = _device.AsIDevice().CreateCommand(CMSystemCheck.AbortCommandID, PropertyHelp.ResourceManager.GetString(CMSystemCheck.AbortCommandID));
			abort.OnPreflightCommand += new CommandEventHandler(this.OnPreflightAbortCommand);
			abort.OnCommand += new CommandEventHandler(this.OnAbortCommand);
		}
		#region mmi

		private void OnPreflightRunCommand(CommandEventArgs args)
		{
			// Both Run and Abort are reported with an Abort-level audit message when issued from a
			// method run rather than manual control.
			if (!args.RunContext.IsManual)
			{
				this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_SystemCheckInMethod);
				return;
			}

			// A second Run is refused while a check is start-triggered, running or aborting.
			if (this._systemCheckState != CMSystemCheckRunState.Idle)
			{
				this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_DuplicateSystemCheck);
				return;
			}

			if (!_control.IsReadyForSystemCheck())
			{
				this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_InstrumentNotReadyForSystemCheck);
				return;
			}
		}

		private void OnRunCommand(CommandEventArgs args)
		{
			StartSystemCheck();
		}

		private void OnPreflightAbortCommand(CommandEventArgs args)
		{
			if (!args.RunContext.IsManual)
			{
				this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_SystemCheckInMethod);
				return;
			}

			// Abort is refused when an abort is already pending or nothing has been started, so
			// only StartTriggered and Running can be aborted.
			if (this._systemCheckState == CMSystemCheckRunState.Aborting)
			{
				this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_DuplicateSystemCheckAbort);
				return;
			}
			if (this._systemCheckState == CMSystemCheckRunState.Idle)
			{
				this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_SystemCheckIsNotStarted);
				return;
			}
		}

		private void OnAbortCommand(CommandEventArgs args)
		{
			AbortSystemCheck();
		}
		#endregion

		private void StartSystemCheck()
		{
			// The lock serializes start, abort and status handling; C# locks are reentrant, so
			// AbortSystemCheck called from OnError inside OnUpdate does not block.
			lock (this)
			{
				// The state is set before the instrument starts, so the OnUpdate at the end sees
				// StartTriggered; if the instrument still reports Idle, it just waits for a later
				// update.
				_systemCheckState = CMSystemCheckRunState.StartTriggered;

				_currentOption = _option.GetSystemCheckOption();
				_control.SetSystemCheckOption(_currentOption);
				_control.StartSystemCheck();
				OnUpdate();
			}
		}
		private void AbortSystemCheck()
		{
			lock (this)
			{
				// The driver stays in Aborting until an update sees the instrument idle (back to
				// Idle) or still running (handled as an error).
				_systemCheckState = CMSystemCheckRunState.Aborting;
				_control.AbortSystemCheck();
			}
		}
		#region ICMSystemCheck Member

		public CMSystemCheckRunState CMSystemCheckRunState
		{
			get
			{
				return _systemCheckState;
			}
		}

		/// <summary>
		/// Silently ignores the cases that the Abort command's preflight would report, then aborts
		/// the same way the command does.
		/// </summary>
		public void Abort()
		{
			if (this._systemCheckState == CMSystemCheckRunState.Aborting)
			{
				return;
			}
			if (this._systemCheckState == CMSystemCheckRunState.Idle)
			{
				return;
			}

			AbortSystemCheck();
		}
		#endregion

		public void UpdateStatus()
		{
			SystemCheckState checkState = _control.GetSystemCheckState();
			// If the driver thinks no check is running but the instrument reports one, the
			// instrument's check is aborted and the driver state stays Idle.
			if (this._systemCheckState == CMSystemCheckRunState.Idle)
			{
				if (checkState == SystemCheckState.Running)
				{
					_logger.LogMessage(EAuditLevel.Message, "Systemcheck is started unexpectedly, abort current systemcheck.");
					_control.AbortSystemCheck();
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
			//Get SystemCheck State
			SystemCheckState checkState = _control.GetSystemCheckState();
			// The status struct is refreshed before any decision, so it shows the latest reading
			// even when the run ends in an error.
			_status.Update(_control.GetSystemCheckStatus(), checkState);

			// The instrument reporting Error is treated as a failure whatever the driver state,
			// even during a requested abort.
			if (checkState == SystemCheckState.Error)
			{
				OnError();
				return;
			}

			// While aborting: instrument Idle means the abort completed, Running goes to OnError,
			// and any other state leaves Aborting for the next update.
			if (_systemCheckState == CMSystemCheckRunState.Aborting)
			{
				if (checkState == SystemCheckState.Idle)
				{
					_systemCheckState = CMSystemCheckRunState.Idle;
					_status.UpdateStartState();
					return;
				}
				else if (checkState == SystemCheckState.Running)
				{
					OnError();
					return;
				}
				return;

			}
			else
			{
				if (checkState == SystemCheckState.Error)
				{
					OnError();
					return;
				}

				// Outside Aborting: StartTriggered with Idle waits, StartTriggered with Running
				// becomes Running, Running with Running continues, Running with Idle means
				// finished; every other combination reaches OnError.
				if (_systemCheckState == CMSystemCheckRunState.StartTriggered)
				{
					if (checkState == SystemCheckState.Idle)
					{
						//Running to start.
						return;
					}
					else if (checkState == SystemCheckState.Running)
					{
						//Start.
						_systemCheckState = CMSystemCheckRunState.Running;
						return;
					}
				}
				if (_systemCheckState == CMSystemCheckRunState.Running)
				{
					if (checkState == SystemCheckState.Running)
					{
						return;
					}
					else if (checkState == SystemCheckState.Idle)
					{
						DoPostProcess();
						return;
					}
				}
				OnError();
				return;
			}
		}
		private void OnError()
		{
			// Re-reads the instrument state: if it is still running, the check is aborted and the
			// driver is left in Aborting so later updates follow that path; otherwise the driver
			// returns to Idle.
			SystemCheckState checkState = _control.GetSystemCheckState();
			_logger.LogMessage(EAuditLevel.Message, string.Format(CMSystemCheck.ErrorIllegalConditionFormat, this._systemCheckState, checkState));
			_logger.LogMessage(EAuditLevel.Error, Message.ERROR_SystemCheckStoppedByError);
			if (checkState == SystemCheckState.Running)
			{
				AbortSystemCheck();
				return;
			}
			else
			{
				this._systemCheckState = CMSystemCheckRunState.Idle;
			}
		}
		private void DoPostProcess()
		{
			// Save copies the previous latest file aside before overwriting it, and the driver
			// returns to Idle only after the result struct is updated and the file is written.
			ApplicationSystemCheckReport report = CreateReport();
			_result.Update(report);
			Save(report);
			_status.UpdateFinishState();
			_systemCheckState = CMSystemCheckRunState.Idle;
		}
		private ApplicationSystemCheckReport CreateReport()
		{
			string rawReport = _control.GetSystemCheckResult();
			ApplicationSystemCheckReport report = new ApplicationSystemCheckReport();
			report.SystemInfo = CreateSystemInfo();
			report.CBMResult = new CBMResult();
			report.CBMResult.XML = rawReport;
			// CheckSummary is null when the raw XML can't be deserialized, while the raw XML is
			// still kept in CBMResult.
			report.CheckSummary = CreatreCheckSummary(rawReport);
			return report;
		}
		private SystemInfo CreateSystemInfo()
		{
			// Driver name and version come from the file version of the executing assembly;
			// ApplicationVersion is always 0.0.0.0.
			FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

			return new SystemInfo()
			{
				ApplicatiobVersion = new Version(0, 0, 0, 0).ToString(),
				ApplicationName = "This report is created by calvetix RC.Net driver.",
				DriverName = info.ProductName,
				DriverVersion = info.ProductVersion,
				ComputerName = System.Environment.MachineName,
				InstrumentName = this._instrumentName,
				Performer = _currentOption.Operator
			};
		}

		private ApplicationSystemCheckSummary CreatreCheckSummary(string cbmReport)
		{
			SystemCheckReport systemCheck = DeserializeSystemCheckReport(cbmReport);
			if (systemCheck == null)
			{
				return null;
			}
			else
			{
				return new ApplicationSystemCheckSummary()
				{
					DateChecked = systemCheck.CheckSummary.DateChecked,
					Result = systemCheck.CheckSummary.Result
				};
			}

		}


		private SystemCheckReport DeserializeSystemCheckReport(string cbmReport)
		{
			// Returns null after logging for an empty string, a root element the serializer
			// doesn't accept, or an XML error inside the body.
			XmlReaderSettings settings = new XmlReaderSettings();
			StringReader reader = new StringReader(cbmReport);
			XmlReader xr = XmlReader.Create(reader, settings);
			XmlSerializer serializer = new XmlSerializer(typeof(SystemCheckReport));
			// CanDeserialize only checks the root element; an error inside the document is caught
			// at Deserialize below.
			if (string.IsNullOrEmpty(cbmReport) || !serializer.CanDeserialize(xr))
			{
				_logger.LogMessage(EAuditLevel.Message, "Failed to deserialize SystemCheckReport.");
				_logger.LogMessage(EAuditLevel.Error, "SystemCheckReport is not correct.");
				return null;
			}
			SystemCheckReport systemCheckReport;
			try
			{
				systemCheckReport = serializer.Deserialize(xr) as SystemCheckReport;
			}
			catch (InvalidOperationException ex)
			{
				_logger.LogMessage(EAuditLevel.Message, "Failed to deserialize SystemCheckReport. " + ex.Message);
				_logger.LogMessage(EAuditLevel.Error, "SystemCheckReport is not correct.");
				return null;
			}
			return systemCheckReport;
		}

		/// <summary>
		/// Reports are stored under
		/// CommonApplicationData/Calvetix/CmDriver2/SystemCheck/&lt;address&gt;, where
		/// SystemCheck.lscx is the newest report.
		/// </summary>
		private static readonly string _folderPath = "Calvetix/CmDriver2/SystemCheck";

		private static readonly string FileExtension = ".lscx";
		private static readonly string LatestFileName = "SystemCheck";


		/// <summary>
		/// Pattern for archived copies, giving names of the form
		/// SystemCheck_yyyy_MM_dd_HH_mm_ss.lscx.
		/// </summary>
		private static readonly string RenameFormat = "yyyy_MM_dd_HH_mm_ss";

		private void Save(ApplicationSystemCheckReport report)
		{
			// Dots in the IP address become underscores, so each instrument address gets its own
			// folder.
			string replaced = this._ipAddress.Replace(".", "_");
			string path = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			path = System.IO.Path.Combine(path, CMSystemCheck._folderPath);
			path = System.IO.Path.Combine(path, replaced);
			RenameLatestReportFile(path);
			SaveApplicationSystemCheckReport(report, path);
		}

		/// <summary>
		/// Copies the existing SystemCheck.lscx to a dated name, taking the date from that file's
		/// own CheckSummary.DateChecked; the original stays and is overwritten by the save that
		/// follows.
		/// </summary>
		private void RenameLatestReportFile(string rootFolder)
		{
			string latest = System.IO.Path.Combine(rootFolder, LatestFileName + FileExtension);
			if (File.Exists(latest))
			{
				ApplicationSystemCheckReport report = new ApplicationSystemCheckReport();
				// Any read or XML failure leaves report null, so the copy is named without a date.
				try
				{
					XmlSerializer deserializer = new XmlSerializer(typeof(ApplicationSystemCheckReport));
					using (FileStream stream = new FileStream(latest, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						report = (ApplicationSystemCheckReport)deserializer.Deserialize(stream);
					}
				}
				catch (DirectoryNotFoundException ex)
				{
					Trace.WriteLine(ex.Message);
					report = null;
				}
				catch (FileNotFoundException ex)
				{
					Trace.WriteLine(ex.Message);
					report = null;
				}
				catch (IOException ex)
				{
					Trace.WriteLine(ex.Message);
					report = null;
				}
				catch (InvalidOperationException ex)
				{
					Trace.WriteLine(ex.Message);
					report = null;
				}

				// A date the current culture can parse is reformatted; otherwise the exact
				// MM/dd/yyyy hh:mm:ss tt pattern is tried, then the raw text is kept; a null date
				// gives SystemCheck_.lscx.
				string date = (report != null && report.CheckSummary != null) ? report.CheckSummary.DateChecked : null;
				DateTime parsed;
				if (DateTime.TryParse(date, out parsed))
				{
					date = parsed.ToString(RenameFormat);
				}
				else if (DateTime.TryParseExact(date, "MM/dd/yyyy hh:mm:ss tt", null, System.Globalization.DateTimeStyles.None, out parsed))
				{
					date = parsed.ToString(RenameFormat);
				}
				string renamedLatest = string.Format("{0}_{1}", LatestFileName, date);


				string destFilePath = System.IO.Path.Combine(rootFolder, renamedLatest + FileExtension);
				try
				{
					// File.Copy does not overwrite, so if a copy with that name exists, the
					// IOException is only logged and the older copy is kept.
					System.IO.File.Copy(latest, destFilePath);
				}
				catch (IOException ex)
				{
					this._logger.LogMessage(EAuditLevel.Message, ex.Message);
				}
				catch (System.ArgumentException ex)
				{
					this._logger.LogMessage(EAuditLevel.Message, ex.Message);
				}
				catch (System.UnauthorizedAccessException ex)
				{
					this._logger.LogMessage(EAuditLevel.Message, ex.Message);
				}
				catch (System.NotSupportedException ex)
				{
					this._logger.LogMessage(EAuditLevel.Message, ex.Message);
				}
				this._logger.Trace("Rename latest file:" + destFilePath);
			}
		}

		private void SaveApplicationSystemCheckReport(ApplicationSystemCheckReport report, string folderPath)
		{

			string filePath = System.IO.Path.Combine(folderPath, LatestFileName + FileExtension);
			try
			{
				this._logger.Trace("Save current Result in this file:" + filePath);
				// Creates the whole folder path on the first save and leaves an existing folder
				// alone.
				System.IO.Directory.CreateDirectory(folderPath);
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ApplicationSystemCheckReport));
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				// An empty prefix and namespace pair stops XmlSerializer from adding xsi and xsd
				// namespace declarations to the root.
				ns.Add(string.Empty, string.Empty);

				var encoding = System.Text.Encoding.UTF8;
				// Append is false, so any previous SystemCheck.lscx is replaced; the file is
				// written as UTF-8.
				using (var tw = new System.IO.StreamWriter(filePath, false, encoding))
				{
					serializer.Serialize(tw, report, ns);
				}

			}
			catch (System.Exception ex)
			{
				// A write failure is only traced, and DoPostProcess still marks the check
				// finished.
				this._logger.Trace(ex.Message);
			}
		}
	}
}
