/*
 * Connects a PDA instrument to the Chromeleon DDK. The constructor parses the configuration XML
 * and creates the DDK device. It picks a demo or real control by simulation mode, then builds
 * channels, properties and commands through the factories and hands the non-status symbols to the
 * process object. Initialize then subscribes to DDK events and creates the sample and sequence
 * engines. Preflight handlers validate the method and store a MethodInfo in the run's
 * CustomDataPDA, and the transfer to run hands that data to the sequence engine or starts a manual
 * run. Broadcasts drive the sample engine's waiting state and sample end or abort. Connect and
 * Disconnect start and stop the engines and the control link.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using SampleType = Calvetix.ChromeleonDriver.InstrumentDomain.SampleType;
using VialType = Dionex.Chromeleon.Symbols.SampleType;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class PDADevice : ICMDevice, ICMDeviceLoggingService
    {
        private readonly IDDK _ddk;
        readonly DDKConfig _config;
        readonly IDevice _device;
        readonly IPDACMControl _control;
        readonly string _instrumentName;
        readonly DriverLogger _logger;
        readonly ICMSystemCheck _systemCheck;
        readonly List<ICMChannel> _channelDevices;
        /// <summary>
        /// Must contain entries keyed "Ready" and "Status", because the constructor looks both up
        /// with First, which throws when no entry matches.
        /// </summary>
        readonly List<ICMProperty> _cmProperties;
        readonly ICMMProperyUpdateWithValue<bool> _readyProperty;
        readonly ICMMProperyUpdateWithValue<StatusDescriptions> _statusProperty;
        readonly List<ICMCommand> _cmCommnads;
        readonly PDACMProcess _process;
        /// <summary>
        /// Both fields are replaced by OnSequenceStart and OnSequenceChange. _currentSequenceEntry
        /// is null after a sequence started with no samples.
        /// </summary>
        ISequencePreflight _currentSequence;
        SequenceEntry _currentSequenceEntry;
        SequenceEngine _sequenceEngine;
        SampleEngine _sampleEngine;
        StatusEngine _statusEngine;

        /// <summary>
        /// Read through WaitForChromeleon, which also pushes each new value into the sample engine.
        /// </summary>
        private bool _waitForChromeleon = false;

        public PDADevice(IDDK ddk, string instrumentName, string configXml)
        {
            _ddk = ddk;
            _instrumentName = instrumentName;

            // The configuration is parsed first because the DDK device name and the simulation
            // flag both come from it.
            _config = new DDKConfig(configXml);

            _device = _ddk.CreateDevice(_config.DeviceSettings.DeviceName, PropertyHelp.Device_PDA);
            // The logger needs the created device, and everything after this line is given the
            // logger.
            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(_device));

            if (_config.IsSimulationMode)
            {
                _control = new PDACMDemoControl(instrumentName, configXml, _logger);
            }
            else
            {
                _control = new PDACMControl(instrumentName, configXml, _logger);
            }

            // When the control does not implement ISystemCheckControl, no system check is created
            // and _systemCheck stays null.
            if(_control is ISystemCheckControl)
            {
                string infomation = _config.GetConnectionInfo();
                _systemCheck = new CMSystemCheck(ddk, this, _control as ISystemCheckControl, instrumentName, infomation);

            }

            // Channels are built first because the property and command factories both take the
            // channel list. The command factory also reads Logger through this, so _logger must
            // already be set.
            _channelDevices = new PDAChannelDeviceFactory(_ddk, _instrumentName, _device, _config, _control).Create();
            _cmProperties = new PDAPropertyFactory(_ddk, _instrumentName, _config, _control, this, _channelDevices).Create();
            _cmCommnads = new PDACommandFactory(_ddk, _config, _control, this, _channelDevices).Create();

            // Joins the properties and the commands, treating each command as an ICMProperty, and
            // drops the Status-category symbols. ToList runs the cast here, so a command that is
            // not an ICMProperty throws inside the constructor.
            List <ICMProperty> monitoringPropertiesFromFileter = _cmProperties.Concat(_cmCommnads.Cast<ICMProperty>())
                .Where(symbol => symbol.PropertyType.Category != PropertyCategory.Status).ToList();
            _process = new PDACMProcess(instrumentName, configXml, _logger, _channelDevices, monitoringPropertiesFromFileter);

            // The as-cast yields null when the "Ready" property is not of the expected generic
            // type.
            _readyProperty = _cmProperties.First(property => property.DDKKey == "Ready") as ICMMProperyUpdateWithValue<bool>;

            _statusProperty = _cmProperties.First(property => property.DDKKey == "Status") as ICMMProperyUpdateWithValue<StatusDescriptions>;            

            // Runs last because the sample engine it creates needs _readyProperty and
            // _channelDevices.
            Initialize();
        }

        void Initialize()
        {
            _device.StoreAdditionalInformation(_config.ToXMLString());
            _device.ImmediateNotReady = true;
            _device.OnBroadcast += OnBroadcast;
            _device.OnTransferPreflightToRun += OnTransferPreflightToRun;
            _device.OnBatchPreflightBegin += OnBatchPreflightBegin;
            _device.OnBatchPreflightEnd += OnBatchPreflightEnd;
            _device.OnPreflightBegin += OnPreflightBegin;
            _device.OnPreflightEnd += OnPreflightEnd;
            _device.OnSequenceStart += OnSequenceStart;
            _device.OnSequenceEnd += OnSequenceEnd;
            _device.OnSequenceChange += OnSequenceChange;
            InitializeSampleEngine();
            // The sequence engine is handed the sample engine created just above, so
            // InitializeSampleEngine must run first.
            _sequenceEngine = new SequenceEngine(_instrumentName, this, _control, _sampleEngine);
        }

        /// <summary>
        /// Before the sample engine exists, only the field is set. Once it exists, every assignment
        /// is copied into it.
        /// </summary>
        bool WaitForChromeleon
        {
            get { return _waitForChromeleon; }
            set
            {
                _waitForChromeleon = value;
                if (_sampleEngine != null)
                {
                    _sampleEngine.WaitForChromeleon = _waitForChromeleon;
                }           
            }
        }

        /// <summary>
        /// SampleStart sets the termination timeout and starts waiting for Chromeleon. Inject,
        /// SampleEnd, ClockStop and the start timeout clear that wait. SampleEnd and ClockStop also
        /// leave manual acquisition mode and close the sample. Abort and the four error-stop
        /// broadcasts share one abort path, and every other broadcast is ignored.
        /// </summary>
        void OnBroadcast(BroadcastEventArgs args)
        {
            _logger.Trace(string.Format("Broadcast {0} triggered.", args.Broadcast));
            switch (args.Broadcast)
            {
                case Broadcast.SampleStart:
                    _sampleEngine.TraceEngineInfos("at OnBroadcast in Samplestart.");
                    _device.TerminationTimeout = 120;
                    WaitForChromeleon = true;
                    return;
                case Broadcast.SampleEnd:
                    WaitForChromeleon = false;
                    SetManualAcqMode(false);
                    _sampleEngine.OnSampleEndorClockStop();
                    _sampleEngine.TraceEngineInfos("at OnBroadcast in Sampleend.");
                    return;
                case Broadcast.Inject:
                    WaitForChromeleon = false;
                    _sampleEngine.TraceEngineInfos("at OnBroadcast in Inject.");
                    return;
                case Broadcast.Abort:
                case Broadcast.ErrorStopFlow:
                case Broadcast.ErrorStopSample:
                case Broadcast.ErrorStopSequence:
                case Broadcast.ErrorStopTimeProgram:
                    OnAbortErrorBroadcast();
                    return;
                case Broadcast.ClockStop:
                    WaitForChromeleon = false;
                    SetManualAcqMode(false);
                    _sampleEngine.OnSampleEndorClockStop();
                    _sampleEngine.TraceEngineInfos("at OnBroadcast in ClockStop.");
                    return;
                case Broadcast.BEDeviceTimedOutWaitingForStart:
                    WaitForChromeleon = false;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// The system check is aborted before the sample. If it throws, AbortSample is skipped and
        /// the exception is only logged, never rethrown.
        /// </summary>
        void OnAbortErrorBroadcast()
        {
            try
            {
                _systemCheck.Abort();
                AbortSample();
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, "Exception on OnAbortErrorBroadcast" + ex.Message, ex);
            }
        }

        private void AbortSample()
        {
            if (_sampleEngine != null)
            {
                _sampleEngine.TraceEngineInfos("start AbortSample.");
                _sampleEngine.AbortRun();
                _sampleEngine.TraceEngineInfos("Finish AbortSample.");
            }
        }

        /// <summary>
        /// CustomDataPDA is normally attached by OnPreflightEnd. Sample runs go to the sequence
        /// engine, and non-sample runs start only when flagged as manual. Any other run context
        /// does nothing, and exceptions are logged as warnings.
        /// </summary>
        void OnTransferPreflightToRun(PreflightEventArgs args)
        {
            try
            {
                _logger.Trace("OnTransferPreflightToRun is called");

                CustomDataPDA customData = args.RunContext.CustomData as CustomDataPDA;

                if (customData == null)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Failed to execute. No custom data on OnTransferPreflightToRun.");
                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToExecuteNoCustomData);
                    return;
                }

                if(args.RunContext.IsSample)
                {                    
                    ExecuteSequenceRun();
                }
                else if(customData.IsManualRun)
                {                    
                    ExecuteManualRun(customData);
                }
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Warning, ex.Message, ex);
            }
        }

        private void ExecuteSequenceRun()
        {
            _logger.Trace("OnTransferPreflightToRun is called for sequence run.");               
            _sequenceEngine.ExecuteSequence();
        }

        /// <summary>
        /// The run uses the MethodInfo stored during preflight. Manual mode is switched on only
        /// after the sample is set, and SampleEnd or ClockStop switches it off again.
        /// </summary>
        private void ExecuteManualRun(CustomDataPDA customData)
        {
            if (!_sampleEngine.CanRunSample)
            {                
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_FailedManualAcqStart);
                return;
            }

            _sampleEngine.SetRunSample(SampleEntry.CreateEntryForManualRun(customData.MethodInfo));
            SetManualAcqMode(true);
        }

        private void SetManualAcqMode(bool isManual)
        {
            _control.IsManualRun = isManual;
        }

        void OnBatchPreflightEnd(BatchPreflightEventArgs args)
        {
        }

        void OnPreflightBegin(PreflightEventArgs args)
        {
        }

        /// <summary>
        /// Semantic-check passes are skipped. Custom data is created when absent so that the later
        /// transfer to run finds it. A manual context not flagged as a manual run, or a method
        /// failing either check, returns before MethodInfo is stored.
        /// </summary>
        void OnPreflightEnd(PreflightEventArgs args)
        {
            if (args.RunContext.IsSemanticCheck)
            {
                return;
            }

            CustomDataPDA customData = args.RunContext.CustomData as CustomDataPDA;
            if(customData == null)
            {
                customData = new CustomDataPDA(_device.Name, args.RunContext);
                args.RunContext.CustomData = customData;
            }

            if(args.RunContext.IsManual && !customData.IsManualRun)
            {
                return;
            }


            if(!_process.CheckProgramSteps(args.RunContext, customData.IsManualRun))
            {
                _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_CheckMethodValidation);
                return;
            }

            MethodInfo methodInfo = _process.GetMethodInfo(args.RunContext, customData.IsManualRun);

            // Only the first entry of MethodXmlMap, at index 0, is validated.
            if(!_process.CheckMethodXml(methodInfo.MethodXmlMap[0]))
            {
                _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_CheckMethodValidation);
                return;
            }

            customData.MethodInfo = methodInfo;
        }

        /// <summary>
        /// A running system check does not stop the batch here. It only produces a logged message.
        /// </summary>
        void OnBatchPreflightBegin(BatchPreflightEventArgs args)
        {
            args.BatchPreflight.UpdatesWanted = true;

            if (_systemCheck.CMSystemCheckRunState != CMSystemCheckRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_StartRun_RunningSystemCheck);
            }            
        }

        void OnSequenceStart(SequencePreflightEventArgs args)
        {
            _logger.Trace("Start sequence.");
            ISequencePreflight sequence = args.SequencePreflight;
            // The entry is built before the sequence is stored. Each sample's method information
            // is fetched from the process object while it is built.
            SequenceEntry sequenceEntry = CreateSequenceEntry(sequence);
            _currentSequence = sequence;

            _logger.Trace("current: " + _currentSequence.Samples.Count);
            foreach (ISamplePreflight sample in _currentSequence.Samples)
            {
                this._logger.Trace(string.Format("Current sample[Number = {0}]:ID = {1}, Position = {2}, sample type = {3}", sample.Number, sample.ID, sample.Position, sample.SampleType));
            }

            // An empty sequence is not scheduled, and _currentSequenceEntry is cleared; the
            // pre-sequence phase still runs.
            if (0 < sequenceEntry.SampleList.Count)
            {
                _currentSequenceEntry = _sequenceEngine.ScheduleSequence(sequenceEntry);
            }
            else
            {
                _currentSequenceEntry = null;
            }

            _sequenceEngine.PerformPreSequencePhase();
        }

        /// <summary>
        /// Post-sequence work runs before the engine state is cleared. Connect clears that state as
        /// well.
        /// </summary>
        void OnSequenceEnd(SequencePreflightEventArgs args)
        {
            _logger.Trace("OnSequenceEnd");
            _sequenceEngine.PerformPostSequencePhase();
            _sequenceEngine.ClearEngineState();
        }

        /// <summary>
        /// The new sequence becomes current even when it has no samples, but in that case the
        /// scheduled entry is left unchanged. The rebuilt entry is merged under a lock on this
        /// device.
        /// </summary>
        void OnSequenceChange(SequencePreflightEventArgs oldSequenceArgs, SequencePreflightEventArgs newSequenceArgs)
        {
            this._logger.Trace("Change sequence.");
            this._logger.Trace("old: " + oldSequenceArgs.SequencePreflight.Samples.Count);
            foreach (ISamplePreflight sample in oldSequenceArgs.SequencePreflight.Samples)
            {
                this._logger.Trace(string.Format("Old sample[Number = {0}]:ID = {1}, Position = {2}, sample type = {3}", sample.Number, sample.ID, sample.Position, sample.SampleType));
            }

            this._logger.Trace("new: " + newSequenceArgs.SequencePreflight.Samples.Count);
            foreach (ISamplePreflight sample in newSequenceArgs.SequencePreflight.Samples)
            {
                this._logger.Trace(string.Format("New sample[Number = {0}]:ID = {1}, Position = {2}, sample type = {3}", sample.Number, sample.ID, sample.Position, sample.SampleType));
            }

            lock (this)
            {
                ISequencePreflight currentSequence = newSequenceArgs.SequencePreflight;
                _currentSequence = currentSequence;

                if (newSequenceArgs.SequencePreflight.Samples == null || newSequenceArgs.SequencePreflight.Samples.Count == 0)
                {
                    this._logger.Trace("samples is null or count of new samples = 0.");
                    return;
                }

                SequenceEntry entry = CreateSequenceEntry(_currentSequence);

                try
                {
                    int nextEntryNumber = 0;
                    // The old sequence's running sample takes priority, then the new one's, and
                    // otherwise the number is 0. For example, if sample 4 was running in the old
                    // sequence, Change receives 4.
                    if (oldSequenceArgs.SequencePreflight.RunningSample != null)
                    {
                        nextEntryNumber = oldSequenceArgs.SequencePreflight.RunningSample.Number;
                    }
                    else if (newSequenceArgs.SequencePreflight.RunningSample != null)
                    {
                        nextEntryNumber = newSequenceArgs.SequencePreflight.RunningSample.Number;
                    }

                    this._logger.Trace("next number = " + nextEntryNumber);
                    _currentSequenceEntry.Change(entry, nextEntryNumber);
                }
                catch (Exception ex)
                {
                    this._logger.LogMessage(EAuditLevel.Error, "failed to change sequence.", ex);
                }
            }
        }

        /// <summary>
        /// Overlapped injection is always off. A null sample collection gives an empty list, and
        /// otherwise each sample becomes one entry in its original order.
        /// </summary>
        SequenceEntry CreateSequenceEntry(ISequencePreflight currentSequence)
        {
            SequenceEntry sequenceEntry = new SequenceEntry(_instrumentName);

            sequenceEntry.EnableOverlapInjection = false;
            sequenceEntry.SampleList = new List<SampleEntry>();

            if (currentSequence.Samples == null)
            {
                return sequenceEntry;
            }

            foreach (ISamplePreflight sample in currentSequence.Samples)
            {
                var sampleType = this.GetSampleType(sample);
                var sampleEntry = this.CreateSampleEntry(_instrumentName, _device, sample, sampleType);

                sequenceEntry.SampleList.Add(sampleEntry);
            }

            return sequenceEntry;
        }

        /// <summary>
        /// Entries are numbered from 1 by list position, so the third preflight entry becomes check
        /// entry 3. Method information is fetched as for a non-manual run.
        /// </summary>
        SequenceEntry CreateSequenceEntry(IBatchEntryPreflightList list)
        {
            SequenceEntry sequenceEntry = new SequenceEntry(_instrumentName);
            foreach (IBatchEntryPreflight samplePreflight in list)
            {
                var methodInfo = _process.GetMethodInfo(samplePreflight.RunContext, false);
                var sampleEntry = SampleEntry.CreateEntryForCheck(list.IndexOf(samplePreflight) + 1, methodInfo);

                sequenceEntry.SampleList.Add(sampleEntry);
            }
            return sequenceEntry;
        }

        /// <summary>
        /// A manual run context wins over the vial type. Autosampler maintenance vials become blank
        /// runs, and everything else is an injection.
        /// </summary>
        SampleType GetSampleType(ISamplePreflight sample)
        {
            if (sample.RunContext.IsManual)
            {
                return SampleType.ManualRun;
            }

            if (sample.SampleType == VialType.AutosamplerMaintenance)
            {
                return SampleType.BlankRun;
            }

            return SampleType.Injection;
        }

        SampleEntry CreateSampleEntry(string instrumentName, IDevice device, ISamplePreflight samplePreflight, SampleType sampleType)
        {
            RCInjectionInfo rcInjectionInfo = new RCInjectionInfo();
            string vialNo = samplePreflight.Position;
            rcInjectionInfo.Injection.InjectionVolume = samplePreflight.InjectVolume;

            // Maintenance vials get an empty vial string instead of their position. The injection
            // volume is copied from the preflight either way.
            if (samplePreflight.SampleType == VialType.AutosamplerMaintenance)
            {
                rcInjectionInfo.Injection.InjectionVial = string.Empty;
            }
            else
            {
                rcInjectionInfo.Injection.InjectionVial = vialNo;
            }

            MethodInfo methodInfo = _process.GetMethodInfo(samplePreflight.RunContext, false);

            return new SampleEntry(samplePreflight.ID, samplePreflight.Number, methodInfo, rcInjectionInfo, sampleType, RCInitializedDeviceFlags.NormalRun());
        }

        public string Name
        {
            get { return _config.DeviceSettings.DeviceName; }
        }

        public IDevice AsIDevice()
        {
            return _device;
        }

        public DriverLogger Logger
        {
            get
            {
                return _logger;
            }
        }

        /// <summary>
        /// Disconnect runs first because it stops the sample engine, which is then disposed and set
        /// to null.
        /// </summary>
        public void Exit()
        {
            Disconnect();
            TerminateSampleEngine();
        }

        /// <summary>
        /// Ready is reported false and a fresh status engine is built before connecting. The
        /// lost-communication handler is attached before _control.Connect, and the control's result
        /// is returned unchanged.
        /// </summary>
        public bool Connect()
        {
            _readyProperty.Update(false);
            InitializeStatusEngine();
            _sampleEngine.StartEngine();
            _sequenceEngine.ClearEngineState();
            _control.LostCommunication += OnLostCommunication;
            return _control.Connect();
        }

        private void InitializeStatusEngine()
        {
            if (_statusEngine != null)
            {
                _statusEngine.Dispose();
                _statusEngine = null;
            }

            // Where and Cast are lazy, so the cast to ICMMonitoringPropery happens when
            // StatusEngine enumerates the sequence. It throws there for any monitored property
            // that does not implement that interface.
            var properteis = _cmProperties.Where(property => property.PropertyType.NeedsMonitoring).Cast<ICMMonitoringPropery>();

            _statusEngine = new StatusEngine(_control, _logger, properteis, _systemCheck);
        }

        private void InitializeSampleEngine()
        {
            if (_sampleEngine != null)
            {
                _sampleEngine.Dispose();
                _sampleEngine = null;
            }

            _sampleEngine = new SampleEngine(_instrumentName, this, _channelDevices, _control, _readyProperty);
        }

        /// <summary>
        /// A lost link is logged as an error and disconnects the whole DDK, not just this control.
        /// </summary>
        void OnLostCommunication(string message)
        {
            _logger.LogMessage(EAuditLevel.Error, message);
            _ddk.Disconnect();
        }

        /// <summary>
        /// The sample engine is stopped but kept, so a later Connect can start it again. The
        /// handler is detached before the control disconnects, and the status is set to
        /// NotConnected last.
        /// </summary>
        public void Disconnect()
        {
            TerminateStatusEngine();
            _sampleEngine.StopEngine();
            _control.LostCommunication -= OnLostCommunication;
            _control.Disconnect();
            _statusProperty.Update(StatusDescriptions.NotConnected);
        }

        /// <summary>
        /// Calling this again is harmless, because a null engine returns at once.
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
        /// Calling this again is harmless, because a null engine returns at once.
        /// InitializeStatusEngine does the same dispose-and-clear before building a replacement.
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
    }
}
