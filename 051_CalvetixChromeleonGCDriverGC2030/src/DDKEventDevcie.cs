/*
 * Receives Chromeleon DDK callbacks for one driver and turns them into calls on the driver's run
 * engines. The factory constructor hooks every preflight, batch, sequence and broadcast handler
 * onto the root device and builds the sample engine and sequence scheduler from the control
 * engine. Preflight handlers prepare run context data, lock samples and validate methods and
 * injections. Sequence handlers schedule, change and clear sample lists, and coordinate pre- and
 * post-sequence phases per instrument through shared simultaneous flags. Runtime broadcasts go to
 * a fresh DriverActionOnEvent built from the current engines. Connect, Disconnect, Exit, Reset,
 * AbortRun and NotifyLostCommunication tear down and rebuild the status engine, system check and
 * sample engine in a fixed order.
 */
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.CMDriverData;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    /// <summary>
    /// The Event packet from Chromeleon will arrive in this class.
    /// </summary>
    internal class DDKEventDevcie : IStatusChangeHandler, ICMSystemControl
    {
        /// <summary>
        /// Created in the factory constructor, so it stays null when the setup constructor is used;
        /// besides tracing, it is the base for every DDK audit logger built from _devices.
        /// </summary>
        private AssemblyInfrastructure.DriverLogger _logger;
        private GCDriverConfig _configuration;
        /// <summary>
        /// Device symbols and DDK properties; it is non-null only after the factory constructor,
        /// which is what IsValid checks.
        /// </summary>
        private DDKDeviceControlSymbol _devices;
        private UCControlEngine _controlEngine;

        /// <summary>
        /// Shared run state created by the configuration with this instance as its status-change
        /// handler, and handed to the control engine and to every DriverActionOnEvent.
        /// </summary>
        private UnifiedControlState _unifiedState;
        /// <summary>
        /// Replaced by InitializeSampleEngine and set to null by TerminateSampleEngine; every
        /// sample-engine property symbol points at the current instance.
        /// </summary>
        private SampleEngine _sampleEngine;
        private Sequence _sequence;
        private StatusEngine _statusEngine;
        /// <summary>
        /// Created lazily by InitializeSystemCheck and dropped by CleanUp, so the next Connect
        /// creates a new controller.
        /// </summary>
        private CMSystemCheck _systemCheck;
        private CMDriverData.SequenceValidator _sequenceValidator;

        /// <summary>
        /// Used only by NotifyLostCommunication to disconnect the DDK interface, unless
        /// _noLostCommunication is set.
        /// </summary>
        private Dionex.Chromeleon.DDK.IDDK _ddkIF;
        /// <summary>
        /// True only while DisconnectWithNoLostCommunication runs; it stops NotifyLostCommunication
        /// from calling _ddkIF.Disconnect during that window.
        /// </summary>
        private bool _noLostCommunication;
        /// <summary>
        /// Keeps the "both lines stopped" audit to one entry per sample: set on the first
        /// qualifying abort broadcast, cleared on SampleStart.
        /// </summary>
        private bool _abort;

        /// <summary>
        /// Constructor for GCDriverSetup.
        /// </summary>
        public DDKEventDevcie(Dionex.Chromeleon.DDK.IDDK ddkIF, GCDriverConfig configuration)
        {
            // Setup-time constructor: devices, control engine, logger and engines stay null, so
            // IsValid returns false and the event and lifecycle members are not usable on this
            // instance.
            _ddkIF = ddkIF;
            _configuration = configuration;
        }

        /// <summary>
        /// Constructor for DevicesFactory.
        /// </summary>
        public DDKEventDevcie(Dionex.Chromeleon.DDK.IDDK ddkIF, GCDriverConfig configuration, DDKDeviceControlSymbol devices, UCControlEngine controlEngine)
        {
            _ddkIF = ddkIF;
            _configuration = configuration;
            _controlEngine = controlEngine;

            // The initial state must exist before the control engine is initialized with it;
            // CreateInitialState receives this instance so status changes come back here.
            _unifiedState = _configuration.CreateInitialState(this);

            _controlEngine.Initialize(_unifiedState);

            _logger = _configuration.CreateLogger();

            // Get devices
            _devices = devices;
            Dionex.Chromeleon.Symbols.IDevice driver = devices.RootDevice;
            // Gives the device symbols this instance as the ICMSystemControl target for system
            // commands such as connect, disconnect and reset.
            devices.SetupSystemCommand(this, _logger);

            // From here on the DDK may call the handlers below; each handler reads the fields
            // assigned above.
            driver.OnBroadcast += new Dionex.Chromeleon.Symbols.BroadcastEventHandler(this.OnBroadcast);
            driver.OnTransferPreflightToRun += new Dionex.Chromeleon.Symbols.PreflightEventHandler(this.OnTransferPreflightToRun);

            driver.OnBatchPreflightBegin += new Dionex.Chromeleon.Symbols.BatchPreflightEventHandler(this.OnBatchPreflightBegin);
            driver.OnBatchPreflightEnd += new Dionex.Chromeleon.Symbols.BatchPreflightEventHandler(this.OnBatchPreflightEnd);
            driver.OnBatchPreflightSample += new Dionex.Chromeleon.Symbols.SamplePreflightEventHandler(this.OnBatchPreflightSample);
            driver.OnSequenceChange += new Dionex.Chromeleon.Symbols.SequenceChangeEventHandler(this.OnSequenceChange);

            driver.OnPreflightBegin += new Dionex.Chromeleon.Symbols.PreflightEventHandler(this.OnPreflightBegin);
            driver.OnPreflightEnd += new Dionex.Chromeleon.Symbols.PreflightEventHandler(this.OnPreflightEnd);
            driver.OnSequenceStart += new Dionex.Chromeleon.Symbols.SequencePreflightEventHandler(this.OnSequenceStart);
            driver.OnSequenceEnd += new Dionex.Chromeleon.Symbols.SequencePreflightEventHandler(this.OnSequenceEnd);
            driver.OnPreflightBroadcast += new Dionex.Chromeleon.Symbols.BroadcastEventHandler(this.OnPreflightBroadcast);

            // Both initializers return without doing anything when _controlEngine is null, and the
            // sample engine needs _devices, so they must follow the assignments above.
            InitializeSampleEngine();
            InitializeSequence();

            _sequenceValidator = _configuration.CreateSequenceValidator();
        }

        /// <summary>
        /// Per-instrument flags that link sequence start, transfer to run and sequence end, so pre-
        /// and post-sequence phases run only when IsPreNeeded or IsPostNeeded allow them.
        /// </summary>
        private CMDriverDevice.SimultaneousFlags _simultaneousFlags = new SimultaneousFlags();

        public bool IsValid()
        {
            // True only when _devices was assigned, which happens only in the factory constructor.
            return !(_devices is null);
        }

        /// <summary>
        /// Sample Engine was initialized by DDK.
        /// </summary>
        private void InitializeSampleEngine()
        {
            // The symbol list is read first so the old engine can be detached from every symbol
            // before a new one is attached.
            List<ICMSymbolSampleEngine> symbols = _devices.GetProperties<ICMSymbolSampleEngine>();

            // An existing engine is disposed and all symbols are set back to null, so no symbol
            // keeps a disposed engine.
            if (!(_sampleEngine is null))
            {
                _sampleEngine.Dispose();
                symbols.ForEach(one =>
                {
                    one.SetEngine(null, _configuration.IsSimulationMode());
                });
                _sampleEngine = null;
            }

            var engine = _controlEngine;
            // Without a control engine no new engine is made, and the symbols stay detached.
            if (engine is null)
            {
                return;
            }

            var logger = _configuration.CreateLogger();

            // Clear
            symbols.ForEach(one =>
            {
                // Clears all symbols again before building the new engine; this also covers the
                // first call, when there was no earlier engine.
                one.SetEngine(null, _configuration.IsSimulationMode());
            });

            // Initialize
            _sampleEngine = new SampleEngine(
                engine, _devices,
                initializeDeviceForRunTimeout: _configuration.GetInitializeDeviceForRunTimeoutSec(),
                needDelayTermination: true,
                logger: logger);

            // Set
            symbols.ForEach(one =>
            {
                // Every symbol gets the same engine instance together with the current
                // simulation-mode setting.
                one.SetEngine(_sampleEngine, _configuration.IsSimulationMode());
            });
        }

        private void InitializeSequence()
        {
            var engine = _controlEngine;
            if (engine is null)
            {
                return;
            }

            AssemblyInfrastructure.DriverLogger logger = _configuration.CreateLogger();
            // Builds a new Sequence scheduler on each call; the old one is dropped without any
            // stop call.
            _sequence = new Sequence(engine, logger);
        }

        private void InitializeSystemCheck()
        {
            // Idempotent: an existing controller is kept. CleanUp sets the field to null, and only
            // then will the next call create a new one.
            if (!(_systemCheck is null))
            {
                return;
            }

            _systemCheck = _controlEngine.CreateSystemCheckController();
            // The device symbols are bound to the same controller that the status engine and
            // DriverActionOnEvent receive.
            _devices.InitializeSystemCheck(_systemCheck);
        }

        /// <summary>
        /// Initialize StatusEngine 
        /// </summary>
        private void InitializeStatusEngine()
        {
            // Only one status engine may exist, so the earlier one is disposed before its status
            // properties are bound to a new control.
            if (!(_statusEngine is null))
            {
                _logger.Trace("Status engine was not null. This was disposed to create new instance.");
                _statusEngine.Dispose();
                _statusEngine = null;
            }

            var properties = _devices.GetStatusProperties();

            // The status control is built from the current status properties of the devices, so it
            // reflects the device set at connect time.
            var statusControl = _controlEngine.CreateStatusControl(properties);

            var threadName = _configuration.CreateStatusThreadName();
            var logger = _configuration.CreateLogger();

            // The status engine takes the system check controller, so that controller must exist
            // first; when one already exists it is reused.
            InitializeSystemCheck();
            _statusEngine = new StatusEngine(threadName, statusControl, _systemCheck, logger);
            _logger.Trace("StatusEngine was initialized. Thread name:" + threadName);
        }

        private void CleanUp()
        {
            // Shared teardown for Connect, Disconnect, Reset and NotifyLostCommunication: stops
            // any wait for sequence readiness, stops the sample engine without disposing it, and
            // drops the system check so it is rebuilt on the next connect.
            _controlEngine.StopWaitForReadyToStartSequence();
            _sampleEngine.StopEngine();
            _systemCheck = null;
        }

        private void TerminateSampleEngine()
        {
            // Safe to call twice; after Exit the field is null.
            if (_sampleEngine is null)
            {
                return;
            }

            _sampleEngine.Dispose();
            _sampleEngine = null;
        }

        private void TerminateStatusEngine()
        {
            // Status engine teardown happens after the control engine disconnects in Disconnect
            // and NotifyLostCommunication, but before it in Connect.
            if (_statusEngine is null)
            {
                return;
            }

            _statusEngine.Dispose();
            _statusEngine = null;
        }

        /// <summary>
        /// EventAction for run-time action.
        /// </summary>
        private DriverActionOnEvent EventAction => new DriverActionOnEvent(
                    _controlEngine,
                    _devices,_sampleEngine, _sequence,_systemCheck, _unifiedState,
                    _devices.CreateDDKLogger(_logger)
                    );

        /// <summary>
        /// This property and EventAction, MethodConverter and MethodValidator above are
        /// expression-bodied, so each access creates a new object from the current field values. A
        /// handler therefore always sees the engines that the latest Connect or initializer
        /// created.
        /// </summary>
        private SampleEntriesFactory SampleEntriesFactory => new SampleEntriesFactory(_configuration, _devices);

        /// <summary>
        /// Convert chromeleon method to universal control method
        /// </summary>
        private DriverMethodConverter MethodConverter => new DriverMethodConverter(_configuration, _devices, _configuration.CreateLogger());

        /// <summary>
        /// Validate chromeleon method
        /// </summary>
        private DriverMethodValidator MethodValidator => new DriverMethodValidator(_configuration, _devices, _configuration.CreateLogger());


        /// <summary>
        /// Called by Chromeleon program
        /// </summary>
        /// <param name="args"></param>
        private void OnBroadcast(Dionex.Chromeleon.Symbols.BroadcastEventArgs args)
        {
            try
            {
                // Runtime broadcasts go to a new DriverActionOnEvent per call; exceptions are
                // logged as warnings and rethrown to the DDK, unlike the preflight handlers, which
                // log and swallow them.
                _logger.LogFunctionEnter();
                _logger.LogArgument("Broadcast", args.Broadcast.ToString());

                switch (args.Broadcast)
                {
                    case Dionex.Chromeleon.Symbols.Broadcast.SampleStart:
                        EventAction.Samplestart();
                        // The flag is cleared after the start action, so the first abort of the
                        // new sample can write the merged-sample audit again.
                        _abort = false;
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.SampleEnd:
                        EventAction.Sampleend();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.Inject:
                        EventAction.Inject();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.InjectResponse:
                        EventAction.InjectResponse();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.AbortError:
                    case Dionex.Chromeleon.Symbols.Broadcast.Abort:
                        // For a merged sample, the first Abort or AbortError writes an error audit
                        // once; a repeat (for example AbortError after Abort) is skipped, yet
                        // OnAbortError runs for each broadcast.
                        if (!_abort && _sampleEngine.IsCurrentSampleMerged())
                        {
                            _abort = true;
                            var audit = _devices.CreateDDKLogger(_logger);
                            audit.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.Info_BothLineWasStopped);
                        }
                        EventAction.OnAbortError();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.BatchStoppedImmediately:
                        EventAction.BatchStoppedImmediately();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.BatchStoppedAfterCurrentSample:
                        EventAction.BatchStoppedAfterCurrentSample();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.BatchStoppedAfterCurrentSequence:
                        EventAction.BatchStoppedAfterCurrentSequence();
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.ClockStop:
                        EventAction.ClockStop();
                        break;
                    // These consumable and supply broadcasts are received but cause no action.
                    case Dionex.Chromeleon.Symbols.Broadcast.OutOfPower:
                    case Dionex.Chromeleon.Symbols.Broadcast.OutOfPressure:
                    case Dionex.Chromeleon.Symbols.Broadcast.OutOfVacuum:
                    case Dionex.Chromeleon.Symbols.Broadcast.ConsumableOutOfRange:
                    case Dionex.Chromeleon.Symbols.Broadcast.ConsumableBelowMinimum:
                        break;
                    case Dionex.Chromeleon.Symbols.Broadcast.RetentionZeroCrossed:
                        EventAction.RetentionZeroCrossed();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.LogMessage(AssemblyInfrastructure.EAuditLevel.Warning, e.Message, e);
                throw;
            }
            finally
            {
                _logger.LogFunctionExit();
            }
        }
        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnTransferPreflightToRun(Dionex.Chromeleon.Symbols.PreflightEventArgs args)
        {
            // Without a run context there is no instrument to act for, so the handler only logs
            // and returns.
            if (args is null || args.RunContext is null)
            {
                _logger.LogFunctionNoExec("RunContext was null.");
                return;
            }

            string instrumentName = args.RunContext.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                // Same lock condition as OnPreflightBegin: only for automated sample runs in the
                // pre-execution check, not for manual ones.
                if (args.RunContext.IsPreExecCheck && args.RunContext.IsSample && !args.RunContext.IsManual)
                {
                    _sequence.LockNextSample(instrumentName);
                }

                // The pre-sequence phase runs before the custom data check, so it runs even when
                // the run later fails for missing data.
                if (_simultaneousFlags.IsPreNeeded(instrumentName))
                {
                    _logger.LogDriverFunctionState(instrumentName, "Executed pre-sequence.");
                    _sequence.PerformPreSequencePhase();
                }

                // RunContextData is attached in OnPreflightBegin; when it is missing or of another
                // type, an error audit is written and nothing is started.
                RunContextData data = args.RunContext.CustomData as RunContextData;
                if (data is null)
                {
                    _logger.LogDriverFunctionState(instrumentName, "Failed to run. No custom data.");
                    LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);
                    audit.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.ERROR_FailedToExecuteNoCustomData);
                    return;
                }

                // Dispatch order matters: a sample run wins over stand-alone, and stand-alone wins
                // over a preview start; each branch returns after starting its run.
                if (args.RunContext.IsSample)
                {
                    _logger.LogDriverFunctionState(instrumentName, "Start run samples");
                    bool isSimultaneous = data.IsSimultaneous;
                    _logger.LogDriverArgument(instrumentName, "Is simultaneous mode(Need to wait for the another line method)", isSimultaneous.ToString());

                    // The simultaneous flag from the custom data tells the run whether to wait for
                    // the other line's method, as the log text above states.
                    EventAction.ExecuteSequenceRun(instrumentName, _sampleEngine, data.IsSimultaneous);
                    return;
                }
                if (args.RunContext.IsStandAlone)
                {
                    _logger.LogDriverFunctionState(instrumentName, "Start stand alone program");
                    // Start Stand Alone
                    EventAction.ExecuteStandAloneProgram(data.SystemMethodInfo);
                    return;
                }
                if (data.SystemMethodInfo.PreviewStart)
                {
                    _logger.LogDriverFunctionState(instrumentName, "Start manual run");
                    // Manual Run
                    EventAction.ExecuteManualRun(data.SystemMethodInfo);
                    return;
                }

                // Any other context, such as a one-line command, is only logged.
                _logger.LogDriverFunctionState(instrumentName, "Others (one-line command etc)");
                // Others (one-line command etc)

            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }
        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnBatchPreflightBegin(Dionex.Chromeleon.Symbols.BatchPreflightEventArgs args)
        {
            // An empty instrument name stands in for a missing preflight only in logging; the body
            // below still reads args.BatchPreflight.
            string instrumentName   = args is null || args.BatchPreflight is null ? string.Empty : args.BatchPreflight.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                // Make sure we get status updates
                args.BatchPreflight.UpdatesWanted = true;


                // A system check that is not idle at batch start only raises a warning audit; the
                // batch is not blocked here.
                if (!(_systemCheck is null) && _systemCheck.RunState != ESystemCheckRunState.Idle)
                {
                    LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);

                    audit.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.ERROR_StartRun_RunningSystemCheck);
                }
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnBatchPreflightEnd(Dionex.Chromeleon.Symbols.BatchPreflightEventArgs args)
        {
            string instrumentName   = args is null || args.BatchPreflight is null ? string.Empty : args.BatchPreflight.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                // Checks the injections collected by OnBatchPreflightSample for the whole batch; a
                // failed result becomes one error audit with the validator's message.
                CMDriverData.SequenceValidationResult sequenceValidationResult = _sequenceValidator.Validate();

                if (!sequenceValidationResult.IsOK())
                {
                    LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);
                    audit.Execute(AssemblyInfrastructure.EAuditLevel.Error, sequenceValidationResult.GetMessage());
                }

                // Ends the validation pass whenever Validate returns, whether the result was OK or
                // not; an exception skips it and is only logged.
                _sequenceValidator.EndSequenceValidation();
            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        private void OnBatchPreflightSample(Dionex.Chromeleon.Symbols.SamplePreflightEventArgs args)
        {
            string instrumentName = args is null || args.BatchPreflight is null ? string.Empty : args.BatchPreflight.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                // When skipping is configured and the devices report they cannot work, the sample
                // gets an audit trail entry with the reason and the injector name, and is kept out
                // of batch validation.
                if (_configuration.SkipOnConsumableOutOfRange.Value && !((CMDriverDevice.DDKDeviceControlSymbol)_devices).IsPossibleToWork(out string reason))
                {
                    ScriptInjectDevice injectDevice = new ScriptInjectDevice(args.SamplePreflight.RunContext, _devices.Name);
                    UCInjectorTypeIDCreator creator = new UCInjectorTypeIDCreator(_devices, _configuration);
                    string injectorName = creator.Create(Convert.ToInt64(args.BatchPreflight.InstrumentID), injectDevice);

                    ((Dionex.Chromeleon.Symbols.IBatchEntryPreflight)args.SamplePreflight).RunContext.AddAuditTrail(_configuration.FormatSkippedMessage(injectorName, reason));
                    // Marks the batch as not needing validation, so OnBatchPreflightEnd does not
                    // report injection errors for a batch that already has skipped or failed
                    // samples.
                    _sequenceValidator.SetNoNeedToValidate();
                    return;
                }

                // Samples without a run context are neither validated nor added to the batch
                // validation.
                var context = ((Dionex.Chromeleon.Symbols.IBatchEntryPreflight)args.SamplePreflight).RunContext;

                if (context != null)
                {
                     RunContextData runContextData = context.CustomData as RunContextData;
                    _= runContextData.SystemMethodInfo;

                    ScriptInjectDevice injectDevice = new ScriptInjectDevice(args.SamplePreflight.RunContext, _devices.Name);
                    UCInjectorTypeIDCreator creator = new UCInjectorTypeIDCreator(_devices, _configuration);
                    string injectorName = creator.Create(Convert.ToInt64(args.BatchPreflight.InstrumentID), injectDevice);

                    // Position and volume from Chromeleon are converted for the resolved injector,
                    // and the converted values are what the injection info below carries.
                    PosVolConvertResult posVolConverted = _configuration.ConvertToUCInject(injectorName, args.SamplePreflight.Position, args.SamplePreflight.InjectVolume, args.SamplePreflight.SampleType);

                    // A device-level validation failure writes an error audit through a logger
                    // built directly on the root device, and turns off batch validation as in the
                    // skip case.
                    if (!((CMDriverDevice.DDKDeviceControlSymbol)_devices).Validate(injectDevice.Name, args.SamplePreflight, out string message))
                    {
                        CMDriverDevice.LoggingAndSystemAudit systemAnnouncer = new CMDriverDevice.LoggingAndSystemAudit(_logger, _devices.RootDevice);
                        systemAnnouncer.Execute(AssemblyInfrastructure.EAuditLevel.Error, message);
                        _sequenceValidator.SetNoNeedToValidate();
                        return;
                    }

                    // VolumeSpecified is set so the converted volume counts as given, even when it
                    // is zero.
                    UCInjectionType injectType = new UCInjectionType(posVolConverted.Position, posVolConverted.Volume) { VolumeSpecified = true };
                    UCInjectorType injectorType = new UCInjectorType(injectType, injectorName);
                    UCInjectionInfo injectionInfo = new UCInjectionInfo() { Injectors = new Calvetix.UniversalControl.DataInterfaces.IUCInjectorType[] { injectorType } };

                    // Method info is updated before the sample is queued for validation, so the
                    // validator works with current device method data.
                    MethodConverter.UpdateDeviceMethodInfoIfNeed(args.SamplePreflight);
                    _sequenceValidator.AddToSequenceValidation(injectionInfo, args);
                }
            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }
        /// <summary>
        /// Next sample number after a sequence change: the old sequence's running sample comes
        /// first, then the new one's. Example: old running sample 5 gives 6; no running sample in
        /// either gives 0.
        /// </summary>
        private int GetNextNumber(Dionex.Chromeleon.Symbols.SequencePreflightEventArgs oldSequenceArgs, Dionex.Chromeleon.Symbols.SequencePreflightEventArgs newSequenceArgs)
        {
            if (oldSequenceArgs.SequencePreflight.RunningSample != null)
            {
                return oldSequenceArgs.SequencePreflight.RunningSample.Number + 1;
            }
            else if (newSequenceArgs.SequencePreflight.RunningSample != null)
            {
                return newSequenceArgs.SequencePreflight.RunningSample.Number + 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        private void OnSequenceChange(Dionex.Chromeleon.Symbols.SequencePreflightEventArgs oldSequenceArgs, Dionex.Chromeleon.Symbols.SequencePreflightEventArgs newSequenceArgs)
        {
            // Instrument name comes from the new sequence, since that is the one being scheduled.
            string instrumentName   = newSequenceArgs is null || newSequenceArgs.SequencePreflight is null ? string.Empty : newSequenceArgs.SequencePreflight.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);
                LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);

                // A sequence that cannot change raises an error audit, but the steps below still
                // run and pass the new list to Change.
                if (!_sequence.CanChangeSequence())
                {
                    // Sequence running
                    audit.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.ERROR_ChangeDuringFullSequenceRun);
                }

                _logger.LogDriverArgument(instrumentName, "Old sample count ", oldSequenceArgs.SequencePreflight.Samples.Count.ToString());
                _logger.LogDriverArgument(instrumentName, "New sample count ", newSequenceArgs.SequencePreflight.Samples.Count.ToString());
                _logger.LogDriverFunctionState(instrumentName, "Change sequence.");

                Dionex.Chromeleon.Symbols.ISequencePreflight sequenceSymbol = newSequenceArgs.SequencePreflight;

                // Method info is refreshed before the sample entries are built, so entries use the
                // new sequence's methods.
                MethodConverter.UpdateDeviceMethodInfo(sequenceSymbol);
                var items = SampleEntriesFactory.CreateSampleEntries(sequenceSymbol, audit);
                var lockControl = new DDKSequenceLockControl(sequenceSymbol);

                // The lock control wraps the new sequence symbol, so later LockNextSample calls
                // lock samples in the new list, numbered from nextNumber.
                int nextNumber = GetNextNumber(oldSequenceArgs, newSequenceArgs);
                _sequence.Change(lockControl, items, nextNumber);
            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnPreflightBegin(Dionex.Chromeleon.Symbols.PreflightEventArgs args)
        {
            if (args is null || args.RunContext is null)
            {
                _logger.LogFunctionNoExec("RunContext was null.");
                return;
            }

            string instrumentName = args.RunContext.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                // Attaches an empty RunContextData once per context; later handlers such as
                // OnTransferPreflightToRun and OnPreflightEnd expect it.
                if (args.RunContext.CustomData is null)
                {
                    _logger.Trace("Create custom data");
                    args.RunContext.CustomData = new RunContextData();
                }

                // Locks the next sequence sample early during the pre-execution check;
                // OnTransferPreflightToRun checks the same condition and locks again.
                if(args.RunContext.IsPreExecCheck && args.RunContext.IsSample && !args.RunContext.IsManual)
                {
                    _sequence.LockNextSample(instrumentName);
                }
            }
            catch (Exception e)
            {
                _logger.LogMessage(AssemblyInfrastructure.EAuditLevel.Error, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        private void ExecuteManualAuditAction(Dionex.Chromeleon.Symbols.PreflightEventArgs args)
        {
            // Contexts without RunContextData get no manual-execution audit handling at all.
            RunContextData data = args.RunContext.CustomData as RunContextData;
            if (data == null)
            {
                return;
            }

            // A missing method info is treated like a manual execution, and the audit action runs.
            SystemMethodInfo systemMethodInfo = data.SystemMethodInfo;
            if(systemMethodInfo == null)
            {
                data.ExecuteManualExecutionAuditAction();
                return;
            }

            // Manual contexts that are not online runs execute the audit action; any other context
            // clears a pending one.
            if (args.RunContext.IsManual && !systemMethodInfo.IsOnlineRun())
            {
                data.ExecuteManualExecutionAuditAction();
                return;
            }

            data.ClearManualExecutionAuditAction();
        }

        /// <summary>
        /// Check for start.
        /// </summary>
        private void CheckForStart(Dionex.Chromeleon.Symbols.PreflightEventArgs args)
        {
            // preview start validation
            RunContextData runContextData = args.RunContext.CustomData as RunContextData;
            if(runContextData != null)
            {
                SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;
                // Only a preview start during the pre-execution check is gated: it is refused with
                // a warning when preview is already active or DDK is not connected.
                if(systemMethodInfo != null && systemMethodInfo.PreviewStart && args.RunContext.IsPreExecCheck)
                {
                    LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);

                    // An early return here also skips ValidateScript below, so a refused preview
                    // start is not script-checked.
                    if (_unifiedState.IsPreview())
                    {
                        audit.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.ERROR_CannotStartBaselineMonitor);
                        return;
                    }

                    if (!_unifiedState.IsDDKConnected())
                    {
                        audit.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.ERROR_CannotStartNotConnected);
                        return;
                    }
                }
            }

            
            // Every other path, including contexts without custom data, ends in method script
            // validation.
            MethodValidator.ValidateScript(args);
        }

        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnPreflightEnd(Dionex.Chromeleon.Symbols.PreflightEventArgs args)
        {
            string instrumentName = args is null || args.RunContext is null ? string.Empty : args.RunContext.InstrumentID.ToString() ;

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);
                // Run type is updated before CheckForStart, so validation sees the final run type.
                MethodConverter.UpdateRunType(args);
                CheckForStart(args);

                // Runs after the start checks, whether they passed or only raised warnings.
                ExecuteManualAuditAction(args);

            }
            catch (Exception e)
            {
                _logger.LogMessage(AssemblyInfrastructure.EAuditLevel.Error, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
            // Outside the try: for sample runs the ready property is set to false, even when a
            // step above failed and was logged.
            if (args.RunContext.IsSample)
            {
                _devices.UpdateReadyProperty(false);
            }
        }


        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnSequenceStart(Dionex.Chromeleon.Symbols.SequencePreflightEventArgs args)
        {
            if (args is null || args.SequencePreflight is null)
            {
                _logger.LogFunctionNoExec("SequencePreflightt was null.");
                return;
            }

            string instrumentName = args.SequencePreflight.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                _logger.LogDriverArgument(instrumentName, "current sample count", args.SequencePreflight.Samples.Count.ToString());

                // Marks this instrument's sequence as started in the simultaneous flags, which
                // later decide whether pre- and post-sequence phases are needed.
                _simultaneousFlags.NotifySequenceStarted(instrumentName);

                MethodConverter.UpdateDeviceMethodInfo(args.SequencePreflight);
                LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);
                var items = SampleEntriesFactory.CreateSampleEntries(args.SequencePreflight, audit);
                // Scheduling is serialized on this instance; an empty entry list schedules
                // nothing, so the sequence keeps its earlier state.
                lock (this)
                {
                    if (0 < items.Count)
                    {
                        var lockControl = new DDKSequenceLockControl(args.SequencePreflight);
                        _sequence.ScheduleSequence(lockControl, items);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnSequenceEnd(Dionex.Chromeleon.Symbols.SequencePreflightEventArgs args)
        {
            if (args is null || args.SequencePreflight is null)
            {
                _logger.LogFunctionNoExec("SequencePreflightt was null.");
                return;
            }

            string instrumentName = args.SequencePreflight.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                // Clears this instrument's sequence data before its flag is reset.
                _sequence.ClearAfterSequence(instrumentName);

                _simultaneousFlags.ResetFlag(instrumentName);

                // The post-sequence phase runs only once the flags report that it is needed;
                // otherwise this line ends without it and waits for the other line.
                if (_simultaneousFlags.IsPostNeeded())
                {
                    _logger.LogDriverFunctionState(instrumentName, "PostSequence was performed.");
                    _sequence.PerformPostSequencePhase();
                    return;
                }

                _logger.LogDriverFunctionState(instrumentName, "PostSequence was not performed. (Need to wait for the another Line.)");
            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        /// <summary>
        /// Called by Chromeleon program,
        /// </summary>
        /// <param name="args"></param>
        private void OnPreflightBroadcast(Dionex.Chromeleon.Symbols.BroadcastEventArgs args)
        {
            // Preflight broadcasts only produce audits: Hold, StopFlow and Inject are checked, and
            // every other broadcast is only logged.
            string instrumentName   = args is null || args.RunContext is null ? string.Empty : args.RunContext.InstrumentID.ToString();

            try
            {
                _logger.LogDriverFunctionEnter(instrumentName);

                var broadcat = args.Broadcast;
                _logger.LogDriverArgument(instrumentName,"PreflightBroadCast", broadcat.ToString());

                LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);

                if(broadcat == Dionex.Chromeleon.Symbols.Broadcast.Hold)
                {
                    // A Hold that IsExecutableHold accepts is only logged; a rejected one gets a
                    // "not supported" warning.
                    if(IsExecutableHold(args.RunContext))
                    {
                        _logger.LogDriverFunctionState(instrumentName, "Executable hold.");
                    }
                    else
                    {
                        audit.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.ERROR_HoldNotSupperted);
                    }
                }
                else if(broadcat == Dionex.Chromeleon.Symbols.Broadcast.StopFlow)
                {
                    audit.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.ERROR_StopFlowNotSupported);
                }
                else if (broadcat == Dionex.Chromeleon.Symbols.Broadcast.Inject)
                {
                    // An inject whose program time is not zero gets a warning audit; the preflight
                    // itself is not stopped here.
                    _logger.LogDriverFunctionState(instrumentName, "Inject.");

                    // To inject with retention time is not supported
                    if (args.RunContext.ProgramTime.HundredthSeconds != 0)
                    {
                        audit.Execute(AssemblyInfrastructure.EAuditLevel.Warning, Messages.ERROR_InvalidInjectionTime);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogDriverMessage(AssemblyInfrastructure.EAuditLevel.Error, instrumentName, e.Message, e);
            }
            finally
            {
                _logger.LogDriverFunctionExit(instrumentName);
            }
        }

        /// <summary>
        /// Check Executable Hold
        /// If the current program time is over 0, return false.
        /// If there is a hold command after an inject command in 0 time, return false.
        /// When a command with time over 0 is reached, the remaining commands are not checked.
        /// </summary>
        /// <returns></returns>
        private bool IsExecutableHold(Dionex.Chromeleon.Symbols.IRunContext context)
        {
            // A hold at any program time past zero is rejected at once.
            if (0 < context.ProgramTime.HundredthSeconds)
            {
                return false;
            }

            // Scans steps in order; hasInjectStep records whether an Inject broadcast appeared
            // earlier at time zero.
            bool hasInjectStep = false;
            foreach (Dionex.Chromeleon.Symbols.IProgramStep step in context.ProgramSteps)
            {
                // The first step with a retention above zero ends the scan as accepted, so a hold
                // after it is not checked. Example: Inject at 0, then a step at 0.50 min, then
                // Hold gives true.
                if (0 < step.Retention.HundredthSeconds)
                {
                    return true;
                }

                // Steps that are not broadcasts are skipped.
                Dionex.Chromeleon.Symbols.IBroadcastStep broadcast = step as Dionex.Chromeleon.Symbols.IBroadcastStep;
                if (broadcast is null)
                {
                    continue;
                }

                if (broadcast.Broadcast == Dionex.Chromeleon.Symbols.Broadcast.Inject)
                {
                    hasInjectStep = true;
                    continue;
                }

                // A Hold before any Inject is allowed and the scan goes on. Example: Hold, Inject,
                // both at 0, gives true; Inject, Hold at 0 gives false.
                if (broadcast.Broadcast == Dionex.Chromeleon.Symbols.Broadcast.Hold)
                {
                    if (hasInjectStep)
                    {
                        return false;
                    }
                }
            }
            // No time-zero Hold after an Inject was found, so the hold counts as executable.
            return true;
        }

        /// <summary>
        /// Connect with CMDrvier
        /// </summary>
        public void Connect()
        {
            _logger.LogFunctionState("Start Connect()");

            // Stops the old engines before the device is set up again, so no sample or status
            // thread runs against a half-initialized device.
            CleanUp();
            TerminateStatusEngine();

            _controlEngine.InitializeDDKDevice(this._devices);


            // CleanUp dropped the controller, so a new one is created here; InitializeStatusEngine
            // then reuses it instead of creating a second one.
            InitializeSystemCheck();
            InitializeStatusEngine();
            // The sample engine is started and the sequence emptied before the device connects, so
            // no samples from a previous session remain.
            _sampleEngine.StartEngine();
            _sequence.Clear();
            bool isConnected = _controlEngine.Connect();
            if (!isConnected)
            {
                _logger.LogFunctionState("Failed to connect device.");
                // On failure everything started above is torn down again by Disconnect before the
                // exception reaches the caller.
                Disconnect();
                throw new ApplicationException(string.Format(Messages.ERROR_FailedConnectDevice));
            }
            _logger.LogFunctionState("Successed to connect");
        }

        /// <summary>
        /// Disconnect connection with CMDriver
        /// </summary>
        public void Disconnect()
        {
            _logger.LogFunctionState("Start Disconnect()");

            // A sample still in the engine produces the abort-run error audit before the engines
            // are stopped.
            if (_sampleEngine.HasSample)
            {
                LoggingAndSystemAudit systemAnnouncer = _devices.CreateDDKLogger(_logger);
                systemAnnouncer.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.COMMAND_DoAbortRun);
            }

            // Engines stop before the control engine disconnects, and the status engine is
            // disposed last.
            CleanUp();
            _controlEngine.Disconnect();
            TerminateStatusEngine();
            _logger.LogFunctionState("Disconnect:OK");
        }

        /// <summary>
        /// This will call everytime before program end.
        /// </summary>
        public void Exit()
        {
            _logger.LogFunctionState("Start Exit()");
            Disconnect();

            // Unlike Disconnect, Exit also disposes the sample engine, so Connect cannot follow
            // Exit on this instance.
            TerminateSampleEngine();

            // The control engine is terminated last, after no engine can use it any more.
            _controlEngine.Terminate();

            _logger.LogFunctionState("Exit:OK");
        }

        /// <summary>
        /// Disconnects while suppressing ddkIF.Disconnect() in NotifyLostCommunication.
        /// </summary>
        public void DisconnectWithNoLostCommunication()
        {
            try
            {
                // The finally below clears the flag again even when Disconnect throws, so later
                // lost-communication events still disconnect the DDK interface.
                _noLostCommunication = true;
                Disconnect();
            }
            finally
            {
                _noLostCommunication = false;
            }
        }

        /// <summary>
        /// Notifies that LostCommunication is occured. ddkIF.Disconnect() is not called while DisconnectWithNoLostCommunication is running.
        /// </summary>
        public void NotifyLostCommunication()
        {
            // Lost communication is always reported at Abort level before any teardown.
            LoggingAndSystemAudit systemAnnouncer = _devices.CreateDDKLogger(_logger);
            systemAnnouncer.Execute(AssemblyInfrastructure.EAuditLevel.Abort, Messages.ERROR_LostCommunication);

            // Teardown order matches Disconnect, but the abort-run error for a held sample is
            // written after the engines stop.
            CleanUp();
            _controlEngine.Disconnect();
            TerminateStatusEngine();

            if (_sampleEngine.HasSample)
            {
                systemAnnouncer.Execute(AssemblyInfrastructure.EAuditLevel.Error, Messages.COMMAND_DoAbortRun);
            }

            // During DisconnectWithNoLostCommunication (used by Reset) the DDK interface stays
            // connected, so Reset can reconnect.
            if (!_noLostCommunication)
            {
                _ddkIF.Disconnect();
            }
        }

        public void NotifyMessage(AssemblyInfrastructure.EAuditLevel level, string message, bool skipOnError)
        {
            // Every message is audited; with skipOnError the same text is also passed to the
            // devices as a missing-vial notice.
            LoggingAndSystemAudit audit = _devices.CreateDDKLogger(_logger);
            audit.Execute(level, message);

            if (skipOnError)
            {
                _devices.NotifyMissingVial(message);
            }
        }

        private void AbortSample()
        {
            // Stops the wait for sequence readiness first, so nothing waits on a sample that is
            // being aborted.
            _controlEngine.StopWaitForReadyToStartSequence();
            // Only a busy sequence is aborted; an idle or missing one is left as it is.
            if (!(_sequence is null) && _sequence.Busy)
            {
                _sequence.Abort();
            }

            // With no sample engine, for example after Exit, only the sequence part of the abort
            // is done.
            if (_sampleEngine is null)
            {
                return;
            }

            _sampleEngine.TraceEngineInfos("Start AbortSample.");
            _sampleEngine.AbortRun();
            _sampleEngine.TraceEngineInfos("Finish AbortSample.");
        }

        /// <summary>
        /// Reset.
        /// </summary>
        public void Reset()
        {
            // A running system check is aborted before the sample abort, in the same order as
            // AbortRun.
            if (!(_systemCheck is null))
            {
                _systemCheck.Abort();
            }

            AbortSample();

            _logger.LogMessage(AssemblyInfrastructure.EAuditLevel.Error, Messages.COMMAND_DoAbortRun);
            
            // Poll limit: 24 * 3600 * 10 = 864,000 polls of 100 ms, at most 86,400 s (24 hours) of
            // waiting for the control engine to allow a disconnect.
            int times = 24 * 3600 * 10;
            // The loop ends as soon as CanDisconnectForRest returns true, or when the count
            // reaches zero; in both cases the reset goes on.
            while (!_controlEngine.CanDisconnectForRest() && 0 < times)
            {
                Thread.Sleep(100);
                times--;
            }
            // CleanUp runs here and again inside Disconnect; it only stops things and drops the
            // system check, so the second call does no harm.
            CleanUp();

            // Disconnects without letting a lost-communication notice disconnect the DDK
            // interface, then reconnects through Connect, which rebuilds the status engine and
            // system check.
            DisconnectWithNoLostCommunication();
            TerminateStatusEngine();
            Connect();
        }

        /// <summary>
        /// Abort Run
        /// </summary>
        public void AbortRun()
        {
            // Same abort steps as Reset, but the connection stays up and nothing is rebuilt.
            if (!(_systemCheck is null))
            {
                _systemCheck.Abort();
            }

            AbortSample();

            _logger.LogMessage(AssemblyInfrastructure.EAuditLevel.Error, Messages.COMMAND_DoAbortRun);
        }

        internal void SetInputPorts(GCInputPortList inputPortList)
        {
            // Passes the port list to the current sample engine; it must be called while a sample
            // engine exists, that is before Exit.
            _sampleEngine.SetInputPorts(inputPortList);
        }
    }
}
