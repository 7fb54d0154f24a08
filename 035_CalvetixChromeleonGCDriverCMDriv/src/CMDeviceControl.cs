/*
 * Bridges one instrument device to the Chromeleon DDK control engine and forwards each call to the
 * child engines attached with AddSubOne. The constructors subscribe to the DDK device's sequence
 * and preflight events. Those handlers attach per-device method info to each sample's run context,
 * check it, and pass sequence start and change notices up to a receiver only after this engine and
 * every child have reported. Run-control, acquisition, status, connection and system-check calls
 * act first on the wrapped IDeviceControl, when it implements the interface the call needs, and
 * then on the child engines that implement the matching engine interface; boolean answers are
 * combined with all-or-any rules. An injection flag is reset at preflight begin, abort and
 * acquisition end, and advanced by the inject broadcast and inject preflight events; it decides
 * whether Start injects and how autosampler run status is judged.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.UniversalControl.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// Each instance wraps one DDK device and one device control. Child engines make the instances
    /// a tree, and every child that handles sample sequences reports its sequence notices back to
    /// its parent through SetReciever.
    /// </summary>
    public class CMDeviceControl : ICMControlEngineSampleSequence, ICMControlEngineStatus, ICMSampleEntryReciever, ICMControlEngineSystem, ICMControlEngine, Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck.ISystemCheckControl, ICMResetControl
    {
        /// <summary>
        /// Key of this device's entry in SystemMethodInfo.DeviceMethodInfos. It is also handed to
        /// children as their controller device number.
        /// </summary>
        private int _deviceOrder;
        private IDDK _ddk;
        private IDevice _device;
        /// <summary>
        /// Filled by copying the constructor's list, so later changes to the caller's list object
        /// do not reach this engine.
        /// </summary>
        private List<ICMChannel> _channelDevices = new List<ICMChannel>();
        private List<ICMProperty> _cmProperties = new List<ICMProperty>();
        /// <summary>
        /// Filled only by AddSubOne. Most fan-out members filter this list by interface, so a child
        /// receives only the calls whose interface it implements.
        /// </summary>
        private List<ICMControlEngine> _subCMControlEngines = new List<ICMControlEngine>();
        private List<SampleEntry> _sampleEntries = new List<SampleEntry>();
        /// <summary>
        /// Records how far the current injection has progressed. NeedPerformInject reads that state
        /// in Start, NotifyInjected and the run-status checks.
        /// </summary>
        private InjectionFlag _isThisInjection = new InjectionFlag();
        private IDeviceControl _deviceControl;
        private DriverLogger _logger;
        private CMProcess _process;
        private ICMSampleEntryReciever _reciever;
        /// <summary>
        /// Counts the sequence start and change notices received since the last one was forwarded
        /// to _reciever.
        /// </summary>
        private int _mergeCount;
        private CMInjectHandler _injectHandler;
        /// <summary>
        /// True only while DisconnectWithNoLostCommunication runs. While it is true,
        /// OnLostCommunication skips the DDK-level disconnect.
        /// </summary>
        private bool _noLostCommunication;
        private ISolventCalculator _solventCalculator;
        private ICMDeviceRunCondition _condition;
        private ICMSequenceValidator _sequenceValidator;
        /// <summary>
        /// Copied from SetSequenceProcessInfo. OnBatchPreflightSample adds injections to the
        /// sequence validator only when this is true.
        /// </summary>
        private bool _isFullSequenceDownloadEnabled;
        /// <summary>
        /// Set by OnBatchPreflightSample when the vial or volume check fails. It suppresses
        /// whole-sequence validation in OnBatchPreflightEnd and is cleared at the end of every
        /// batch preflight.
        /// </summary>
        private bool _hasErrorInVialVolumeCheck;
        /// <summary>
        /// Supplied by SetLostCommunicationHandler and called from OnLostCommunication.
        /// </summary>
        private ILostConnectionHandler _handler;

        /// <summary>
        /// Download calls this before it sends method settings, so the run condition is reset once
        /// for each downloaded run, before IsStarted, IsEnded or IsReadyToDisconnect query it.
        /// </summary>
        protected void ResetCondition()
        {
            _condition.Reset();
        }

        /// <summary>
        /// Base constructor, which the other two constructors chain to. It subscribes to four
        /// device events: sequence start, sequence change, preflight end and batch preflight end.
        /// Those handlers drive the method-info and validation work below.
        /// </summary>
        public CMDeviceControl(int deviceOrder, IDDK ddk, IDevice device, List<ICMChannel> channelDevices,
            List<ICMProperty> cmProperties, IDeviceControl deviceControl, CMProcess process,
            ISolventCalculator solventCalculator, ICMDeviceRunCondition condition, DriverLogger logger)
        {
            _deviceOrder = deviceOrder;
            _ddk = ddk;
            _device = device;
            _device.OnSequenceStart += new SequencePreflightEventHandler(OnSequenceStart);
            _device.OnSequenceChange += new SequenceChangeEventHandler(OnSequenceChange);
            _device.OnPreflightEnd += new PreflightEventHandler(OnPreflightEnd);
            _device.OnBatchPreflightEnd += new BatchPreflightEventHandler(OnBatchPreflightEnd);
            _solventCalculator = solventCalculator;
            _logger = logger;
            _deviceControl = deviceControl;

            // Both lists are copied element by element. The engine keeps its own list objects.
            channelDevices.ForEach(one => { _channelDevices.Add(one); });
            cmProperties.ForEach(one => { _cmProperties.Add(one); });
            _process = process;

            _condition = condition;
        }

        /// <summary>
        /// Variant with an inject handler. It also hooks the inject command's preflight and the
        /// per-sample batch preflight. OnBatchPreflightSample relies on _injectHandler, so it is
        /// subscribed only in the constructors that receive one.
        /// </summary>
        public CMDeviceControl(int deviceOrder, IDDK ddk, IDevice device, List<ICMChannel> channelDevices,
            List<ICMProperty> cmProperties, IDeviceControl deviceControl, CMProcess process,
            ISolventCalculator solventCalculator, CMInjectHandler injectHandler, ICMDeviceRunCondition condition,
            DriverLogger logger)
            : this(deviceOrder, ddk, device, channelDevices, cmProperties, deviceControl, process, solventCalculator,
                condition, logger)
        {
            _injectHandler = injectHandler;
            _injectHandler.InjectCommand.OnPreflightCommand +=
                new CommandEventHandler(InjectCommand_OnPreflightCommand);
            _device.OnBatchPreflightSample += new SamplePreflightEventHandler(OnBatchPreflightSample);
        }

        /// <summary>
        /// Like the inject-handler variant, but it also stores a sequence validator. A non-null
        /// validator turns on whole-sequence validation in OnBatchPreflightEnd and injection
        /// collection in OnBatchPreflightSample.
        /// </summary>
        protected CMDeviceControl(int deviceOrder, IDDK ddk, IDevice device, List<ICMChannel> channelDevices,
            List<ICMProperty> cmProperties, IDeviceControl deviceControl, CMProcess process,
            ISolventCalculator solventCalculator, CMInjectHandler injectHandler, ICMSequenceValidator sequenceValidator,
            ICMDeviceRunCondition condition, DriverLogger logger)
            : this(deviceOrder, ddk, device, channelDevices, cmProperties, deviceControl, process, solventCalculator,
                condition, logger)
        {
            _injectHandler = injectHandler;
            _injectHandler.InjectCommand.OnPreflightCommand +=
                new CommandEventHandler(InjectCommand_OnPreflightCommand);
            _sequenceValidator = sequenceValidator;
            _device.OnBatchPreflightSample += new SamplePreflightEventHandler(OnBatchPreflightSample);
        }

        /// <summary>
        /// Preflight begins a fresh injection cycle, so any progress recorded on the flag earlier
        /// is dropped.
        /// </summary>
        public void OnPreflightBegin()
        {
            _isThisInjection.Reset();
        }

        public void OnInjectBroadCasted()
        {
            _isThisInjection.SetBroadcasted();
        }

        private void InjectCommand_OnPreflightCommand(CommandEventArgs args)
        {
            _isThisInjection.SetPreflighted();
        }

        protected IDeviceControl DeviceControlIF
        {
            get { return _deviceControl; }
        }

        protected ICMDeviceRunCondition RunCondition
        {
            get { return _condition; }
        }

        /// <summary>
        /// Only the full-sequence-download switch is kept from the process info.
        /// </summary>
        public void SetSequenceProcessInfo(SequenceProcessInfo sequenceProcessInfo)
        {
            _isFullSequenceDownloadEnabled = sequenceProcessInfo.FullSequenceDownloadEnabled;
        }

        #region Status

        protected IDeviceControl DeviceControl
        {
            get { return _deviceControl; }
        }

        protected DriverLogger Logger
        {
            get { return _logger; }
        }

        protected int DeviceOrder
        {
            get { return _deviceOrder; }
        }

        /// <summary>
        /// The child takes this engine's device order as its controller number. A child that
        /// handles sample sequences gets this instance as its receiver, so its start and change
        /// notices feed the merge count here.
        /// </summary>
        public void AddSubOne(ICMControlEngine subControl)
        {
            _subCMControlEngines.Add(subControl);
            subControl.SetParentDeviceNumber(GetDeviceNumber());

            var engine = subControl as ICMControlEngineSampleSequence;
            if (engine != null)
            {
                engine.SetReciever(this);
            }
        }

        public void SetReciever(ICMSampleEntryReciever reciever)
        {
            _reciever = reciever;
        }

        /// <summary>
        /// Merges one notice from each engine in the subtree. With two children the count goes 1,
        /// 2, 3, and only on the third call (2 + 1 &lt;= 3) is the receiver notified once; the
        /// count then returns to 0. This engine's own OnSequenceStart supplies one of the calls.
        /// </summary>
        public void NotifySequenceStart(ISequencePreflight sequencePreflight)
        {
            _mergeCount++;
            if (_subCMControlEngines.Count() + 1 <= _mergeCount)
            {
                _reciever.NotifySequenceStart(sequencePreflight);
                _mergeCount = 0;
                _sampleEntries.Clear();
            }
        }

        /// <summary>
        /// Uses the same merge rule as NotifySequenceStart. The forwarded nextNumber and sequence
        /// are those of the call that completes the count.
        /// </summary>
        public void NotifySequenceChange(int nextNumber, ISequencePreflight sequencePreflight)
        {
            _mergeCount++;
            if (_subCMControlEngines.Count() + 1 <= _mergeCount)
            {
                _reciever.NotifySequenceChange(nextNumber, sequencePreflight);
                _mergeCount = 0;
                _sampleEntries.Clear();
            }
        }

        /// <summary>
        /// Method info is attached to the samples before the notice is merged, so the receiver sees
        /// samples that already carry this device's entry.
        /// </summary>
        private void OnSequenceStart(SequencePreflightEventArgs args)
        {
            _logger.Trace("Start sequence.");
            _logger.Trace("current sample count: " + args.SequencePreflight.Samples.Count);

            SetDeviceMethodInfo(args.SequencePreflight);

            NotifySequenceStart(args.SequencePreflight);
        }

        /// <summary>
        /// For every sample, makes sure a RunContextData exists, creating it with the device name
        /// and an empty SystemMethodInfo when absent. It stores the autosampler's injector info
        /// when the control is an autosampler and adds this device's method info only if no entry
        /// exists yet under _deviceOrder. An existing entry is kept unchanged.
        /// </summary>
        private void SetDeviceMethodInfo(ISequencePreflight sequencePreflight)
        {
            var autosampler = _deviceControl as IDeviceControlAutosampler;
            // GetInjectorInfo is read once for the whole sequence, and the same object is assigned
            // to every sample.
            IUCInjectorInfo injectorInfo = (autosampler != null) ? autosampler.GetInjectorInfo() : null;
            foreach (var sample in sequencePreflight.Samples)
            {
                var runContextData = sample.RunContext.CustomData as RunContextData;
                if (runContextData == null)
                {
                    runContextData = new RunContextData(_device.Name);
                    runContextData.SystemMethodInfo = new SystemMethodInfo();
                    sample.RunContext.CustomData = runContextData;
                }

                SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;
                if (injectorInfo != null)
                {
                    systemMethodInfo.InjectorInfo = injectorInfo;
                }

                if (systemMethodInfo.DeviceMethodInfos.ContainsKey(_deviceOrder) == false)
                {
                    DeviceMethodInfo deviceMethodInfo =
                        _process.GetDeviceMethodInfo(sample.RunContext, systemMethodInfo.ManualRun);
                    systemMethodInfo.AddDeviceMethodInfo(_deviceOrder, deviceMethodInfo);
                }
            }
        }

        /// <summary>
        /// Method info is filled in for the new sequence only; samples of the old sequence are left
        /// as they are.
        /// </summary>
        private void OnSequenceChange(SequencePreflightEventArgs oldSequenceArgs,
            SequencePreflightEventArgs newSequenceArgs)
        {
            _logger.Trace("Change sequence.");
            _logger.Trace("Old sample count: " + oldSequenceArgs.SequencePreflight.Samples.Count);
            _logger.Trace("New sample count: " + newSequenceArgs.SequencePreflight.Samples.Count);

            SetDeviceMethodInfo(newSequenceArgs.SequencePreflight);

            // Example: if the old sequence is running sample 4, the next number is 5. If only the
            // new sequence reports running sample 3, it is 3. If neither reports a running sample,
            // it stays 0.
            var nextNumber = 0;
            if (oldSequenceArgs.SequencePreflight.RunningSample != null)
            {
                nextNumber = oldSequenceArgs.SequencePreflight.RunningSample.Number + 1;
            }
            else if (newSequenceArgs.SequencePreflight.RunningSample != null)
            {
                nextNumber = newSequenceArgs.SequencePreflight.RunningSample.Number;
            }

            NotifySequenceChange(nextNumber, newSequenceArgs.SequencePreflight);
        }

        /// <summary>
        /// Checks one run context at preflight end. Problems are logged as errors and the method
        /// returns; nothing is thrown. The order of checks is program steps, then method info
        /// lookup or creation, then the method XML.
        /// </summary>
        private void OnPreflightEnd(PreflightEventArgs args)
        {
            if (args.RunContext.IsSemanticCheck == true)
            {
                return;
            }

            var runContextData = args.RunContext.CustomData as RunContextData;
            // Also raises the shutdown, manual and online-flow flags from the context's program
            // steps before they are read below.
            SystemMethodInfo systemMethodInfo = GetSystemMethodInfo(args);
            if (args.RunContext.IsManual == true)
            {
                // A manual context is checked only when it is a manual acquisition or an
                // online-flow run for this device; other manual actions pass without validation.
                if (systemMethodInfo.ManualRun == false && systemMethodInfo.OnlineFlow == false)
                {
                    return;
                }
            }

            if (_process.CheckProgramSteps(args.RunContext, systemMethodInfo.ManualRun) == false)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_CheckMethodValidation);
                return;
            }

            DeviceMethodInfo deviceMethodInfo;
            // Reuses the entry created in SetDeviceMethodInfo when present, so the method is built
            // at most once per context and device.
            if (systemMethodInfo.DeviceMethodInfos.ContainsKey(_deviceOrder) == true)
            {
                deviceMethodInfo = systemMethodInfo.DeviceMethodInfos[_deviceOrder];
            }
            else
            {
                deviceMethodInfo = _process.GetDeviceMethodInfo(args.RunContext, systemMethodInfo.ManualRun);
                systemMethodInfo.AddDeviceMethodInfo(_deviceOrder, deviceMethodInfo);
            }

            if (_process.CheckMethodXml(deviceMethodInfo.MethodXml) == false)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_CheckMethodValidation);
            }
        }

        /// <summary>
        /// Runs once per batch after all samples were preflighted. Whole-sequence validation is
        /// skipped when any sample failed the vial or volume check, but the validator's End is
        /// still called. Solvent use is computed for every batch, and the error flag is cleared so
        /// the next batch starts clean.
        /// </summary>
        private void OnBatchPreflightEnd(BatchPreflightEventArgs args)
        {
            if (_sequenceValidator != null)
            {
                if (_hasErrorInVialVolumeCheck == false)
                {
                    string errorMessage;
                    bool isValid = _sequenceValidator.Validate(out errorMessage);
                    if (isValid == false)
                    {
                        _logger.LogMessage(EAuditLevel.Error, errorMessage);
                    }
                }

                _sequenceValidator.End();
            }

            _solventCalculator.Calculate(args.BatchPreflight.Entries, _deviceOrder, _logger);
            _hasErrorInVialVolumeCheck = false;
        }

        /// <summary>
        /// Creates the SystemMethodInfo when the context has none. This method only raises the
        /// shutdown, manual and online-flow flags and never lowers them, so a flag raised by an
        /// earlier preflight of the same context stays set.
        /// </summary>
        private SystemMethodInfo GetSystemMethodInfo(PreflightEventArgs args)
        {
            var runContextData = args.RunContext.CustomData as RunContextData;
            if (runContextData.SystemMethodInfo == null)
            {
                runContextData.SystemMethodInfo = new SystemMethodInfo();
            }

            SystemMethodInfo systemMethodInfo = runContextData.SystemMethodInfo;
            if (IsShutdownRun(args.RunContext))
            {
                systemMethodInfo.ShutdownRun = true;
            }

            if (IsManualRun(args.RunContext))
            {
                systemMethodInfo.ManualRun = true;
            }

            if (IsOnlineFlow(args.RunContext))
            {
                systemMethodInfo.OnlineFlow = true;
            }

            return systemMethodInfo;
        }

        /// <summary>
        /// True when any property-assignment step sets this device's IsShutdown system property to
        /// integer 1. Steps for other devices, or with any other value, do not count. The value is
        /// cast to IIntPropertyValue.
        /// </summary>
        private bool IsShutdownRun(IRunContext runContext)
        {
            return runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().Any(property =>
            {
                if (property.Property.Name == CMSystemProperty.GetSystemPropertyName(EnumCMSystemProperty.IsShutdown) &&
                    property.Property.Device.Name == _device.Name)
                {
                    return ((IIntPropertyValue)property.Value).Value == 1;
                }

                return false;
            });
        }

        /// <summary>
        /// Needs a manual, non-sample context that is a pre-execution check, plus a step setting
        /// this device's ManualAcquisition property to 1. If any of the three context tests fails,
        /// it returns false before the steps are scanned.
        /// </summary>
        private bool IsManualRun(IRunContext runContext)
        {
            if (runContext.IsManual == false)
            {
                return false;
            }

            if (runContext.IsSample == true)
            {
                return false;
            }

            if (runContext.IsPreExecCheck == false)
            {
                return false;
            }

            return runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().Any(property =>
            {
                if (property.Property.Name ==
                        CMSystemProperty.GetSystemPropertyName(EnumCMSystemProperty.ManualAcquisition) &&
                    property.Property.Device.Name == _device.Name)
                {
                    return ((IIntPropertyValue)property.Value).Value == 1;
                }

                return false;
            });
        }

        /// <summary>
        /// Same gating as IsManualRun, but it looks for this device's OnlineFlow property set to 1.
        /// </summary>
        private bool IsOnlineFlow(IRunContext runContext)
        {
            if (runContext.IsManual == false)
            {
                return false;
            }

            if (runContext.IsSample == true)
            {
                return false;
            }

            if (runContext.IsPreExecCheck == false)
            {
                return false;
            }

            return runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().Any(property =>
            {
                if (property.Property.Name == CMSystemProperty.GetSystemPropertyName(EnumCMSystemProperty.OnlineFlow) &&
                    property.Property.Device.Name == _device.Name)
                {
                    return ((IIntPropertyValue)property.Value).Value == 1;
                }

                return false;
            });
        }

        /// <summary>
        /// Builds a new list on every access, holding the children that implement
        /// ICMControlEngineSampleSequence.
        /// </summary>
        private List<ICMControlEngineSampleSequence> SampleSequenceEngineControls
        {
            get
            {
                var engines = _subCMControlEngines.OfType<ICMControlEngineSampleSequence>();
                if (engines == null)
                {
                    return new List<ICMControlEngineSampleSequence>();
                }

                return engines.ToList<ICMControlEngineSampleSequence>();
            }
        }

        private List<ICMControlEngineStatus> StatusEngineControls
        {
            get
            {
                var engines = _subCMControlEngines.OfType<ICMControlEngineStatus>();
                if (engines == null)
                {
                    return new List<ICMControlEngineStatus>();
                }

                return engines.ToList<ICMControlEngineStatus>();
            }
        }

        public int GetDeviceNumber()
        {
            return _deviceOrder;
        }

        /// <summary>
        /// Only a direct-unified control accepts a controller number. For any other control the
        /// call is ignored.
        /// </summary>
        public void SetParentDeviceNumber(int parentDeviceNumber)
        {
            var device = _deviceControl as IDeviceControlDirectUnified;
            if (device == null)
            {
                return;
            }

            device.SetControllerDeviceNumber(parentDeviceNumber);
        }

        /// <summary>
        /// The Ready property is looked up by its DDK key. It is updated only when it exists and
        /// accepts a bool value, while children are updated in every case.
        /// </summary>
        public void UpdateReadyProperty(bool isReady)
        {
            var readyProperty = _cmProperties.FirstOrDefault(property => property.DDKKey == "Ready");
            var readyPropertyTyped = readyProperty as ICMMProperyUpdateWithValue<bool>;

            if (readyPropertyTyped != null)
            {
                readyPropertyTyped.Update(isReady);
            }

            SampleSequenceEngineControls.ForEach(one => { one.UpdateReadyProperty(isReady); });
        }

        #endregion
        #region RunControl

        /// <summary>
        /// Applied to every child, not only the sample-sequence ones.
        /// </summary>
        public void SetDelayTermination(bool enabledDelay)
        {
            _device.DelayTermination = enabledDelay;
            _subCMControlEngines.ForEach(one => { one.SetDelayTermination(enabledDelay); });
        }

        public void UpdateDDKRunState(DDKRunState ddkRunState)
        {
            _deviceControl.DDKRunState = ddkRunState;
            SampleSequenceEngineControls.ForEach(one => { one.UpdateDDKRunState(ddkRunState); });
        }

        /// <summary>
        /// When the flag reports no injection to perform and the control is an autosampler, the
        /// autosampler's own run condition is not consulted: with no children the answer is true,
        /// otherwise it is true if any child is running. In every other case the run condition's
        /// IsStarted for this control, or any running child, gives true.
        /// </summary>
        public bool IsUCDeviceRunStatusRun(bool isBlank)
        {
            if (_isThisInjection.NeedPerformInject() == false)
            {
                if (_deviceControl is IDeviceControlAutosampler)
                {
                    if (SampleSequenceEngineControls.Count() == 0)
                    {
                        return true;
                    }

                    return SampleSequenceEngineControls.Exists(one => { return one.IsUCDeviceRunStatusRun(isBlank); });
                }
            }

            return _condition.IsStarted(_deviceControl, isBlank) ||
                   SampleSequenceEngineControls.Exists(one => { return one.IsUCDeviceRunStatusRun(isBlank); });
        }

        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlag)
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                runDevice.InitializeDeviceForRun(initializeDeviceFlag);
            }

            SampleSequenceEngineControls.ForEach(one => { one.InitializeDeviceForRun(initializeDeviceFlag); });
        }

        /// <summary>
        /// Exists(not initialized) == false is the same as "all children initialized". With no
        /// children, the control's own answer decides.
        /// </summary>
        public bool IsDeviceInitializedForRun()
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                if (runDevice.IsDeviceInitializedForRun() == false)
                {
                    return false;
                }
            }

            return SampleSequenceEngineControls.Exists(one => { return one.IsDeviceInitializedForRun() == false; }) ==
                   false;
        }

        /// <summary>
        /// The injection flag is reset before the devices are told to abort, so a restarted cycle
        /// does not see the aborted injection's progress.
        /// </summary>
        public void AbortRun()
        {
            _isThisInjection.Reset();
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                runDevice.AbortRun();
            }

            SampleSequenceEngineControls.ForEach(one => { one.AbortRun(); });
        }

        /// <summary>
        /// Every channel here belongs to this engine's single device control, so a match is paired
        /// with _deviceControl. An unknown name gives (null, null), which the acquisition callers
        /// treat as "skip this entry".
        /// </summary>
        private KeyValuePair<ICMChannel, IDeviceControl> GetChannel(string channelName)
        {
            ICMChannel channel = _channelDevices.FirstOrDefault(one => one.Name == channelName);
            if (channel != null)
            {
                return new KeyValuePair<ICMChannel, IDeviceControl>(channel, _deviceControl);
            }

            return new KeyValuePair<ICMChannel, IDeviceControl>(null, null);
        }

        /// <summary>
        /// Ends the injection cycle and forwards completion to the control and to the children.
        /// </summary>
        public void AcquisitionIsComplete()
        {
            _isThisInjection.Reset();
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                runDevice.AcquisitionIsComplete();
            }

            SampleSequenceEngineControls.ForEach(one => { one.AcquisitionIsComplete(); });
        }

        /// <summary>
        /// For an autosampler with no injection to perform, only the children decide; the result is
        /// true when there are none. Otherwise the run condition must report the end for this
        /// control and every child must be complete.
        /// </summary>
        public bool IsDeviceRunComplete()
        {
            if (_isThisInjection.NeedPerformInject() == false)
            {
                if (_deviceControl is IDeviceControlAutosampler)
                {
                    return SampleSequenceEngineControls.All(one => { return one.IsDeviceRunComplete(); });
                }
            }

            if (_condition.IsEnded(_deviceControl))
            {
                return SampleSequenceEngineControls.All(one => { return one.IsDeviceRunComplete(); });
            }

            return false;
        }

        /// <summary>
        /// The control must be ready to disconnect according to the run condition, and all children
        /// must agree; with no children the condition alone decides.
        /// </summary>
        public bool CanDisconnectForRest()
        {
            if (_condition.IsReadyToDisconnect(_deviceControl))
            {
                return SampleSequenceEngineControls.All(one => { return one.CanDisconnectForRest(); });
            }

            return false;
        }

        public void SystemIsReadyForRun()
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                runDevice.SystemIsReadyForRun();
            }

            SampleSequenceEngineControls.ForEach(one => { one.SystemIsReadyForRun(); });
        }

        /// <summary>
        /// False as soon as the control or any child is not ready. With no run interface and no
        /// children, the result is true.
        /// </summary>
        public bool IsReadyForInjection()
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                if (runDevice.IsReadyForInjection() == false)
                {
                    return false;
                }
            }

            return SampleSequenceEngineControls.Exists(one => { return one.IsReadyForInjection() == false; }) == false;
        }

        /// <summary>
        /// The inject handler is notified only when it exists, is valid, and the control is not an
        /// autosampler with no injection to perform. The sample-sequence children are notified on
        /// both paths.
        /// </summary>
        public void NotifyInjected()
        {
            if (_injectHandler == null || _injectHandler.IsValid() == false ||
                (_isThisInjection.NeedPerformInject() == false && _deviceControl is IDeviceControlAutosampler))
            {
                _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList()
                    .ForEach(one => { one.NotifyInjected(); });
                return;
            }

            _injectHandler.NotifyInjected();
            _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList()
                .ForEach(one => { one.NotifyInjected(); });
        }

        /// <summary>
        /// Stores the manual acquisition mode on the control and passes it to each child.
        /// </summary>
        public void SetManualAcqMode(bool isManual)
        {
            _deviceControl.IsManualRun = isManual;
            SampleSequenceEngineControls.ForEach(one => { one.SetManualAcqMode(isManual); });
        }

        /// <summary>
        /// Injection samples trigger PerformInjection only when the flag says an injection is
        /// needed; any other sample type starts a normal run. Both paths end by calling
        /// RunHasBeenTriggered on the control cast to IDeviceControlRun.
        /// </summary>
        public void Start(SampleEntry sampleEntry)
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (sampleEntry.SampleType == InstrumentDomain.SampleType.Injection)
            {
                if (_isThisInjection.NeedPerformInject())
                {
                    PerformInjection(sampleEntry);
                }

                runDevice.RunHasBeenTriggered();
                return;
            }

            StartRun(sampleEntry);
            runDevice.RunHasBeenTriggered();
        }

        /// <summary>
        /// The run is started with the sample's manual-run setting, and each child then gets Start
        /// with the same entry.
        /// </summary>
        private void StartRun(SampleEntry sampleEntry)
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                runDevice.StartRun(sampleEntry.IsManualRun);
            }

            SampleSequenceEngineControls.ForEach(one => { one.Start(sampleEntry); });
        }

        /// <summary>
        /// The children receive Start here as well, so they are started whether or not this engine
        /// injects.
        /// </summary>
        private void PerformInjection(SampleEntry sampleEntry)
        {
            if (_deviceControl is IDeviceControlAutosampler)
            {
                var runAutosampler = _deviceControl as IDeviceControlAutosampler;
                if (runAutosampler != null)
                {
                    runAutosampler.PerformInjection(sampleEntry.InjectionInfo);
                }
            }

            SampleSequenceEngineControls.ForEach(one => { one.Start(sampleEntry); });
        }

        #endregion
        #region Data Acquisition

        /// <summary>
        /// Channels without an AcquisitionInfos entry are skipped. Only channels with acquisition
        /// switched on must be able to update.
        /// </summary>
        public bool CanUpdateChannelData(SystemMethodInfo systemMethodInfo)
        {
            // Example: channels A and B, where only A has an entry whose AcquisitionFlag is true;
            // only A.CanUpdateData is checked. This engine's entry must exist under _deviceOrder,
            // or the lookup throws.
            var channelDevices = _channelDevices
                .Where(ch => systemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos.ContainsKey(ch.Name)
                    && systemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos[ch.Name].AcquisitionFlag).ToArray();
            if (channelDevices.All(ch => ch.CanUpdateData) == false)
            {
                return false;
            }

            return SampleSequenceEngineControls.Exists(
                       one => { return one.CanUpdateChannelData(systemMethodInfo) == false; }) == false;
        }

        /// <summary>
        /// Each channel gets its own entry, or null when the method has none for its name. A null
        /// info makes Acquire and the abort flush skip that channel.
        /// </summary>
        public void SetDataAcquisitionInfos(SystemMethodInfo systemMethodInfo)
        {
            _logger.Trace("Start SetDataAcquisitionInfos");
            DeviceMethodInfo deviceMethodInfo = systemMethodInfo.DeviceMethodInfos[_deviceOrder];
            foreach (ICMChannel channel in _channelDevices)
            {
                if (deviceMethodInfo.AcquisitionInfos.ContainsKey(channel.Name) == true)
                {
                    channel.SetAcquisitionInfo(deviceMethodInfo.AcquisitionInfos[channel.Name]);
                    _logger.Trace(string.Format("Acq flag = {0}, channel = {1}", channel.AcquisitionInfo.AcquisitionFlag,
                        channel.Name));
                }
                else
                {
                    channel.SetAcquisitionInfo(null);
                    _logger.Trace("AcquisitionInfo = null");
                }
            }

            _logger.Trace("End SetDataAcquisitionInfos");
            SampleSequenceEngineControls.ForEach(one => { one.SetDataAcquisitionInfos(systemMethodInfo); });
        }

        /// <summary>
        /// Idle means every channel exposed as IChannel or IPDAChannel reports an acquisition state
        /// of 0, and every child is idle. Channels of other kinds do not affect the result.
        /// </summary>
        public bool IsAcquisitionIdle()
        {
            foreach (ICMChannel channel in _channelDevices)
            {
                if (channel.AsIDevice() is IChannel)
                {
                    IChannel iChannel = channel.AsIDevice() as IChannel;
                    // A state of 0 counts as idle; any other value returns false at once.
                    if (iChannel.AcquisitionStateProperty.Value.Value == 0)
                    {
                        continue;
                    }

                    return false;
                }

                if (channel.AsIDevice() is IPDAChannel)
                {
                    IPDAChannel iPDAChannel = channel.AsIDevice() as IPDAChannel;
                    if (iPDAChannel.AcquisitionStateProperty.Value.Value != 0)
                    {
                        return false;
                    }
                }
            }

            return SampleSequenceEngineControls.Exists(one => { return one.IsAcquisitionIdle() == false; }) == false;
        }

        /// <summary>
        /// Every channel is told no more data will follow, whatever its acquisition setting, and
        /// each child is then told as well.
        /// </summary>
        public void SendNoMoreData()
        {
            _logger.Trace("SendNoMoreData");
            foreach (ICMChannel channel in _channelDevices)
            {
                channel.NoMoreData();
            }

            SampleSequenceEngineControls.ForEach(one => { one.SendNoMoreData(); });
        }

        public IActionBeforeLogging CreateLoggingAction()
        {
            return new DeviceAuditActionBeforeLogging(_device);
        }
        #endregion
        #region UpdateStatus

        /// <summary>
        /// Children are updated first, even while this device is offline. The instrument status
        /// XML, the monitor trace flush and the monitored properties are updated only when the
        /// connection state is Online.
        /// </summary>
        public void UpdateStatus()
        {
            StatusEngineControls.ForEach(one => { one.UpdateStatus(); });
            if (_deviceControl.ConnectionState != DDKConnectionState.Online)
            {
                return;
            }
            _deviceControl.UpdateInstrumentStatusXml();
            FlushMonitorTrace();
            // Only properties whose type needs monitoring and that implement the update interface
            // are refreshed.
            var monitorProperties = _cmProperties.Where(property => property.PropertyType.NeedsMonitoring)
                .OfType<ICMMonitoringPropery>();
            foreach (var monitorProperty in monitorProperties)
            {
                monitorProperty.Update();
            }
        }

        /// <summary>
        /// Tells children, and monitored properties that can take the notice, that the connection
        /// is gone. The connection state is not checked here.
        /// </summary>
        public void NotifyDisconnected()
        {
            StatusEngineControls.ForEach(one => { one.NotifyDisconnected(); });
            var monitorProperties = _cmProperties.Where(property => property.PropertyType.NeedsMonitoring)
                .OfType<ICMNotifyDisconnectedProperty>();
            foreach (var monitorProperty in monitorProperties)
            {
                monitorProperty.NotifyDisconnected();
            }
        }

        private void FlushMonitorTrace()
        {
            _deviceControl.DequeueMonitorTrace();
        }

        #endregion
        #region Acquire

        /// <summary>
        /// Reads data for every acquisition entry of this device; the entry under _deviceOrder must
        /// exist. Each child then acquires for the same sample.
        /// </summary>
        public void Acquire(SampleEntry currentSample)
        {
            foreach (var info in currentSample.SystemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos)
            {
                Acquire(currentSample.ID, info);
            }

            SampleSequenceEngineControls.ForEach(one => { one.Acquire(currentSample); });
        }

        /// <summary>
        /// Reads and forwards one block of trace data for one acquisition entry. The branch is
        /// chosen by the channel's signal type: chromatogram, spectrum or aux. Unknown channels and
        /// channels without acquisition info are skipped.
        /// </summary>
        private void Acquire(string sampleID, KeyValuePair<string, AcquisitionInfo> info)
        {
            KeyValuePair<ICMChannel, IDeviceControl> one = GetChannel(info.Key);
            if (one.Key == null || one.Value == null)
            {
                return;
            }

            ICMChannel channel = one.Key;
            if (channel.AcquisitionInfo == null)
            {
                return;
            }

            if (channel.SignalType == SignalType.Chromatogram)
            {
                _logger.Trace("Acquire chrom data. sample.ID:" + sampleID + " channel name :" + channel.Name);
                var device = one.Value as IDeviceControlRunChromTrace;
                var chrom = channel as ICMChromTrace;
                // After the end of the trace has been seen, an active channel receives dummy data
                // instead of another device read.
                if (info.Value.IsEndOfTraceData == true && info.Value.AcquisitionFlag == true)
                {
                    chrom.UpdateDummyData();
                    return;
                }

                IUCChromTraceDataInfo dataInfo = null;
                var traceNum = channel.TraceNum;
                device.GetChromTraceData(traceNum, out var timeList, out var ampList, out dataInfo);
                // The end of data is recorded before the acquisition flag is tested, so a channel
                // with acquisition off still moves to the end-of-trace state.
                if (dataInfo != null && dataInfo.EndOfData == true)
                {
                    info.Value.SetEndOfTraceData();
                }

                // Data was read from the device to follow its end state, but it is dropped because
                // acquisition is off for this channel.
                if (info.Value.AcquisitionFlag == false)
                {
                    return;
                }

                chrom.UpdateData(timeList, ampList, dataInfo);
            }

            // Spectrum channels follow the same sequence, reading UV spectra instead of time and
            // amplitude lists.
            if (channel.SignalType == SignalType.Spectrum)
            {
                _logger.Trace("Acquire spectrum data. sample.ID:" + sampleID + " channel name :" + channel.Name);
                var device = one.Value as IDeviceControlRunUVSpectrum;
                var spectrum = channel as ICMSpectrumTrace;
                if (info.Value.IsEndOfTraceData == true && info.Value.AcquisitionFlag == true)
                {
                    spectrum.UpdateDummyData();
                    return;
                }

                IUCUVSpectrumTraceDataInfo dataInfo = null;
                IUCUVSpectra[] spectras;
                var traceNum = channel.TraceNum;
                device.GetUVSpectrumRunTraceData(traceNum, out spectras, out dataInfo);
                if (dataInfo != null && dataInfo.EndOfData == true)
                {
                    info.Value.SetEndOfTraceData();
                }

                if (info.Value.AcquisitionFlag == false)
                {
                    return;
                }

                spectrum.UpdateData(spectras, dataInfo);
            }

            // Aux channels read through the plain run interface, using the same end-of-data and
            // flag handling.
            if (channel.SignalType == SignalType.Aux)
            {
                _logger.Trace("Acquire Aux data. sample.ID:" + sampleID + " channel name :" + channel.Name);
                var device = one.Value as IDeviceControlRun;
                var aux = channel as ICMAuxTrace;
                if (info.Value.IsEndOfTraceData == true && info.Value.AcquisitionFlag == true)
                {
                    aux.UpdateDummyData();
                    return;
                }

                IUCAuxTraceDataInfo dataInfo = null;
                var traceNum = channel.TraceNum;
                device.GetAuxTraceData(traceNum, out var timeList, out var ampList, out dataInfo);
                if (dataInfo != null && dataInfo.EndOfData == true)
                {
                    info.Value.SetEndOfTraceData();
                }

                if (info.Value.AcquisitionFlag == false)
                {
                    return;
                }

                aux.UpdateData(timeList, ampList, dataInfo);
            }
        }  
        /// <summary>
        /// Returns true only when every acquisition entry of this device, and every child, reports
        /// that its trace reached the end of data. Count(failed) &gt; 0 queries every child, so
        /// none is skipped after the first failure.
        /// </summary>
        public bool CheckEODAndFlushTraceDataForAbort(SampleEntry currentSample)
        {
            var hasFlushed = true;
            foreach (var info in currentSample.SystemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos)
            {
                if (CheckEODAndFlushTraceDataForAbort(currentSample.ID, info) == false)
                {
                    hasFlushed = false;
                }
            }
            // If all channels have not performed Acquire() because of setting, this never returns false,
            // because it is not need to check EOD or FlushEODTraceData.
            if (0 < SampleSequenceEngineControls
                    .Count(one => { return one.CheckEODAndFlushTraceDataForAbort(currentSample) == false; }))
            {
                hasFlushed = false;
            }

            return hasFlushed;
        }

        /// <summary>
        /// Unknown channels, channels without acquisition info and channels already at the end
        /// report true without a read. Chromatogram and spectrum channels read one more block and
        /// report false until the device signals the end of data; other signal types report true.
        /// </summary>
        private bool CheckEODAndFlushTraceDataForAbort(string sampleID, KeyValuePair<string, AcquisitionInfo> info)
        {
            KeyValuePair<ICMChannel, IDeviceControl> one = GetChannel(info.Key);
            if (one.Key == null || one.Value == null)
            {
                return true;
            }

            ICMChannel channel = one.Key;
            if (channel.AcquisitionInfo == null || channel.AcquisitionInfo.IsEndOfTraceData)
            {
                return true;
            }

            if (channel.SignalType == SignalType.Chromatogram)
            {
                _logger.Trace("Acquire chrom data for abort. sample.ID:" + sampleID + " channel name :" + channel.Name);
                var device = one.Value as IDeviceControlRunChromTrace;
                IUCChromTraceDataInfo dataInfo = null;
                var traceNum = channel.TraceNum;
                device.GetChromTraceData(traceNum, out var timeList, out var ampList, out dataInfo);
                // The data read here is not forwarded to the channel; only the end-of-data state
                // matters while aborting.
                if (dataInfo.EndOfData == false)
                {
                    return false;
                }

                channel.AcquisitionInfo.SetEndOfTraceData();
                return true;
            }

            if (channel.SignalType == SignalType.Spectrum)
            {
                _logger.Trace("Acquire spectrum data for abort. sample.ID:" + sampleID + " channel name :" +
                              channel.Name);
                var device = one.Value as IDeviceControlRunUVSpectrum;
                IUCUVSpectrumTraceDataInfo dataInfo = null;
                IUCUVSpectra[] spectras;
                var traceNum = channel.TraceNum;
                device.GetUVSpectrumRunTraceData(traceNum, out spectras, out dataInfo);
                if (dataInfo.EndOfData == false)
                {
                    return false;
                }

                channel.AcquisitionInfo.SetEndOfTraceData();
                return true;
            }

            return true;
        }   
        #endregion
        #region RunMethod

        /// <summary>
        /// Resets the run condition, sends this device's method XML and the download info to the
        /// control, traces the XML, and then has each child download from the same
        /// SystemMethodInfo.
        /// </summary>
        public void Download(SystemMethodInfo systemMethodInfo, IUCDownloadInfo downloadInfo)
        {
            ResetCondition();
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                runDevice.DownloadMethodSettings(systemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml,
                    downloadInfo);
                _logger.Trace(string.Format(
                    "<MethodInfoXML><MethodInfo>[Download method on Driver][{0}]</MethodInfo><MethodXMLValue>{1}</MethodXMLValue></MethodInfoXML>"
                    , _device.Name, systemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml));
            }

            SampleSequenceEngineControls.ForEach(one => { one.Download(systemMethodInfo, downloadInfo); });
        }

        /// <summary>
        /// The runtime is the longest of this device's method runtime and its children's. Example:
        /// own 10.0, children 12.5 and 8.0, result 12.5.
        /// </summary>
        public double GetDeviceRuntime(SystemMethodInfo systemMethodInfo)
        {
            string methodXml = systemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml;
            var runTimeList = new List<double>();
            runTimeList.Add(_process.GetDeviceRuntime(methodXml));
            SampleSequenceEngineControls.ForEach(one => { runTimeList.Add(one.GetDeviceRuntime(systemMethodInfo)); });
            return runTimeList.Max();
        }

        /// <summary>
        /// Stores the runtime and the trace run info in the process object and forwards both to the
        /// sample-sequence children.
        /// </summary>
        public void UpdateRunInfo(SampleEntry sampleEntry, double runtime)
        {
            _process.SetDeviceRuntime(runtime);
            _process.UpdateTraceRunInfos(sampleEntry);
            List<ICMControlEngineSampleSequence> controlEngineSampleSequences =
                _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList();
            controlEngineSampleSequences.ForEach(one => { one.UpdateRunInfo(sampleEntry, runtime); });
        }

        /// <summary>
        /// Only a control with the run interface receives the runtime; the children receive it
        /// either way.
        /// </summary>
        public void SetDeviceRuntime(double runtime)
        {
            var device = _deviceControl as IDeviceControlRun;
            if (device != null)
            {
                device.SetContorlDeviceRuntime(runtime);
            }

            List<ICMControlEngineSampleSequence> controlEngineSampleSequences =
                _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList();
            controlEngineSampleSequences.ForEach(one => { one.SetDeviceRuntime(runtime); });
        }

        /// <summary>
        /// The timeout is set on the DDK device and passed to every child.
        /// </summary>
        public void SetTerminationTimeout(int timeout)
        {
            _device.TerminationTimeout = timeout;
            _subCMControlEngines.ForEach(one => { one.SetTerminationTimeout(timeout); });
        }

        /// <summary>
        /// Flattens the subtree: this control first, if it supports sequences, then each child's
        /// list in child order.
        /// </summary>
        public List<IDeviceControlSequence> DeviceControlSequenceList
        {
            get
            {
                List<IDeviceControlSequence> values = new List<IDeviceControlSequence>();
                var control = _deviceControl as IDeviceControlSequence;
                if (control != null)
                {
                    values.Add(control);
                }

                List<ICMControlEngineSampleSequence> controlEngineSampleSequences =
                    _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList();
                controlEngineSampleSequences.ForEach(one =>
                {
                    values.AddRange(one.DeviceControlSequenceList);
                });
                return values;
            }
        }

        /// <summary>
        /// For each batch sample, resolves the vial position and the inject volume through the
        /// inject handler, logging any messages they carry, and checks them against this device's
        /// method. A failure is logged as warnings and sets the flag that skips whole-sequence
        /// validation at batch end.
        /// </summary>
        private void OnBatchPreflightSample(SamplePreflightEventArgs args)
        {
            _logger.Trace("OnBatchPreflightSample at Sampler device.");
            _logger.Trace(string.Format("Vial: {0}, Volume: {1} SampleID:{2}.", args.SamplePreflight.Position,
                args.SamplePreflight.InjectVolume, args.SamplePreflight.ID));
            var samplePreflight = args.SamplePreflight;
            var positionResult = _injectHandler.GetUCVialPosition(samplePreflight);
            positionResult.LogMessageIfNeed(_logger);
            var position = positionResult.GetResultValue();
            var volumeResult = _injectHandler.GetUCInjectVolume(samplePreflight);
            volumeResult.LogMessageIfNeed(_logger);
            var volume = volumeResult.GetResultValue();
            // Returns an empty string when the method info cannot be found or its XML fails the
            // check. That empty string is then passed on to ValidateVolume.
            var method = GetMethodForInjectionCheck(args.BatchEntryPreflight.RunContext);
            var acquisitionErrorMessage = "";
            var volumeErrorMessage = "";
            var isValidInjectionInfo =
                _process.ValidateVolume(method, position, volume, out acquisitionErrorMessage, out volumeErrorMessage);
            if (isValidInjectionInfo == false)
            {
                if (string.IsNullOrEmpty(acquisitionErrorMessage) == false)
                {
                    _logger.LogMessage(EAuditLevel.Warning, acquisitionErrorMessage);
                }

                if (string.IsNullOrEmpty(volumeErrorMessage) == false)
                {
                    _logger.LogMessage(EAuditLevel.Warning, volumeErrorMessage);
                }

                _hasErrorInVialVolumeCheck = true;
            }

            var autosampler = _deviceControl as IDeviceControlAutosampler;
            // Injections are collected for whole-sequence validation only with a validator, an
            // autosampler control and full sequence download turned on.
            if (_sequenceValidator != null && autosampler != null && _isFullSequenceDownloadEnabled == true)
            {
                var runContextData = args.BatchEntryPreflight.RunContext.CustomData as RunContextData;
                if (runContextData == null)
                {
                    return;
                }

                var deviceMethodInfo = GetDeviceMethodInfo(args.BatchEntryPreflight.RunContext);
                if (deviceMethodInfo == null)
                {
                    return;
                }

                var serviceInjectorInfo = new InjectorInfoService();
                // Builds a single-injector injection from the resolved position and volume, tagged
                // with the autosampler's injector type ID, and records it together with this
                // device's method XML.
                var injectType = new UCInjectionType(position, volume) { VolumeSpecified = true };
                var injectorType = new UCInjectorType(injectType, serviceInjectorInfo.GetInjectorTypeID(autosampler.GetInjectorInfo()));
                var injectionInfo = new UCInjectionInfo { Injectors = new IUCInjectorType[] { injectorType } };
                _sequenceValidator.Add(injectionInfo, deviceMethodInfo.MethodXml);
            }
        }

        /// <summary>
        /// Returns null when the context carries no RunContextData. Otherwise it returns this
        /// device's entry, creating and storing it when absent so that later calls reuse it.
        /// </summary>
        private DeviceMethodInfo GetDeviceMethodInfo(IRunContext context)
        {
            var runContextData = context.CustomData as RunContextData;
            if (runContextData == null)
            {
                return null;
            }

            if (runContextData.SystemMethodInfo.DeviceMethodInfos.ContainsKey(_deviceOrder) == true)
            {
                return runContextData.SystemMethodInfo.DeviceMethodInfos[_deviceOrder];
            }

            DeviceMethodInfo deviceMethodinfo =
                _process.GetDeviceMethodInfo(context, runContextData.SystemMethodInfo.ManualRun);
            runContextData.SystemMethodInfo.AddDeviceMethodInfo(_deviceOrder, deviceMethodinfo);
            return deviceMethodinfo;
        }

        /// <summary>
        /// Logs an error and returns an empty string when no method info exists or its XML fails
        /// the process check.
        /// </summary>
        private string GetMethodForInjectionCheck(IRunContext context)
        {
            var deviceMethodInfo = GetDeviceMethodInfo(context);
            if (deviceMethodInfo == null)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_CheckMethodValidation);
                return string.Empty;
            }

            if (_process.CheckMethodXml(deviceMethodInfo.MethodXml) == false)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_CheckMethodValidation);
                return string.Empty;
            }

            return deviceMethodInfo.MethodXml;
        }
        #endregion
        #region ICMControlEngineSystem members

        /// <summary>
        /// Builds a new list on every access, holding the children that implement
        /// ICMControlEngineSystem.
        /// </summary>
        private List<ICMControlEngineSystem> ControlEngineSystems
        {
            get
            {
                var engines = _subCMControlEngines.OfType<ICMControlEngineSystem>();
                if (engines == null)
                {
                    return new List<ICMControlEngineSystem>();
                }

                return engines.ToList<ICMControlEngineSystem>();
            }
        }

        /// <summary>
        /// False when the control has no connection interface or fails to connect. A controller
        /// subscribes to LostCommunication before connecting. Children connect only after this
        /// control succeeds, and Exists stops at the first child that fails, so later children are
        /// not attempted.
        /// </summary>
        public bool Connect()
        {
            var device = _deviceControl as IDeviceControlConnection;
            if (device == null)
            {
                return false;
            }

            if (device.IsController() == true)
            {
                device.LostCommunication += new LostCommunicationEventHandler(OnLostCommunication);
            }

            if (device.Connect() == false)
            {
                return false;
            }

            return ControlEngineSystems.Exists(one => { return one.Connect() == false; }) == false;
        }

        /// <summary>
        /// Logs the message, disconnects this subtree, and notifies the handler. The DDK connection
        /// is dropped unless the disconnect is running inside DisconnectWithNoLostCommunication.
        /// </summary>
        private void OnLostCommunication(string message)
        {
            _logger.LogMessage(EAuditLevel.Error, message);
            Disconnect();
            _handler.NotifyLostCommunication();
            if (_noLostCommunication == false)
            {
                _ddk.Disconnect();
            }
        }

        /// <summary>
        /// A control without the connection interface returns at once, and in that case its
        /// children are not disconnected either. For a controller, removing a new delegate with the
        /// same target and method detaches the handler added in Connect.
        /// </summary>
        public void Disconnect()
        {
            var device = _deviceControl as IDeviceControlConnection;
            if (device == null)
            {
                return;
            }

            if (device.IsController() == true)
            {
                device.LostCommunication -= new LostCommunicationEventHandler(OnLostCommunication);
            }

            device.Disconnect();
            ControlEngineSystems.ForEach(one => { one.Disconnect(); });
        }

        public bool IsSimulationMode
        {
            get { return _deviceControl.IsSimulationMode; }
        }

        #endregion
        #region SystemCheck

        /// <summary>
        /// Builds a "DoSystemCheck" request through the control data and sends it by direct request
        /// and response. The reply is parsed, and an error is logged when parsing reports failure.
        /// </summary>
        public void StartSystemCheck(ICMSystemCheckControlData controlData)
        {
            var device = _deviceControl as IDeviceControlDirect;
            if (device == null)
            {
                _logger.LogMessage(EAuditLevel.Error, "Direct control is not supported.");
                return;
            }

            var request = controlData.CreateControlRequest("DoSystemCheck", _logger);
            var returnValue = "";
            device.DoRequestResponse(request, out returnValue, false);
            var isSuccess = controlData.ParseResponse(returnValue, _logger);
            if (isSuccess == false)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_SystemCheckIsNotStarted);
            }
        }

        /// <summary>
        /// Same exchange as StartSystemCheck, using a "CancelSystemCheck" request and its own
        /// failure message.
        /// </summary>
        public void AbortSystemCheck(ICMSystemCheckControlData controlData)
        {
            var device = _deviceControl as IDeviceControlDirect;
            if (device == null)
            {
                _logger.LogMessage(EAuditLevel.Error, "Direct control is not supported.");
                return;
            }

            var request = controlData.CreateControlRequest("CancelSystemCheck", _logger);
            var returnValue = "";
            device.DoRequestResponse(request, out returnValue, false);
            var isSuccess = controlData.ParseResponse(returnValue, _logger);
            if (isSuccess == false)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToStopSystemCheck);
            }
        }

        public SystemCheckState GetSystemCheckState(ICMSystemCheckControlData controlData)
        {
            var state = controlData.GetState(_deviceControl, _logger);
            return state;
        }

        /// <summary>
        /// A run-capable control must report ready for run. Any other control must be Online and
        /// Idle. In both cases the key lock read through the control data must be off.
        /// </summary>
        public bool IsReadyForSystemCheck(ICMSystemCheckControlData controlData)
        {
            var runDevice = _deviceControl as IDeviceControlRun;
            if (runDevice != null)
            {
                if (runDevice.IsReadyForRun() == false)
                {
                    return false;
                }
            }
            else
            {
                if (_deviceControl.ConnectionState != DDKConnectionState.Online ||
                    _deviceControl.DDKRunState != DDKRunState.Idle)
                {
                    return false;
                }
            }

            var isLocked = controlData.GetKeyLock(_deviceControl, _logger);
            return isLocked == false;
        }

        public void SetSystemCheckOption(ICMSystemCheckControlData controlData, SystemCheckOptionData option)
        {
            // The option is applied to the device through the control data.
            controlData.SetOption(_deviceControl, option, _logger);
        }

        public bool PreflightSetSystemCheckOption(SetPropertyEventArgs args, ICMSystemCheckControlData controlData,
            string propertyID)
        {
            return controlData.PreflightSetOption(args, _deviceControl, propertyID, _logger);
        }

        public SystemCheckStatusData GetSystemCheckStatus(ICMSystemCheckControlData controlData)
        {
            return controlData.GetSystemCheckStatus(_deviceControl, _logger);
        }

        /// <summary>
        /// An empty or null result is logged as an error but still returned to the caller.
        /// </summary>
        public string GetSystemCheckResult(ICMSystemCheckControlData controlData)
        {
            var resultXml = controlData.GetResult(_deviceControl, _logger);
            if (String.IsNullOrEmpty(resultXml))
            {
                _logger.LogMessage(EAuditLevel.Error, "Fail to GetSystemCheckResult.");
            }

            return resultXml;
        }

        #endregion
        #region For GC

        /// <summary>
        /// The flag is read only in OnLostCommunication, so a lost-communication event raised
        /// during this disconnect leaves the DDK connected. The finally block clears the flag even
        /// if Disconnect throws.
        /// </summary>
        public void DisconnectWithNoLostCommunication()
        {
            try
            {
                _noLostCommunication = true;
                Disconnect();
            }
            finally
            {
                _noLostCommunication = false;
            }
        }

        /// <summary>
        /// Passes termination to the device control only; children are not called.
        /// </summary>
        public void Terminate()
        {
            _deviceControl.Terminate();
        }

        /// <summary>
        /// Must be called before a lost-communication event arrives, because OnLostCommunication
        /// calls this handler directly.
        /// </summary>
        public void SetLostCommunicationHandler(ILostConnectionHandler handler)
        {
            _handler = handler;
        }

        #endregion
    }
}
