/*
 * Connects a Chromeleon device's events to a driver control engine and coordinates the sample
 * engine, sequence and status engine built around it. The constructor subscribes to the device's
 * preflight, broadcast and sequence events. It builds the sample engine and sequence only when the
 * control engine supports ICMControlEngineSampleSequence. The system check must be supplied
 * through SetSystemCheck before Connect, AbortRun, Reset or batch preflight use it. Connect,
 * Disconnect, Reset and lost communication share CleanUp, and Reset chains abort, a bounded wait,
 * cleanup, disconnect and reconnect. Broadcasts drive per-run state: SampleStart sets
 * WaitForChromeleon, while Inject, SampleEnd, ClockStop, Stop and EndOfBatch clear it, and error
 * broadcasts abort the running sample.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class CMDevice : ICMSampleEntryReciever, ICMDeviceLoggingService, ICMDeviceSystemCommand, ICMDevice   , ILostConnectionHandler
    {
        private string _instrumentName;
        private IDevice _device;
        private ICMControlEngine _controlEngine;
        private ICMSystemCheck _systemCheck;
        private ISampleEntriesFactory _sampleEntriesfactory;
        private DriverLogger _logger;
        private SampleEngine _sampleEngine;
        private Sequence _sequence;
        private StatusEngine _statusEngine;
        /// <summary>
        /// Handed to every new StatusEngine as its interval argument.
        /// </summary>
        private readonly int STATUS_POLLING_INTERVAL_MS = 1000;
        /// <summary>
        /// Backing field for WaitForChromeleon; writes through the property are mirrored into the
        /// sample engine.
        /// </summary>
        private bool _waitForChromeleon;
        private IDDK _ddk;
        ICMDeviceRunCondition _runCondition;
        IConfiguration _configuration;


        /// <summary>
        /// Sets up in order: the sequence process info goes to the control engine, this object
        /// becomes its lost-communication handler and, when supported, its sample-entry receiver,
        /// then device events are subscribed and the engines built. The logger is created only
        /// after _controlEngine and _device are assigned, because CreateLogger reads both.
        /// </summary>
        public CMDevice
            (string instrumentName,
            IDDK ddk,
            IDevice device,
            ICMControlEngine controlEngine,
            IConfiguration configuration,
            ISampleEntriesFactory sampleEntriesFactory,
            ICMDeviceRunCondition runCondition
            )
        {
            _configuration = configuration;

            string connectionInfo = configuration.ConnectionInfo;

            SequenceProcessInfo sequenceProcessInfo = configuration.GetSequenceProcessInfo();

            _runCondition = runCondition;


            _instrumentName = instrumentName;
            _ddk = ddk;
            _device = device;
            _controlEngine = controlEngine;

            _controlEngine.SetSequenceProcessInfo(sequenceProcessInfo);

            _controlEngine.SetLostCommunicationHandler(this);
            _sampleEntriesfactory = sampleEntriesFactory;

            _logger = CreateLogger(instrumentName);


            ICMControlEngineSampleSequence controlEngineSampleSequence = controlEngine as ICMControlEngineSampleSequence;
            if ( controlEngineSampleSequence !=null)
            {
                controlEngineSampleSequence.SetReciever(this);
            }


            _device.OnBroadcast += new BroadcastEventHandler(OnBroadcast);
            _device.OnTransferPreflightToRun += new PreflightEventHandler(OnTransferPreflightToRun);
            _device.OnBatchPreflightBegin += new BatchPreflightEventHandler(OnBatchPreflightBegin);
            _device.OnSequenceChange += new SequenceChangeEventHandler(OnSequenceChange);
            _device.OnPreflightBegin += new PreflightEventHandler(OnPreflightBegin);
            _device.OnPreflightEnd += new PreflightEventHandler(OnPreflightEnd);
            _device.OnSequenceEnd += new SequencePreflightEventHandler(OnSequenceEnd);
            _device.OnPreflightBroadcast += new BroadcastEventHandler(OnPreflightBroadcast);

            // InitializeSequence hands the sample engine to the new Sequence, so it must run
            // second. Both leave their field null when the control engine lacks
            // ICMControlEngineSampleSequence.
            InitializeSampleEngine();
            InitializeSequence(sequenceProcessInfo);
        }

        public void SetSystemCheck(ICMSystemCheck systemCheck)
        {
            _systemCheck = systemCheck;
        }

        /// <summary>
        /// Disposes any existing sample engine before creating a new one from the run condition's
        /// initialize-for-run timeout and delay-termination flag.
        /// </summary>
        private void InitializeSampleEngine()
        {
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

            _sampleEngine = new SampleEngine
                (
                    _instrumentName,
                    controlEngineSampleSequence,
                    _runCondition.GetInitializeDeviceForRunTimeoutSec(),
                  _runCondition.NeedDelaytermination                 
                );
        }


        private void InitializeSequence(SequenceProcessInfo sequenceProcessInfo)
        {
            ICMControlEngineSampleSequence controlEngineSampleSequence = _controlEngine as ICMControlEngineSampleSequence;
            if (controlEngineSampleSequence == null)
            {
                return;
            }

            _sequence = new Sequence(_instrumentName, controlEngineSampleSequence, _sampleEngine, sequenceProcessInfo, _runCondition);
        }

        /// <summary>
        /// Runs on every Connect, so the previous status engine is disposed first. The new engine
        /// is named from the instrument name: instrument GC1 gives
        /// Calvetix.ChromeleonGCDriver.GC1.StatusEngine. It also receives the current system check
        /// and logger.
        /// </summary>
        private void InitializeStatusEngine()
        {
            if (_statusEngine != null)
            {
                _statusEngine.Dispose();
                _statusEngine = null;
            }

            ICMControlEngineStatus controlEngineStatus = _controlEngine as ICMControlEngineStatus;
            if (controlEngineStatus == null)
            {
                return;
            }

            _statusEngine = new StatusEngine
                ("Calvetix.ChromeleonGCDriver." + _instrumentName + ".StatusEngine",
                STATUS_POLLING_INTERVAL_MS,
                controlEngineStatus,
                _systemCheck,
                _logger);

        }



        public string Name
        {
            get { return _instrumentName; }
        }

        public IDevice AsIDevice()
        {
            return _device;
        }

        /// <summary>
        /// Starts from a clean state before asking the control engine to connect: the status engine
        /// is recreated, the sample engine restarted and the sequence cleared. Returns false when
        /// the engine has no ICMControlEngineSystem or the connection attempt fails, and in the
        /// failure case tears down again through Disconnect.
        /// </summary>
        public bool Connect()
        {
            CleanUp();
            InitializeStatusEngine();
            _sampleEngine.StartEngine();
            _sequence.Clear();

            ICMControlEngineSystem controlEngineSystem = _controlEngine as ICMControlEngineSystem;
            if ( controlEngineSystem== null)
            {
                return false;
            }

            bool isConnected = controlEngineSystem.Connect();
            if (false == isConnected)
            {
                Disconnect();
                return false;
            }

            return true;
        }



        /// <summary>
        /// Logs the abort-run message only when the sample engine still holds a sample. It then
        /// stops the engines and closes the connection if the control engine supports
        /// ICMControlEngineSystem.
        /// </summary>
        public void Disconnect()
        {
            if (_sampleEngine.HasSample)
            {
                _logger.LogMessage(EAuditLevel.Message, Resources.Message.COMMAND_DoAbortRun);
            }

            CleanUp();

            ICMControlEngineSystem controlEngineSystem = _controlEngine as ICMControlEngineSystem;
            if (controlEngineSystem == null)
            {
                return;
            }

            controlEngineSystem.Disconnect();
        }

        /// <summary>
        /// Final shutdown that disconnects, disposes the sample engine and terminates the control
        /// engine. Connect uses the sample engine, so it cannot follow Exit.
        /// </summary>
        public void Exit()
        {
            Disconnect();
            TerminateSampleEngine();
            _controlEngine.Terminate();
        }


        /// <summary>
        /// Stops activity but keeps the sample engine and sequence objects so that a later Connect
        /// can restart them.
        /// </summary>
        private void CleanUp()
        {
            TerminateStatusEngine();
            _sequence.StopWaiting();
            _sampleEngine.StopEngine();
        }


        /// <summary>
        /// Does nothing unless the control engine implements ICMResetControl. Otherwise it aborts
        /// the system check and the current sample, then waits until the control engine allows
        /// disconnection. After that it cleans up, disconnects through the reset interface and
        /// reconnects.
        /// </summary>
        public void Reset()
        {
            ICMResetControl resetable = _controlEngine as ICMResetControl;
            if (resetable == null)
            {
                return;
            }

            _systemCheck.Abort();



            AbortSample();
            _logger.LogMessage(EAuditLevel.Message, Resources.Message.COMMAND_DoAbortRun);

            ICMControlEngineSampleSequence controlEngine = _controlEngine as ICMControlEngineSampleSequence;
            if (controlEngine != null)
            {
                // 60*60*24*10 = 864000 polls of 100 ms each, so the wait lasts at most 86,400
                // seconds (24 hours) before the reset continues regardless.
                for (int loop = 60 * 60 * 24 * 10; controlEngine.CanDisconnectForRest() == false && 0 < loop ; loop--)
                {
                    Thread.Sleep(100);
                }
            }

            CleanUp();

            resetable.DisconnectWithNoLostCommunication();

            Connect();
        }

        #region ICMDeviceSystemCommand メンバ
        /// <summary>
        /// Same abort steps as Reset without the reconnect: the system check is aborted first, then
        /// the sequence and the sample engine.
        /// </summary>
        public void AbortRun()
        {
            _systemCheck.Abort();
            AbortSample();
            _logger.LogMessage(EAuditLevel.Message, Resources.Message.COMMAND_DoAbortRun);
        }
        #endregion

        public DriverLogger Logger
        {
            get
            {
                return _logger;
            }
        }

        /// <summary>
        /// Setting the flag also copies it into the sample engine when one exists, so the two agree
        /// after every set.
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

                if( _sampleEngine != null)
                {
                    _sampleEngine.WaitForChromeleon = _waitForChromeleon;
                }
            }
        }



        /// <summary>
        /// Runs the sequence's post-sequence phase when the device reports the end of a sequence.
        /// </summary>
        void OnSequenceEnd(SequencePreflightEventArgs args)
        {
            _logger.Trace("OnSequenceEnd");
            _sequence.PerformPostSequencePhase();
        }




        /// <summary>
        /// Checks timetable broadcasts during preflight and reports problems through the logger. A
        /// Hold is reported unless IsExecutableHold accepts it, and StopFlow is always reported. An
        /// Inject at any program time other than zero is also reported; for example, an inject at
        /// 0.50 min (3000 hundredths) logs ERROR_InvalidInjectionTime.
        /// </summary>
        void OnPreflightBroadcast(BroadcastEventArgs args)
        {
            switch (args.Broadcast)
            {
                case Broadcast.Hold:
                    if (IsExecutableHold(args.RunContext))
                    {
                        return;
                    }

                    _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_HoldNotSupperted);

                    break;
                case Broadcast.StopFlow:
                    _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_StopFlowNotSupported);
                    break;
                case Broadcast.Inject:
                    {
                        if (args.RunContext.ProgramTime.HundredthSeconds != 0)
                        {
                            _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidInjectionTime);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A Hold is accepted only at program time zero, and only if no Hold follows an Inject
        /// among the steps scanned before the first step with a retention above zero. For example,
        /// Hold then Inject at time zero returns true. Inject then Hold returns false, and a Hold
        /// at 0.10 min returns false at once.
        /// </summary>
        private bool IsExecutableHold(IRunContext context)
        {
            if (0 < context.ProgramTime.HundredthSeconds)
            {
                return false;
            }

            bool afterInject = false;
            foreach (IProgramStep programStep in context.ProgramSteps)
            {
                if (0 < programStep.Retention.HundredthSeconds)
                {
                    return true;
                }

                IBroadcastStep broadcastStep = programStep as IBroadcastStep;

                if (broadcastStep == null)
                {
                    continue;
                }

                if (broadcastStep.Broadcast == Broadcast.Inject)
                {
                    afterInject = true;
                    continue;
                }

                if (broadcastStep.Broadcast == Broadcast.Hold && afterInject == true)
                {
                    return false;
                }

            }

            return true;
        }

        void OnBroadcast(BroadcastEventArgs args)
        {
            _logger.Trace(string.Format("Broadcast {0} triggered.", args.Broadcast));

            switch (args.Broadcast)
            {
                // The sample engine keeps waiting for Chromeleon until Inject, SampleEnd,
                // ClockStop, Stop or EndOfBatch clears the flag.
                case Broadcast.SampleStart:
                    {
                        _sampleEngine.TraceEngineInfos("at OnBroadcast in Samplestart.");
                        // Passes 120 to the control engine's termination timeout for the run now
                        // starting.
                        _controlEngine.SetTerminationTimeout(120);
                        WaitForChromeleon = true;
                    }
                    break;
                // Switches off the manual acquisition mode that a manual or online-flow run
                // switched on, and lets the sample engine finish. It then has the sequence check
                // for its end with the error flag false.
                case Broadcast.SampleEnd:
                    {
                        WaitForChromeleon = false;
                        SetManualAcqMode(false);
                        _sampleEngine.OnSampleEndorClockStop();
                        _sequence.CheckEndAndPerformAfterProcess(false);
                        _sampleEngine.TraceEngineInfos("at OnBroadcast in Sampleend.");
                    }
                    break;
                case Broadcast.Inject:
                    {
                        WaitForChromeleon = false;
                        _sampleEngine.TraceEngineInfos("at OnBroadcast in Inject.");
                        _controlEngine.OnInjectBroadCasted();
                    }
                    break;
                case Broadcast.EndOfBatch:
                    {
                        WaitForChromeleon = false; };
                        break;
                // Startup and timetable errors abort the system check and the sample without
                // touching the sequence end check.
                case Broadcast.StartupError:
                case Broadcast.TimetableError:
                    OnAbortErrorBroadcast(); break;
                // Runs the sequence end check with the error flag true before aborting.
                case Broadcast.AcqMethodError:
                    {
                        _sequence.CheckEndAndPerformAfterProcess(true);
                        OnAbortErrorBroadcast();
                    }
                    break;
                // Also runs the end check with the error flag true, but aborts only when
                // _sequence.IsInNextSampleOverlapAndCan returns true.
                case Broadcast.DataProcessingStart:
                    {
                        _sequence.CheckEndAndPerformAfterProcess(true);
                        if (_sequence.IsInNextSampleOverlapAndCan())
                        {
                            OnAbortErrorBroadcast();
                        }
                    }
                    break;
                case Broadcast.NextSampleOverlap:
                    {
                        if (_sequence.IsInNextSampleOverlapAndCan())
                        {
                            OnAbortErrorBroadcast();
                        }
                    }
                    break;
                case Broadcast.ClockStop:
                    {
                        WaitForChromeleon = false;
                        SetManualAcqMode(false);
                        _sampleEngine.OnSampleEndorClockStop();
                        _sampleEngine.TraceEngineInfos("at OnBroadcast in ClockStop.");
                    }
                    break;
                case Broadcast.Stop:
                    {
                        WaitForChromeleon = false; 
                    }
                    break;
                // These broadcasts need no action here; any value not listed also leaves the
                // switch with no effect.
                case Broadcast.Equilibration:
                case Broadcast.PreInjectDelay:
                case Broadcast.DetectorAutozeroNear:
                case Broadcast.DetectorAutozeroFar:
                case Broadcast.UV_VIS_FilterInPosition:
                case Broadcast.UV_VIS_FilterOutPosition:
                case Broadcast.UV_VIS_LampsOn:
                case Broadcast.UV_VIS_LampsOff:
                case Broadcast.UV_VIS_LampsDefaultOnOff:
                case Broadcast.PeriodicRate:
                case Broadcast.Autobalance:
                case Broadcast.Autoignite:
                case Broadcast.OtherInstruments:
                    break;
            }
        }

        /// <summary>
        /// Exceptions from the abort are caught and logged so they do not leave the broadcast
        /// handler.
        /// </summary>
        private void OnAbortErrorBroadcast()
        {
            try
            {
                _systemCheck.Abort();
                AbortSample();
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Error, "Exception on OnAbortErrorBroadcast" + e.Message, e);
            }
        }

        /// <summary>
        /// Stops any sequence wait and aborts the sequence only while it is busy. It then aborts
        /// the sample engine's run, with trace entries before and after.
        /// </summary>
        private void AbortSample()
        {
            _sequence.StopWaiting();


            if (_sequence != null && _sequence.Busy == true)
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


        /// <summary>
        /// Dispose and null out, so a second call does nothing.
        /// </summary>
        private void TerminateSampleEngine()
        {
            if (_sampleEngine == null)
            {
                return;
            }

            _sampleEngine.Dispose();
            _sampleEngine = null;
        }

        /// <summary>
        /// Same dispose-and-null pattern as TerminateSampleEngine; CleanUp relies on it being
        /// repeatable.
        /// </summary>
        private void TerminateStatusEngine()
        {
            if (_statusEngine == null)
            {
                return;
            }

            _statusEngine.Dispose();
            _statusEngine = null;
        }


        /// <summary>
        /// Chooses how to start the run from the preflight context, checking in order for a
        /// sequence sample, a stand-alone program, a manual run and an online flow; the first match
        /// wins. Without RunContextData nothing starts and two messages are logged. A context
        /// matching none of the four does nothing, and exceptions are logged at Message level, not
        /// rethrown.
        /// </summary>
        void OnTransferPreflightToRun(PreflightEventArgs args)
        {
            try
            {
                _logger.Trace("OnTransferPreflightToRun is called");

                RunContextData runContextData = args.RunContext.CustomData as RunContextData;

                if (runContextData == null)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Failed to execute. No custom data on OnTransferPreflightToRun.");
                    _logger.LogMessage(EAuditLevel.Message, Resources.Message.ERROR_FailedToExecuteNoCustomData);
                    return;
                }


                if (args.RunContext.IsSample)
                {
                    ExecuteSequenceRun();
                    return;
                }

                if (args.RunContext.IsStandAlone)
                {
                    ExecuteStandAloneProgram(runContextData.SystemMethodInfo);
                    return;
                }

                if (runContextData.SystemMethodInfo.ManualRun)
                {
                    ExecuteManualRun(runContextData.SystemMethodInfo);
                    return;
                }

                if (runContextData.SystemMethodInfo.OnlineFlow)
                {
                    ExecuteOnlineFlow(runContextData.SystemMethodInfo);
                    return;
                }
            }

            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Message, e.Message, e);
            }
        }

        private void ExecuteSequenceRun()
        {
            _logger.Trace("OnTransferPreflightToRun is called for sequence run.");
            _sequence.ExecuteSequence();
        }

        /// <summary>
        /// Logs a warning and only downloads the method using download-only information. Unlike the
        /// manual and online-flow paths, no sample entry is created.
        /// </summary>
        private void ExecuteStandAloneProgram(SystemMethodInfo systemMethodInfo)
        {
            _logger.Trace("OnTransferPreflightToRun is called for execute program.");
            ICMControlEngineSampleSequence controlEngine = _controlEngine as ICMControlEngineSampleSequence;
            _logger.LogMessage(EAuditLevel.Warning, Properties.Resources.WARNING_StandAloneProgram);
            controlEngine.Download(systemMethodInfo, CMDataHelper.UCImplementation.UCDownloadInformarion.ForDownloadOnly());
        }

        /// <summary>
        /// Stops waiting for Chromeleon, hands a sample entry built from the method to the sample
        /// engine and switches manual acquisition mode on until SampleEnd or ClockStop switches it
        /// off.
        /// </summary>
        private void ExecuteOnlineFlow(SystemMethodInfo systemMethodInfo)
        {
            WaitForChromeleon = false;
            _sampleEngine.SetRunSample(SampleEntry.CreateEntryForOnlineFlow(systemMethodInfo));
            SetManualAcqMode(true);

        }

        /// <summary>
        /// Same steps as ExecuteOnlineFlow, but the sample entry is created for a manual run.
        /// </summary>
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

        void OnBatchPreflightBegin(BatchPreflightEventArgs args)
        {
            args.BatchPreflight.UpdatesWanted = true;

            // Only logs an error while a system check is not Idle. The batch itself is not
            // cancelled here.
            if (_systemCheck.CMSystemCheckRunState != CMSystemCheckRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_StartRun_RunningSystemCheck);
            }
        }


        /// <summary>
        /// Only reports, at Message level, when the sequence refuses a change; the change itself is
        /// not blocked here.
        /// </summary>
        void OnSequenceChange(SequencePreflightEventArgs oldSequenceArgs, SequencePreflightEventArgs newSequenceArgs)
        {
            if (false == _sequence.CanChangeSequence())
            {
                _logger.LogMessage(EAuditLevel.Message, Resources.Message.ERROR_ChangeDuringFullSequenceRun);
            }
        }


        /// <summary>
        /// Gives a context without custom data a RunContextData named after the device, which
        /// OnTransferPreflightToRun and OnPreflightEnd read later. The next sample is locked under
        /// the same monitor that NotifySequenceStart uses. The control engine hears about preflight
        /// only for runs that are not manual.
        /// </summary>
        void OnPreflightBegin(PreflightEventArgs args)
        {
            if (args.RunContext.CustomData == null)
            {
                args.RunContext.CustomData = new RunContextData(_device.Name);
            }

            lock (this)
            {
                _sequence.LockNextSample();
            }

            if (args.RunContext.IsManual == false)
            {
                _controlEngine.OnPreflightBegin();
            }
        }


        /// <summary>
        /// The manual-execution audit action runs when the context has no method info, or when it
        /// is manual and the method is neither online flow nor manual run. Otherwise the action is
        /// cleared, and contexts without RunContextData are left alone.
        /// </summary>
        void OnPreflightEnd(PreflightEventArgs args)
        {
            RunContextData runContextData = args.RunContext.CustomData  as  RunContextData ;
            if (runContextData == null)
            {
                return;
            }

            SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;
            if (systemMethodInfo == null)
            {
                runContextData.ExecuteManualExecutionAuditAction();
                return;
            }

            if (args.RunContext.IsManual == true && IsOnlineRun(systemMethodInfo) == false)
            {
                runContextData.ExecuteManualExecutionAuditAction();
                return;
            }

            runContextData.ClearManualExecutionAuditAction();
        }

        /// <summary>
        /// True for an online-flow method or a manual-run method; OnPreflightEnd treats both as
        /// online.
        /// </summary>
        private bool IsOnlineRun(SystemMethodInfo systemMethodInfo)
        {
            if (systemMethodInfo.OnlineFlow)
            {
                return true;
            }

            if (systemMethodInfo.ManualRun)
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// Builds the logger name from the instrument name and the device number; for example,
        /// instrument GC1 with device number 2 gives GC1_DeviceNumber:2. It also attaches an audit
        /// action bound to the device.
        /// </summary>
        private DriverLogger CreateLogger(string  instrumentname)
        {
            return new DriverLogger
                (
                    this,
                    string.Format("{0}_DeviceNumber:{1}",
                        instrumentname,
                       _controlEngine.GetDeviceNumber()),
                    new DeviceAuditActionBeforeLogging(_device)
                );
        }


        /// <summary>
        /// Receiver callback registered in the constructor. Sample entries are built outside the
        /// lock. Scheduling happens only when at least one entry exists, but the pre-sequence phase
        /// runs even for an empty list.
        /// </summary>
        public void NotifySequenceStart(ISequencePreflight sequencePreflight)
        {
            List<SampleEntry> sampleEntries = _sampleEntriesfactory.CreateSampleEntries(sequencePreflight, _configuration, _logger);

            lock (this)
            {
                if (0 < sampleEntries.Count)
                {
                    _sequence.ScheduleSequence(sequencePreflight, sampleEntries);
                }

                _sequence.PerformPreSequencePhase();
            }
        }

        /// <summary>
        /// Rebuilds the sample entries for the changed sequence and hands them to the sequence with
        /// the next sample number; unlike NotifySequenceStart it takes no lock.
        /// </summary>
        public void NotifySequenceChange(int nextNumber, ISequencePreflight sequencePreflight)
        {
            List<SampleEntry> sampleEntries = _sampleEntriesfactory.CreateSampleEntries(sequencePreflight, _configuration, _logger);
            _sequence.Change(sequencePreflight, sampleEntries, nextNumber);
        }
        #region ILostConnectionHandler メンバ

        /// <summary>
        /// Lost-communication handler registered in the constructor. It logs an abort-run message
        /// only when a sample is loaded and then stops the engines, but unlike Disconnect it does
        /// not call the control engine's Disconnect.
        /// </summary>
        public void NotifyLostCommunication()
        {
            if (_sampleEngine.HasSample == true)
            {
                _logger.LogMessage(EAuditLevel.Message, Resources.Message.COMMAND_DoAbortRun);
            }

            CleanUp();
        }

        #endregion
    }


}
