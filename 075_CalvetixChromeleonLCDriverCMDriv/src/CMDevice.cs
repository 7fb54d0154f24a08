/*
 * Bridges a Chromeleon device symbol to a driver control engine. The constructor subscribes to the
 * device's preflight, broadcast and sequence-end events and registers itself as the
 * lost-communication handler and sample receiver. It builds a sample engine and a sequence only
 * when the control engine supports sample sequencing. Preflight events prepare run context data
 * and lock the next sample, and transfer-to-run then dispatches to a sequence, stand-alone, manual
 * or online-flow execution. Runtime broadcasts toggle a wait gate mirrored into the sample engine,
 * and abort-type broadcasts abort the system check and the current sample. Sequence notifications
 * from the control engine become sample entries scheduled on the sequence.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Resources = Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	public class CMDevice : ICMDevice, ICMSampleEntryReciever, ICMDeviceLoggingService, ICMDeviceSystemCommand, ICMRemortPortReciever, ILostConnectionHandler
	{
		private string _instrumentName;
		private Dionex.Chromeleon.Symbols.IDevice _device;
		private ICMControlEngine _controlEngine;
		/// <summary>
		/// Set only when the control engine implements ISystemCheckControl; otherwise it stays
		/// null.
		/// </summary>
		private ICMSystemCheck _systemCheck;

		private ISampleEntriesFactory _sampleEntriesfactory;
		private DriverLogger _logger;
		/// <summary>
		/// Both the sample engine and the sequence stay null when the control engine does not
		/// implement ICMControlEngineSampleSequence.
		/// </summary>
		private SampleEngine _sampleEngine;
		private Sequence _sequence;
		private StatusEngine _statusEngine;
		/// <summary>
		/// Backing field for WaitForChromeleon, whose setter also copies the value into the sample
		/// engine.
		/// </summary>
		private bool _waitForChromeleon = false;
		private IDDK _ddk;
		private IConfiguration _configuration;
		private IInputPort_Provider _remoteStartPort;
		
		/// <summary>
		/// Passed to StatusEngine as its polling interval, so status is polled once per second.
		/// </summary>
		private readonly int STATUS_POLLING_INTERVAL_MS = 1000;

		public CMDevice(string instrumentName, IDDK ddk, Dionex.Chromeleon.Symbols.IDevice device, ICMControlEngine controlEngine, IConfiguration configuration, ISampleEntriesFactory sampleEntriesFactory, IInputPort_Provider  remoteStartPort, string commonApplicationDataFolder)
		{
			_configuration = configuration;
			string connectionInfo = configuration.ConnectionInfo;
			SequenceProcessInfo sequenceProcessInfo = configuration.GetSequenceProcessInfo();
			
			_instrumentName = instrumentName;
			_ddk = ddk;
			_device = device;
			_controlEngine = controlEngine;
			// Registered early so a lost connection reaches NotifyLostCommunication, which stops
			// the status and sample engines.
			_controlEngine.SetLostCommunicationHandler(this);
			_sampleEntriesfactory = sampleEntriesFactory;
			_remoteStartPort = remoteStartPort;

			// The logger name joins the instrument name and device number; for instrument "LC1"
			// and device number 3 it is "LC1_DeviceNumber:3".
			_logger = new DriverLogger(this, string.Format("{0}_DeviceNumber:{1}", instrumentName, _controlEngine.GetDeviceNumber()), new DeviceAuditActionBeforeLogging(_device));
			ICMControlEngineSampleSequence controlEngineSampleSequence = controlEngine as ICMControlEngineSampleSequence;
			if (controlEngineSampleSequence != null)
			{
				// Makes this object the target of NotifySequenceStart, NotifySequenceChange and
				// the remote-start notifications.
				controlEngineSampleSequence.SetReciever(this);
			}

			_device.OnBroadcast += OnBroadcast;
			_device.OnTransferPreflightToRun += OnTransferPreflightToRun;
			_device.OnBatchPreflightBegin += OnBatchPreflightBegin;
			_device.OnBatchPreflightEnd += OnBatchPreflightEnd;
			_device.OnPreflightBegin += OnPreflightBegin;
			_device.OnPreflightEnd += OnPreflightEnd;
			_device.OnSequenceEnd += OnSequenceEnd;
			_device.OnPreflightBroadcast += OnPreflightBroadcast;

			if (controlEngine is ISystemCheckControl)
			{
				_systemCheck = new CMSystemCheck(
				ddk, this, controlEngine as ISystemCheckControl,
				instrumentName, connectionInfo,
				new DeviceAuditActionBeforeLogging(_device),
				commonApplicationDataFolder);
			}

			// Order matters here: the sample engine must exist before InitializeSequence, because
			// the Sequence is built with it.
			InitializeSampleEngine();
			InitializeSequence(sequenceProcessInfo);
		}

		private void InitializeSampleEngine()
		{
			// Disposes any existing engine before replacing it, so two engines never run at once.
			if (_sampleEngine != null)
			{
				_sampleEngine.Dispose();
				_sampleEngine = null;
			}
			ICMControlEngineSampleSequence controlEngineSampleSequence = _controlEngine as ICMControlEngineSampleSequence;
			if (controlEngineSampleSequence == null)
			{
				return;
			}
			_sampleEngine = new SampleEngine(_instrumentName, controlEngineSampleSequence);
		}

		private void InitializeSequence(SequenceProcessInfo sequenceProcessInfo)
		{
			ICMControlEngineSampleSequence controlEngineSampleSequence = _controlEngine as ICMControlEngineSampleSequence;
			if (controlEngineSampleSequence == null)
			{
				return;
			}
			_sequence = new Sequence(_instrumentName, controlEngineSampleSequence, _sampleEngine, sequenceProcessInfo);
		}

		private void InitializeStatusEngine()
		{
			if (_statusEngine != null)
			{
				_statusEngine.Dispose();
				_statusEngine = null;
			}

			var controlEngineStatus = _controlEngine as ICMControlEngineStatus;
			if (controlEngineStatus == null)
				return;

			// For instrument "LC1" the engine is named
			// "Calvetix.ChromeleonLCDriver.LC1.StatusEngine" and receives the system check and
			// logger along with the status interface.
			_statusEngine = new StatusEngine("Calvetix.ChromeleonLCDriver." + _instrumentName + ".StatusEngine", STATUS_POLLING_INTERVAL_MS, controlEngineStatus, _systemCheck, _logger);
		}

		public string Name { get { return _instrumentName; } }

		#region ICMDevice
		public Dionex.Chromeleon.Symbols.IDevice AsIDevice()
		{
			return _device;
		}

		/// <summary>
		/// Starts with CleanUp, so each Connect gets a fresh status engine and restarted sample
		/// engine, and the sequence is cleared. This all happens before the control engine's own
		/// Connect. Returns false if the engine lacks ICMControlEngineSystem, and on a failed
		/// connect calls Disconnect to stop the engines again.
		/// </summary>
		public bool Connect()
		{
			CleanUp();
			InitializeStatusEngine();
			_sampleEngine.StartEngine();
			_sequence.Clear();

			ICMControlEngineSystem controlEngineSystem = _controlEngine as ICMControlEngineSystem;
			if (controlEngineSystem == null)
			{
				return false;
			}
			if (!controlEngineSystem.Connect())
			{
				Disconnect();
				return false;
			}
			return true;
		}

		public void Disconnect()
		{
			// The local engines are stopped even when the control engine offers no system
			// interface to disconnect.
			CleanUp();
			ICMControlEngineSystem controlEngineSystem = _controlEngine as ICMControlEngineSystem;
			if (controlEngineSystem == null)
			{
				return;
			}
			controlEngineSystem.Disconnect();
		}

		private void CleanUp()
		{
			TerminateStatusEngine();
			_sampleEngine.StopEngine();
		}

		public void Exit()
		{
			// Disconnects first, then disposes the sample engine and sets the field to null.
			Disconnect();
			TerminateSampleEngine();
		}

		/// <summary>
		/// Does nothing unless the control engine implements ICMResetControl. Otherwise it aborts
		/// the sample, logs the abort command and stops the engines. It then disconnects through
		/// the reset interface and reconnects through Connect, whose result is ignored.
		/// </summary>
		public void Reset()
		{
			ICMResetControl controlEngineReset = _controlEngine as ICMResetControl;
			if (controlEngineReset == null)
			{
				return;
			}

			AbortSample();

			_logger.LogMessage(EAuditLevel.Debug, CMDriver.Resources.Message.COMMAND_DoAbortRun);

			CleanUp();
			controlEngineReset.DisconnectWithNoLostCommunication();
			Connect();
		}

		#endregion

		#region ICMDeviceSystemCommand

		public void AbortRun()
		{
			// Aborts the system check before the sample so both are stopped for the same abort
			// command.
			_systemCheck.Abort();
			AbortSample();

			_logger.LogMessage(EAuditLevel.Debug, CMDriver.Resources.Message.COMMAND_DoAbortRun);
		}

		#endregion

		#region ICMDeviceLoggingService
		public DriverLogger Logger { get { return _logger; } }
		#endregion

		/// <summary>
		/// The gate is raised on SampleStart and lowered on SampleEnd, Inject, Release, ClockStop
		/// and BypassBackup, and when a manual or online-flow run starts.
		/// </summary>
		private bool WaitForChromeleon
		{
			get
			{
				return _waitForChromeleon;

			}
			set
			{
				_waitForChromeleon = value;

				if (_sampleEngine == null)
					return;

				_sampleEngine.WaitForChromeleon = _waitForChromeleon;
			}
		}



		#region Event handlers
		
		private void OnSequenceEnd(SequencePreflightEventArgs args)
		{
			_logger.Trace("OnSequenceEnd");
			// Counterpart of the PerformPreSequencePhase call made in NotifySequenceStart.
			_sequence.PerformPostSequencePhase();
		}

		/// <summary>
		/// Checks broadcasts while a run is still in preflight. A Hold is accepted only if
		/// IsExecutableHold allows it, and StopFlow is always reported as unsupported. An Inject at
		/// a non-zero program time is reported, with an extra debug line for manual runs. Other
		/// broadcasts pass silently.
		/// </summary>
		private void OnPreflightBroadcast(BroadcastEventArgs args)
		{
			switch (args.Broadcast)
			{
				case Broadcast.Hold:
					if (IsExecutableHold(args.RunContext))
						return;
					_logger.LogMessage(EAuditLevel.Error, CMDriver.Resources.Message.ERROR_HoldNotSupperted);
					return;
				case Broadcast.StopFlow:
					_logger.LogMessage(EAuditLevel.Error, CMDriver.Resources.Message.ERROR_StopFlowNotSupported);
					return;
				case Broadcast.Inject:
					if (args.RunContext.ProgramTime.HundredthSeconds != 0)
					{
						_logger.LogMessage(EAuditLevel.Error, CMDriver.Resources.Message.ERROR_InvalidInjectionTime);
						if (args.RunContext.IsManual)
						{
							_logger.LogMessage(EAuditLevel.Debug, string.Format(CMDriver.Resources.Message.ERROR_ManualMethodPropertyExecution, "Inject"));
						}
					}
					return;
			}
		}

		/// <summary>
		/// A Hold at program time above zero is rejected. Otherwise steps are scanned in order, and
		/// the first step with positive retention ends the scan as accepted. A Hold that follows an
		/// Inject before any timed step rejects. Example: Inject@0 then Hold@0 gives false; Hold@0
		/// then Inject@0 gives true; Inject@0 then Hold at 50 hundredths gives true, because the
		/// scan stops at the timed step.
		/// </summary>
		private bool IsExecutableHold(IRunContext context)
		{
			if (0 < context.ProgramTime.HundredthSeconds)
			{
				return false;
			}

			bool isAfterInjection = false;

			foreach (IProgramStep step in context.ProgramSteps)
			{
				if (0 < step.Retention.HundredthSeconds)
				{
					return true;
				}

				IBroadcastStep broadcast = step as IBroadcastStep;
				if (broadcast == null)
				{
					continue;
				}
				if (broadcast.Broadcast == Broadcast.Inject)
				{
					isAfterInjection = true;
				}
				else if (broadcast.Broadcast == Broadcast.Hold && isAfterInjection)
				{
					return false;
				}

			}
			return true;
		}

		/// <summary>
		/// Handles broadcasts during the actual run; unlisted and preflight-only broadcasts fall
		/// through to the empty default.
		/// </summary>
		private void OnBroadcast(BroadcastEventArgs args)
		{

			_logger.Trace(string.Format("Broadcast {0} triggered.", args.Broadcast));
			switch (args.Broadcast)
			{
				case Broadcast.SampleStart:
					_sampleEngine.TraceEngineInfos("at OnBroadcast in Samplestart.");
					// SampleStart sets the termination timeout to 120 and raises the wait gate.
					_controlEngine.SetTerminationTimeout(120);
					WaitForChromeleon = true; // set gate;
					break;
				case Broadcast.SampleEnd:
					WaitForChromeleon = false;
					// SampleEnd and ClockStop both lower the gate, leave manual acquisition mode
					// and notify the sample engine.
					SetManualAcqMode(false);
					_sampleEngine.OnSampleEndorClockStop();
					_sampleEngine.TraceEngineInfos("at OnBroadcast in Sampleend.");
					break;
				case Broadcast.Inject:
					WaitForChromeleon = false;
					_sampleEngine.TraceEngineInfos("at OnBroadcast in Inject.");
					break;
				case Broadcast.Release:
					WaitForChromeleon = false;
					break;
				case Broadcast.Exit: // for GLP
				case Broadcast.Reset: // for GLP
				case Broadcast.AbortRunNoSequenceCleanup: // not valid for Chromleon7
				case Broadcast.AbortNoInjectRun: // not valid for Chromleon7
				case Broadcast.AbortOpenFileError: // not valid for Chromleon7
					OnAbortErrorBroadcast();
					break;
				case Broadcast.ClockStop:
					WaitForChromeleon = false;
					SetManualAcqMode(false);
					_sampleEngine.OnSampleEndorClockStop();
					_sampleEngine.TraceEngineInfos("at OnBroadcast in ClockStop.");
					break;
				case Broadcast.BypassBackup: // not valid for Chromleon7
					WaitForChromeleon = false;
					break;
				case Broadcast.Start: // not valid for Chromleon7
				case Broadcast.Hold: // not broadcast in runtime
				case Broadcast.Run: // not broadcast in runtime
				case Broadcast.StopFlow: // not broadcast in runtime
				case Broadcast.Other: // not broadcast in runtime
				case Broadcast.RestoreFlow: // not valid for Chromleon7
				case Broadcast.RemoteEvent: // not valid for Chromleon7
				case Broadcast.Autostart: // not valid for Chromleon7
				case Broadcast.ChangeLocation: // not valid for Chromleon7
				case Broadcast.Located: // not valid for Chromleon7
				case Broadcast.Failed: // not valid for Chromleon7
				case Broadcast.CallProgram: // not valid for Chromleon7
				default: // not valid for Chromleon7
					break;
			}
		}

		/// <summary>
		/// Exceptions are logged without audit instead of propagating out of the broadcast handler.
		/// </summary>
		private void OnAbortErrorBroadcast()
		{
			try
			{
				_systemCheck.Abort();
				AbortSample();
			}
			catch (Exception exception)
			{
				_logger.LogMessageWithoutAudit(EAuditLevel.Debug, "Exception on OnAbortErrorBroadcast" + exception.Message, exception);
			}
		}

		#endregion

		#region Private methods

		private void AbortSample()
		{
			// The sequence is aborted only while busy, and a missing sequence or sample engine is
			// tolerated.
			if (_sequence != null && _sequence.Busy)
			{
				_sequence.Abort();
			}

			if (_sampleEngine == null)
			{
				return;
			}

			_sampleEngine.TraceEngineInfos("start AbortSample.");
			_sampleEngine.AbortRun();
			_sampleEngine.TraceEngineInfos("Finish AbortSample.");
		}

		private void TerminateSampleEngine()
		{
			if (_sampleEngine == null)
			{
				return;
			}

			_sampleEngine.Dispose();
			_sampleEngine = null;
		}

		private void TerminateStatusEngine()
		{
			if (_statusEngine == null)
				return;

			_statusEngine.Dispose();
			_statusEngine = null;
		}

		/// <summary>
		/// Needs the RunContextData attached in OnPreflightBegin and logs and returns without it.
		/// Dispatch is checked in order: sample runs go to the sequence, stand-alone runs download
		/// a method, then the manual-run flag and then the online-flow flag are checked. If none
		/// apply, nothing runs. Any exception is logged as fatal at debug level, not rethrown.
		/// </summary>
		private void OnTransferPreflightToRun(PreflightEventArgs args)
		{
			try
			{
				_logger.Trace("OnTransferPreflightToRun is called");
				RunContextData contextData = args.RunContext.CustomData as RunContextData;
				if (contextData == null)
				{
					_logger.LogMessage(EAuditLevel.Message, "Failed to execute. No custom data on OnTransferPreflightToRun.");
					_logger.LogMessage(EAuditLevel.Debug, CMDriver.Resources.Message.ERROR_FailedToExecuteNoCustomData);
					return;
				}

				if (args.RunContext.IsSample)
				{
					ExecuteSequenceRun();
				}
				else if (args.RunContext.IsStandAlone)
				{
					ExecuteStandAloneProgram(contextData.SystemMethodInfo);
				}
				else if (contextData.SystemMethodInfo.ManualRun)
				{
					ExecuteManualRun(contextData.SystemMethodInfo);
				}
				else if (contextData.SystemMethodInfo.OnlineFlow)
				{
					ExecuteOnlineFlow(contextData.SystemMethodInfo);
				}
			}
			catch (Exception exception)
			{
				_logger.LogMessage(EAuditLevel.Debug, CMDriver.Resources.Message.ERROR_Fatal, exception);
			}
		}

		private void ExecuteSequenceRun()
		{
			_logger.Trace("OnTransferPreflightToRun is called for sequence run.");
			_sequence.ExecuteSequence();
		}

		/// <summary>
		/// Only downloads the method with download-only information and warns; no sample entry is
		/// set, unlike the manual and online-flow paths.
		/// </summary>
		private void ExecuteStandAloneProgram(SystemMethodInfo systemMethodInfo)
		{
			_logger.Trace("OnTransferPreflightToRun is called for execute program.");
			ICMControlEngineSampleSequence controlEngineSampleSequnce = _controlEngine as ICMControlEngineSampleSequence;
			_logger.LogMessage(EAuditLevel.Warning, CMDriver.Properties.Resources.WARNING_StandAloneProgram);
			controlEngineSampleSequnce.Download(systemMethodInfo, UCDownloadInformarion.ForDownloadOnly());
		}

		/// <summary>
		/// Like ExecuteManualRun but with an online-flow entry; manual acquisition mode stays on
		/// until a SampleEnd or ClockStop broadcast.
		/// </summary>
		private void ExecuteOnlineFlow(SystemMethodInfo systemMethodInfo)
		{
			WaitForChromeleon = false;
			_sampleEngine.SetRunSample(SampleEntry.CreateEntryForOnlineFlow(systemMethodInfo));
			SetManualAcqMode(true);
		}

		private void ExecuteManualRun(SystemMethodInfo systemMethodInfo)
		{
			WaitForChromeleon = false;
			_sampleEngine.SetRunSample(SampleEntry.CreateEntryForManualRun(systemMethodInfo));
			SetManualAcqMode(true);
		}

		private void SetManualAcqMode(bool isManual)
		{
			_controlEngine.SetManualAcqMode(isManual);
		}

		private void OnBatchPreflightBegin(BatchPreflightEventArgs args)
		{
			// Requests preflight updates. A system check that is not idle is logged as an error,
			// but the batch is not cancelled.
			args.BatchPreflight.UpdatesWanted = true;

			if (_systemCheck.CMSystemCheckRunState != CMSystemCheckRunState.Idle)
			{
				_logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_StartRun_RunningSystemCheck);
			}
		}

		private void OnBatchPreflightEnd(BatchPreflightEventArgs args)
		{
		}

		private void OnPreflightBegin(PreflightEventArgs args)
		{
			// Context data is created once per run context, keyed by device name, and read later
			// by OnPreflightEnd and OnTransferPreflightToRun.
			if (args.RunContext.CustomData == null)
			{
				args.RunContext.CustomData = new RunContextData(_device.Name);
			}

			// Uses the same lock as NotifySequenceStart, so scheduling a sequence and locking its
			// next sample do not interleave.
			lock (this)
			{
				_sequence.LockNextSample();
			}
		}

		/// <summary>
		/// The manual-execution audit action runs when there is no method info, or when a manual
		/// run is neither online flow nor manual run. In every other case it is cleared.
		/// </summary>
		private void OnPreflightEnd(PreflightEventArgs args)
		{
			RunContextData contextData = args.RunContext.CustomData as RunContextData;
			if (contextData == null)
			{
				return;
			}

			SystemMethodInfo systemMethodInfo = contextData.SystemMethodInfo;
			if (systemMethodInfo == null)
			{
				contextData.ExecuteManualExecutionAuditAction();
				return;
			}

			if (args.RunContext.IsManual && !IsOnlineRun(systemMethodInfo))
			{
				contextData.ExecuteManualExecutionAuditAction();
				return;
			}

			contextData.ClearManualExecutionAuditAction();
		}

		/// <summary>
		/// True when either the OnlineFlow or the ManualRun flag is set.
		/// </summary>
		private bool IsOnlineRun(SystemMethodInfo systemMethodInfo)
		{
			if (systemMethodInfo.OnlineFlow)
				return true;

			if (systemMethodInfo.ManualRun)
				return true;

			return false;
		}


		#endregion

		#region ICMSampleEntryReciever
		public void NotifySequenceStart(ISequencePreflight sequencePreflight)
		{
			// Entries are built from the preflight, the configuration and the remote start port.
			// An empty list skips scheduling, but the pre-sequence phase still runs.
			List<SampleEntry> sampleEntries = _sampleEntriesfactory.CreateSampleEntries(sequencePreflight, _configuration, _remoteStartPort);
			lock (this)
			{
				if (0 < sampleEntries.Count)
				{
					_sequence.ScheduleSequence(sequencePreflight, sampleEntries);
				}
				_sequence.PerformPreSequencePhase();
			}
		}

		public void NotifySequenceChange(int nextNumber, ISequencePreflight sequencePreflight)
		{
			List<SampleEntry> sampleEntries = _sampleEntriesfactory.CreateSampleEntries(sequencePreflight, _configuration, _remoteStartPort);
			// Entries are rebuilt from the whole preflight and handed to the sequence together
			// with nextNumber.
			_sequence.Change(sequencePreflight, sampleEntries, nextNumber);
		}


		/// <summary>
		/// A no-op without a remote start port; otherwise the port input is set to true, and
		/// NotifyClearRemoteStartFlag sets it back to false.
		/// </summary>
		public void NotifyRemoteStart()
		{
			if (_remoteStartPort == null)
			{
				return;
			}
			
			_logger.LogMessage(EAuditLevel.Message, "Remote Inject Started.");
			_remoteStartPort.Update(true);
		}

		public void NotifyClearRemoteStartFlag()
		{
			if (_remoteStartPort == null)
			{
				return;
			}

			_logger.LogMessage(EAuditLevel.Message, "Clear Remote Inject Flag.");
			_remoteStartPort.Update(false);

		}

		#endregion

		#region ILostConnectionHandler

		/// <summary>
		/// Only the status poller and sample engine are stopped; the sequence and the control
		/// engine connection are left as they are.
		/// </summary>
		public void NotifyLostCommunication()
		{
			CleanUp();

		}
		#endregion
	}
}
