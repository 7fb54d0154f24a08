/*
 * Adapts one instrument device, and any sub-devices attached under it, to the Chromeleon DDK. The
 * constructor subscribes to the DDK device's preflight and sequence events. Those handlers fill
 * each sample's RunContextData with per-device method info keyed by device order, and they
 * validate methods and injection volumes. Most run, acquisition, status and connection calls act
 * on the wrapped IDeviceControl first, when it supports the needed interface, and then repeat down
 * the sub-engine list, so the calls spread recursively through the tree built by AddSubOne.
 * Sequence notifications go the other way: each node counts its own and its children's
 * notifications and passes one upward to its receiver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// This class is interface for ChromeleonDriver.
    /// </summary>
    public class CMDeviceControl : ICMControlEngineSampleSequence, ICMControlEngine, ICMSampleEntryReciever,
        ICMRemortPortReciever, ICMControlEngineStatus, ICMControlEngineSystem, ISystemCheckControl,
        ICMResetControl
    {
        #region Private Field
        /// <summary>
        /// DDK root object; OnLostCommunication uses it to disconnect the whole driver after a
        /// communication loss.
        /// </summary>
        private IDDK _ddk;
        /// <summary>
        /// DDK device whose events this object handles; its Name identifies this device's property
        /// and command steps in a run context.
        /// </summary>
        private Dionex.Chromeleon.Symbols.IDevice _device;
        /// <summary>
        /// Instrument-side control. Most members test it against narrower interfaces (run, direct,
        /// connection, autosampler) and skip that step when the interface is missing.
        /// </summary>
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Key for this device's entry in SystemMethodInfo.DeviceMethodInfos. It is also passed to
        /// sub-engines as their parent device number.
        /// </summary>
        private int _deviceOrder = 0;
        private DriverLogger _logger;
        private List<ICMChannel> _channelDevices = new List<ICMChannel>();
        private List<ICMProperty> _cmProperties = new List<ICMProperty>();
        /// <summary>
        /// Child engines added through AddSubOne. Broadcast calls walk this list after acting on
        /// this device, so the whole tree is reached depth-first.
        /// </summary>
        private List<ICMControlEngine> _subCMControlEngines = new List<ICMControlEngine>();
        private CMProcess _process;
        private List<SampleEntry> _sampleEntries = new List<SampleEntry>();
        /// <summary>
        /// Receiver for merged sequence notifications and remote-port calls, normally the parent
        /// engine or the top-level device; set by SetReciever.
        /// </summary>
        private ICMSampleEntryReciever _reciever = null;
        /// <summary>
        /// Counts sequence start/change notifications received since the last forward; see
        /// NotifySequenceStart for the threshold.
        /// </summary>
        private int _mergeCount = 0;
        private CMInjectHandler _injectHandler = null;
        /// <summary>
        /// Starts true, so before a successful Connect the abort flush treats every channel as
        /// already at end of data.
        /// </summary>
        private bool _isLostConnection = true;
        /// <summary>
        /// Set only during DisconnectWithNoLostCommunication; while it is set, a lost-communication
        /// event does not disconnect the DDK.
        /// </summary>
        private bool _noLostCommunication = false;
        private ISolventCalculator _solventCalculator = null;
        /// <summary>
        /// Notified in OnLostCommunication; assigned through SetLostCommunicationHandler.
        /// </summary>
        private ILostConnectionHandler _handler = null;
        #endregion

        #region constructor
        /// <summary>
        /// Create the instance of CMDeviceControl.
        /// </summary>
        /// <param name="deviceOrder">Order to setup the device.</param>
        /// <param name="ddk">IDDK for Chromeleon.</param>
        /// <param name="device">IDevice for Chromeleon.</param>
        /// <param name="channelDevices">Channel devices.</param>
        /// <param name="cmProperties">CMProperty for Chromeleon.</param>
        /// <param name="deviceControl">DeviceControl to use I/F depending on instrument type.</param>
        /// <param name="process">Method Operator.</param>
        /// <param name="solventCalculator">Calculate current solvent concentration</param>
        /// <param name="logger">Logger for chromeleon.</param>
        public CMDeviceControl(int deviceOrder, IDDK ddk, Dionex.Chromeleon.Symbols.IDevice device,
            List<ICMChannel> channelDevices, List<ICMProperty> cmProperties,
            IDeviceControl deviceControl, CMProcess process,
            ISolventCalculator solventCalculator, DriverLogger logger)
        {
            // The four handlers subscribed below run on DDK events for the life of this object,
            // and they rely on _process, _deviceControl and _logger being set.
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
            // The lists are copied element by element, so later adds or removes on the caller's
            // lists do not change this object's channels or properties.
            channelDevices.ForEach(one => _channelDevices.Add(one));
            cmProperties.ForEach(one => _cmProperties.Add(one));
            _process = process;
        }

        /// <summary>
        /// Create the instance of CMDeviceControl with Inject Handler for Autosampler.
        /// </summary>
        /// <param name="deviceOrder">Order to setup the device.</param>
        /// <param name="ddk">IDDK for Chromeleon.</param>
        /// <param name="device">IDevice for Chromeleon.</param>
        /// <param name="channelDevices">Channel devices.</param>
        /// <param name="cmProperties">CMProperty for Chromeleon.</param>
        /// <param name="deviceControl">DeviceControl to use I/F depending on instrument type.</param>
        /// <param name="process">Method Operator.</param>
        /// <param name="solventCalculator">Calculate current solvent concentration</param>
        /// <param name="injectHandler">Interface for inject handler.</param>
        /// <param name="logger">Logger for chromeleon.</param>
        public CMDeviceControl(int deviceOrder, IDDK ddk, Dionex.Chromeleon.Symbols.IDevice device,
            List<ICMChannel> channelDevices, List<ICMProperty> cmProperties,
            IDeviceControl deviceControl, CMProcess process,
            ISolventCalculator solventCalculator,
            CMInjectHandler injectHandler, DriverLogger logger) :
            this(deviceOrder, ddk, device, channelDevices, cmProperties, deviceControl, process,
            solventCalculator, logger)
        {
            // Only this overload subscribes to per-sample batch preflight, because
            // OnBatchPreflightSample needs _injectHandler to turn a sample into a vial position.
            _injectHandler = injectHandler;
            _device.OnBatchPreflightSample += new SamplePreflightEventHandler(OnBatchPreflightSample);
        }

        #endregion

        #region ICMControlEngineSampleSequence implementation


        /// <summary>
        /// Add Control Engine.
        /// </summary>
        /// <param name="subControl">ICMControlEngine object.</param>
        public void AddSubOne(ICMControlEngine subControl)
        {
            // The child learns this device's order, which a direct-control child uses as its
            // controller device number.
            _subCMControlEngines.Add(subControl);
            subControl.SetParentDeviceNumber(GetDeviceNumber());

            // A sequence-capable child reports its sequence events to this object, and this object
            // merges them with its own before passing one upward.
            if (subControl is ICMControlEngineSampleSequence seq)
            {
                seq.SetReciever(this);
            }
        }


        /// <summary>
        /// Set sample entry reciever for Sequence start and change.
        /// </summary>
        /// <param name="reciever">CMDevice object.</param>
        public void SetReciever(ICMSampleEntryReciever reciever)
        {
            _reciever = reciever;
        }


        /// <summary>
        /// Notify the sequence start event to the device.
        /// </summary>
        /// <param name="sequencePreflight">Sequence Preflight object.</param>
        public void NotifySequenceStart(ISequencePreflight sequencePreflight)
        {
            // Fires only after this device and every child have reported. Example: with two
            // children, the first two calls only raise the count to 1 and 2; the third call
            // reaches 3 >= 2 + 1, forwards to _reciever and resets the counter.
            ++_mergeCount;
            if ((_subCMControlEngines.Count() + 1) <= _mergeCount)
            {
                _reciever.NotifySequenceStart(sequencePreflight);
                _mergeCount = 0;
                // The count is reset only after a forward, so a partial set of notifications
                // carries over into the next round.
                _sampleEntries.Clear();
            }
        }


        /// <summary>
        /// Notify the sequence change event to the device.
        /// </summary>
        /// <param name="nextNumber">Next running sample/batch number</param>
        /// <param name="sequencePreflight">Sequence Preflight object.</param>
        public void NotifySequenceChange(int nextNumber, ISequencePreflight sequencePreflight)
        {
            // Uses the same counter and threshold as NotifySequenceStart, so start and change
            // notifications are counted together in one round.
            ++_mergeCount;
            if ((_subCMControlEngines.Count() + 1) <= _mergeCount)
            {
                _reciever.NotifySequenceChange(nextNumber, sequencePreflight);
                _mergeCount = 0;
                _sampleEntries.Clear();
            }
        }
        /// <summary>
        /// OnSequenceStart event handler.
        /// </summary>
        /// <param name="args">SequencePreflightEventArgs object.</param>
        private void OnSequenceStart(SequencePreflightEventArgs args)
        {
            _logger.Trace("Start sequence.");
            _logger.Trace("current sample count: " + args.SequencePreflight.Samples.Count.ToString());
            // Method info must be stored in each sample's run context before the merged
            // notification goes upward, so receivers find this device's entry already present.
            SetDeviceMethodInfo(args.SequencePreflight);
            NotifySequenceStart(args.SequencePreflight);
        }

        /// <summary>
        /// Modify method information in RunContext.
        /// </summary>
        /// <param name="sequencePreflight">Target sequence</param>
        private void SetDeviceMethodInfo(ISequencePreflight sequencePreflight)
        {

            // Only an autosampler control provides injector info; for other devices the samples'
            // InjectorInfo is left unchanged.
            IUCInjectorInfo injectorInfo = null;
            if (_deviceControl is IDeviceControlAutosampler devCtrl)
            {
                injectorInfo = devCtrl.GetInjectorInfo();
            }

            foreach (ISamplePreflight sample in sequencePreflight.Samples)
            {
                // Samples without RunContextData get a new one with an empty SystemMethodInfo.
                // Other devices handling the same sequence then find it and add their own entries.
                var runContextData = sample.RunContext.CustomData as RunContextData;
                if (runContextData == null)
                {
                    runContextData = new RunContextData(_device.Name);
                    runContextData.SystemMethodInfo = new SystemMethodInfo();
                    sample.RunContext.CustomData = runContextData;
                }
                var systemMethodInfo = runContextData.SystemMethodInfo;

                if (injectorInfo != null)
                {
                    systemMethodInfo.InjectorInfo = injectorInfo;
                }


                // An entry is built only once per device order. Later sequence changes or
                // preflights reuse it and do not query _process again.
                if (!systemMethodInfo.DeviceMethodInfos.ContainsKey(_deviceOrder))
                {
                    DeviceMethodInfo devInfo = _process.GetDeviceMethodInfo(sample.RunContext, systemMethodInfo.ManualRun);
                    systemMethodInfo.AddDeviceMethodInfo(_deviceOrder, devInfo);
                }
            }
        }

        /// <summary>
        /// OnSequenceChange event handle.
        /// </summary>
        /// <param name="oldSequenceArgs">When sequence is changes, this argument is old object.</param>
        /// <param name="newSequenceArgs">When sequence is changes, this argument is new object.</param>
        private void OnSequenceChange(SequencePreflightEventArgs oldSequenceArgs, SequencePreflightEventArgs newSequenceArgs)
        {
            _logger.Trace("Change sequence.");
            _logger.Trace("Old sample count: " + oldSequenceArgs.SequencePreflight.Samples.Count.ToString());
            _logger.Trace("New sample count: " + newSequenceArgs.SequencePreflight.Samples.Count.ToString());

            SetDeviceMethodInfo(newSequenceArgs.SequencePreflight);

            // nextNumber is derived as follows. If the old sequence was running sample 4, it is 5.
            // Otherwise it is the new sequence's running sample number. If neither sequence has a
            // running sample, it stays 0.
            int nextNumber = 0;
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
        /// OnPreflightEnd event.
        /// </summary>
        /// <param name="args">PreflightEventArgs object.</param>
        private void OnPreflightEnd(PreflightEventArgs args)
        {
            // Semantic-check passes are ignored, so only real preflights validate program steps
            // and method XML.
            if (args.RunContext.IsSemanticCheck)
            {
                return;
            }

            var customData = args.RunContext.CustomData;

            // GetSystemMethodInfo also sets the shutdown, manual and online-flow flags that the
            // check below reads.
            var runInfo = GetSystemMethodInfo(args);

            // A manual context that is neither a manual acquisition nor an online flow is not
            // validated here.
            if (args.RunContext.IsManual && !runInfo.ManualRun && !runInfo.OnlineFlow)
            {
                return;
            }

            // Failures in the steps check and the XML check are only logged as errors; the handler
            // does not reject the run itself.
            if (!_process.CheckProgramSteps(args.RunContext, runInfo.ManualRun))
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_CheckMethodValidation);
                return;
            }

            DeviceMethodInfo deviceMethodInfo;

            // This reuses the entry SetDeviceMethodInfo may already have stored, or creates it
            // now, so the XML check below always has an entry to read.
            if (runInfo.DeviceMethodInfos.ContainsKey(_deviceOrder))
            {
                deviceMethodInfo = runInfo.DeviceMethodInfos[_deviceOrder];
            }
            else
            {
                deviceMethodInfo = _process.GetDeviceMethodInfo(args.RunContext, runInfo.ManualRun);
                runInfo.AddDeviceMethodInfo(_deviceOrder, deviceMethodInfo);
            }

            if (!_process.CheckMethodXml(deviceMethodInfo.MethodXml))
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_CheckMethodValidation);
            }
        }

        /// <summary>
        /// OnBatchPreflightEnd event handler.
        /// </summary>
        /// <param name="args">BatchPreflightEventArgs object</param>
        private void OnBatchPreflightEnd(BatchPreflightEventArgs args)
        {
            // Solvent consumption is computed over all batch entries after the whole batch has
            // passed preflight.
            _solventCalculator.Calculate(args.BatchPreflight.Entries, _deviceOrder, _logger);
        }

        /// <summary>
        /// Set Shutdown flag or manual flag.
        /// </summary>
        /// <param name="args">PreflightEventArgs object.</param>
        /// <returns>Updated system method object.</returns>
        private SystemMethodInfo GetSystemMethodInfo(PreflightEventArgs args)
        {
            // The method casts CustomData and reads it directly, so it expects RunContextData to
            // be attached already.
            var data = args.RunContext.CustomData as RunContextData;
            if (data.SystemMethodInfo == null)
            {
                data.SystemMethodInfo = new SystemMethodInfo();
            }

            var systemMethodInfo = data.SystemMethodInfo;

            // The three flags are only ever set to true here and never cleared, so a flag set in
            // an earlier preflight of the same context stays set.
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
        /// Check the "Is Shutdown?" property's value in the analysis table.
        /// </summary>
        /// <param name="runContext">IRunContext object.</param>
        /// <returns>Shutdown flag.</returns>
        private bool IsShutdownRun(IRunContext runContext)
        {
            // True when any property assignment step sets this device's IsShutdown system property
            // to SHUTDOWN. The integer cast is reached only after the name and device checks pass,
            // because && stops at the first false.
            return runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().Any(property =>
            {
                var result = (property.Property.Name == CMSystemProperty.GetSystemPropertyName(EnumCMSystemProperty.IsShutdown))
                             && (property.Property.Device.Name == _device.Name)
                             && (((IIntPropertyValue)property.Value).Value == (int)CMSystemProperty.IsShutdownValue.SHUTDOWN);
                return result;
            });
        }

        /// <summary>
        /// Set manual run flag from run context and runcontext.CustomData.
        /// </summary>
        /// <param name="runContext">IRunContext object.</param>
        /// <returns>Manual run flag.</returns>
        private bool IsManualRun(IRunContext runContext)
        {
            // Only a manual, non-sample context in its pre-execution check can count as a manual
            // run; each guard below returns false for the other cases.
            if (!runContext.IsManual)
            {
                return false;
            }

            if (runContext.IsSample)
            {
                return false;
            }

            if (!runContext.IsPreExecCheck)
            {
                return false;
            }

            // An explicit ManualAcquisition ENABLED assignment on this device decides the matter;
            // otherwise a context whose only related commands are AcqOn counts as manual too,
            // through IsBaselineCheck.
            if (runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().Any(property =>
           {
               var result = (property.Property.Name == CMSystemProperty.GetSystemPropertyName(EnumCMSystemProperty.ManualAcquisition))
                            && (property.Property.Device.Name == _device.Name)
                            && (((IIntPropertyValue)property.Value).Value == (int)CMSystemProperty.ManualAcquisitionValue.ENABLED);
               return result;
           }))
            {
                return true;
            }
            else
            {
                return IsBaselineCheck(runContext);
            }

        }

        /// <summary>
        /// Set OnlineFlow flag from run context and runcontext.CustomData.
        /// </summary>
        /// <param name="runContext">IRunContext object.</param>
        /// <returns>Online flow flag.</returns>
        private bool IsOnlineFlow(IRunContext runContext)
        {
            // Uses the same three guards as IsManualRun, but has no baseline fallback: only an
            // OnlineFlow ENABLED assignment on this device returns true.
            if (!runContext.IsManual)
            {
                return false;
            }

            if (runContext.IsSample)
            {
                return false;
            }

            if (!runContext.IsPreExecCheck)
            {
                return false;
            }

            if (runContext.ProgramSteps.OfType<IPropertyAssignmentStep>().Any(property =>
            {
                var result = property.Property.Name == CMSystemProperty.GetSystemPropertyName(EnumCMSystemProperty.OnlineFlow)
                             && (property.Property.Device.Name == _device.Name)
                             && (((IIntPropertyValue)property.Value).Value == (int)CMSystemProperty.OnlineFlowValue.ENABLED);
                return result;
            }))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check Baseline check flag.</summary>
        /// <param name="runContext">IRunContext object.</param>
        /// <returns>Baseline check flag.</returns>
        private bool IsBaselineCheck(IRunContext runContext)
        {

            // A command counts as related if its device is this device or its owner, or if its
            // device's owner is either of those. Owner matches are skipped when this device has
            // no owner.
            var commands = runContext.ProgramSteps.OfType<ICommandStep>().Where(one =>
            {
                if ((one.Command.Device.Name == _device.Name))
                {
                    return true;
                }
                else if ((one.Command.Device.Owner != null) && (one.Command.Device.Owner.Name == _device.Name))
                {
                    return true;
                }
                else if ((_device.Owner != null) && (one.Command.Device.Name == _device.Owner.Name))
                {
                    return true;
                }
                else if ((_device.Owner != null) && (one.Command.Device.Owner != null) && (one.Command.Device.Owner.Name == _device.Owner.Name))
                {
                    return true;
                }
                return false;
            });


            // The context is a baseline check only when related commands exist and every one of
            // them is AcqOn. Example: [AcqOn, AcqOn] finds no non-AcqOn command, so FirstOrDefault
            // is null and the result is true. [AcqOn, Inject] returns the Inject step, so the
            // result is false. No related commands gives false.
            if (commands.Count() > 0)
            {
                return commands.FirstOrDefault(one =>
                {
                    if (one.Command.Name == "AcqOn")
                    {
                        return false;
                    }
                    return true;
                }) == null;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Get sub sequence engines.
        /// </summary>
        private List<ICMControlEngineSampleSequence> SampleSequenceEngineControls
        {
            get
            {
                // Filters children to sequence-capable ones. A new list is built on every read, so
                // the callers' ForEach and Exists calls work on a snapshot of the current
                // children.
                var doubleCastList = _subCMControlEngines.OfType<ICMControlEngineSampleSequence>();
                if (doubleCastList == null)
                {
                    return new List<ICMControlEngineSampleSequence>();
                }
                else
                {
                    return doubleCastList.ToList();
                }
            }
        }

        /// <summary>
        /// Get sub status engines.
        /// </summary>
        private List<ICMControlEngineStatus> StatusEngineControls
        {
            get
            {
                // Like SampleSequenceEngineControls, but keeps only children that take status
                // updates.
                var castedList = _subCMControlEngines.OfType<ICMControlEngineStatus>();
                if (castedList == null)
                {
                    return new List<ICMControlEngineStatus>();
                }
                else
                {
                    return castedList.ToList();
                }
            }
        }


        /// <summary>
        /// Get current device nuber.
        /// </summary>
        /// <returns></returns>
        public int GetDeviceNumber()
        {
            return _deviceOrder;
        }

        /// <summary>
        /// Set parent device nuber. For direct control command.
        /// </summary>
        /// <param name="parentDeviceNumber">Parent Device number.</param>
        public void SetParentDeviceNumber(int parentDeviceNumber)
        {
            // Only direct-control devices store the parent number; for other controls the call
            // does nothing.
            if (_deviceControl is IDeviceControlDirect directInst)
            {
                directInst.SetControllerDeviceNumber(parentDeviceNumber);
            }
        }

        /// <summary>
        /// Update the device ready flag.
        /// </summary>
        /// <param name="isReady">Ready flag(True:Ready, False:Not Ready).</param>
        public void UpdateReadyProperty(bool isReady)
        {
            // Only a property keyed "Ready" that also supports a bool update is written; if there
            // is none, only the children are updated.
            var readyProperty = _cmProperties.FirstOrDefault(property =>
                {
                    if (property.DDKKey == "Ready")
                    {
                        return true;
                    }
                    return false;
                }) as ICMMProperyUpdateWithValue<bool>;

            if (readyProperty != null)
            {
                readyProperty.Update(isReady);
            }

            SampleSequenceEngineControls.ForEach(one => one.UpdateReadyProperty(isReady));
        }

        /// <summary>
        /// Set Delay Termination flag.
        /// </summary>
        /// <param name="enabledDelay">Delay Termination flag(true:enabled, false:disabled).</param>
        public void SetDelayTermination(bool enabledDelay)
        {
            // Delay termination is set on this DDK device and then pushed down the
            // sequence-capable children.
            _device.DelayTermination = enabledDelay;
            SampleSequenceEngineControls.ForEach(one => one.SetDelayTermination(enabledDelay));
        }

        /// <summary>
        /// Update the DDK run state.
        /// </summary>
        /// <param name="ddkRunState">RunState flag.</param>
        public void UpdateDDKRunState(DDKRunState ddkRunState)
        {
            _deviceControl.DDKRunState = ddkRunState;
            SampleSequenceEngineControls.ForEach(one => one.UpdateDDKRunState(ddkRunState));
        }

        /// <summary>
        /// Check device and all of subdevice.RunState(Is equal ready) for Remote Port
        /// </summary>
        /// <returns>Check result</returns>
        public bool IsUCDeviceRunStatusRun()
        {
            // If this device itself is in the run state, the remote start is reported upward right
            // away and true is returned, so the children are not checked.
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                if (devCtrl.DeviceRunState == EDeviceRunStates.eRRun)
                {
                    NotifyRemoteStart();
                    return true;
                }
            }

            // Exists stops at the first child that reports run. With no children the result is
            // false.
            return SampleSequenceEngineControls.Exists(one => one.IsUCDeviceRunStatusRun());
        }

        /// <summary>
        /// Initialize run sequences.
        /// </summary>
        /// <param name="initializeDeviceFlag"> UCDeviceMethodFlags Flag.</param>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlag)
        {
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                devCtrl.InitializeDeviceForRun(initializeDeviceFlag);
            }
            SampleSequenceEngineControls.ForEach(one => one.InitializeDeviceForRun(initializeDeviceFlag));
        }

        /// <summary>
        /// Check all devices have been initialized for run.
        /// </summary>
        /// <returns>result(true : initalized)</returns>
        public bool IsDeviceInitializedForRun()
        {
            // This device is checked first; the result is true only if it and every sequence child
            // report initialized. With no children, only this device decides.
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                if (!devCtrl.IsDeviceInitializedForRun())
                {
                    return false;
                }
            }

            return !SampleSequenceEngineControls.Exists(one => !one.IsDeviceInitializedForRun());
        }

        /// <summary>
        ///  Aborts all devices.
        /// </summary>
        public void AbortRun()
        {
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                devCtrl.AbortRun();
            }
            SampleSequenceEngineControls.ForEach(one => one.AbortRun());
        }



        /// <summary>
        /// Get channel.
        /// </summary>
        /// <param name="channelName">Channel's name.</param>
        /// <returns>KeyValuePair object.</returns>
        private KeyValuePair<ICMChannel, IDeviceControl> GetChannel(string channelName)
        {
            // Channels are matched by exact name. The first match is paired with this device's
            // control; no match gives a pair of nulls, which the callers treat as nothing to do.
            var channel = _channelDevices.FirstOrDefault(one => one.Name == channelName);
            if (channel != null)
            {
                return new KeyValuePair<ICMChannel, IDeviceControl>(channel, _deviceControl);
            }
            else
            {
                return new KeyValuePair<ICMChannel, IDeviceControl>(null, null);
            }
        }

        /// <summary>
        /// Stop the measurement.
        /// </summary>
        public void AcquisitionIsComplete()
        {
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                devCtrl.AcquisitionIsComplete();
            }
            SampleSequenceEngineControls.ForEach(one => one.AcquisitionIsComplete());
        }



        /// <summary>
        /// Check all devices run has been completed.
        /// </summary>
        /// <returns>Check result.</returns>
        public bool IsDeviceRunComplete()
        {
            // Completion works like IsDeviceInitializedForRun: this device must be complete and no
            // child may report incomplete.
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                if (!devCtrl.IsDeviceRunComplete())
                {
                    return false;
                }
            }

            return !SampleSequenceEngineControls.Exists(one => !one.IsDeviceRunComplete());
        }

        /// <summary>
        /// Recover the system condition.
        /// </summary>
        public void SystemIsReadyForRun()
        {
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                devCtrl.SystemIsReadyForRun();
            }
            SampleSequenceEngineControls.ForEach(one => one.SystemIsReadyForRun());
        }


        /// <summary>
        /// Check all devices ready status for injection.
        /// </summary>
        /// <returns>Check result.</returns>
        public bool IsReadyForInjection()
        {
            // Readiness for injection is checked on this device first, then on each sequence
            // child.
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                if (!devCtrl.IsReadyForInjection())
                {
                    return false;
                }
            }

            return !SampleSequenceEngineControls.Exists(one => !one.IsReadyForInjection());
        }

        /// <summary>
        /// Notify the injection to the inject handler and sub devices.
        /// </summary>
        public void NotifyInjected()
        {
            // The injection is passed on only when an inject handler exists and reports itself
            // valid; children are notified either way.
            if (_injectHandler != null && _injectHandler.IsValid())
            {
                _injectHandler.NotifyInjected();
            }

            _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList()
                .ForEach(one => { one.NotifyInjected(); });
        }


        /// <summary>
        /// Set manual acquisition flag - Manual Run or not.
        /// </summary>
        /// <param name="isManual">True : Mannual Run, False : Auto run</param>
        public void SetManualAcqMode(bool isManual)
        {
            _deviceControl.IsManualRun = isManual;
            SampleSequenceEngineControls.ForEach(one => one.SetManualAcqMode(isManual));
        }

        /// <summary>
        /// Perform injection or start measurement.
        /// </summary>
        /// <param name="sampleEntry">Sample entry.</param>
        public void Start(SampleEntry sampleEntry)
        {
            var devCtrl = _deviceControl as IDeviceControlRun;
            // An injection entry goes through PerformInjection; any other type starts a plain run.
            // In both cases the run-capable control is told the run was triggered.
            if (sampleEntry.SampleType == InstrumentDomain.SampleType.Injection)
            {
                PerformInjection(sampleEntry);
                devCtrl.RunHasBeenTriggered();
            }
            // (a maintenance branch stood here: 085's SampleType has no maintenance member and no entry is created as one)
            else
            {
                StartRun(sampleEntry);
                devCtrl.RunHasBeenTriggered();
            }
        }

        /// <summary>
        /// Starts this device, then calls Start on each sequence child, which repeats the same
        /// branching for its own subtree.
        /// </summary>
        private void StartRun(SampleEntry sampleEntry)
        {
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                devCtrl.StartRun(sampleEntry.IsManualRun);
            }
            SampleSequenceEngineControls.ForEach(one => one.Start(sampleEntry));
        }

        private void PerformInjection(SampleEntry sampleEntry)
        {
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                // A device that cannot perform the injection itself starts a run in its place, so
                // it still runs with the injecting device.
                if (devCtrl.PerformInjectionEnabled)
                {
                    devCtrl.PerformInjection((IUCInjectionInfo)sampleEntry.InjectionInfo);
                }
                else
                {
                    devCtrl.StartRun(sampleEntry.IsManualRun);
                }
            }
            SampleSequenceEngineControls.ForEach(one => one.Start(sampleEntry));
        }


        /// <summary>
        /// Check all devices are ready to update channel data.
        /// </summary>
        /// <param name="systemMethodInfo">System method information.</param>
        /// <returns>Result(false : not ready)</returns>
        public bool CanUpdateChannelData(SystemMethodInfo systemMethodInfo)
        {
            // This requires an entry for this device's order. Channels without an acquisition info
            // are skipped. Only channels with acquisition enabled
            // must report CanUpdateData.
            if (!_channelDevices.Where(ch =>
                systemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos.ContainsKey(ch.Name) &&
                systemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos[ch.Name].AcquisitionFlag).ToArray().
                All(ch => ch.CanUpdateData))
            {
                return false;
            }

            return !SampleSequenceEngineControls.Exists(one => !one.CanUpdateChannelData(systemMethodInfo));
        }

        /// <summary>
        /// Set data acquisition setting info to the device.
        /// </summary>
        /// <param name="systemMethodInfo">System method information.</param>
        public void SetDataAcquisitionInfos(SystemMethodInfo systemMethodInfo)
        {
            _logger.Trace("Start SetDataAcquisitionInfos");
            // Each channel gets its acquisition info by channel name. Channels without an entry
            // get null, which makes Acquire skip them and the abort flush treat them as finished.
            var devInfo = systemMethodInfo.DeviceMethodInfos[_deviceOrder];

            foreach (var channel in _channelDevices)
            {
                if (devInfo.AcquisitionInfos.ContainsKey(channel.Name))
                {
                    channel.SetAcquisitionInfo(devInfo.AcquisitionInfos[channel.Name]);
                    _logger.Trace($"Acq flag = {channel.AcquisitionInfo.AcquisitionFlag}, channel = {channel.Name}");
                }
                else
                {
                    channel.SetAcquisitionInfo(null);
                    _logger.Trace("AcquisitionInfo = null");
                }
            }
            _logger.Trace("End SetDataAcquisitionInfos");
            SampleSequenceEngineControls.ForEach(one => one.SetDataAcquisitionInfos(systemMethodInfo));
        }

        /// <summary>
        ///Check all devices are ready to start a measurement.
        /// </summary>
        /// <returns>Result(false : not ready)</returns>
        public bool IsAcquisitionIdle()
        {
            // Only plain and PDA channels are checked; any idle state breaks the loop at the first
            // busy channel. Other channel kinds never block idleness.
            foreach (var channel in _channelDevices)
            {
                if (channel.AsIDevice() is IChannel normalChannel)
                {
                    if (normalChannel.AcquisitionStateProperty.Value.Value != (int)AcquisitionState.Idle)
                    {
                        return false;
                    }
                }
                else if (channel.AsIDevice() is IPDAChannel uvChannel)
                {
                    if (uvChannel.AcquisitionStateProperty.Value.Value != (int)AcquisitionState.Idle)
                    {
                        return false;
                    }
                }
            }

            return !SampleSequenceEngineControls.Exists(one => !one.IsAcquisitionIdle());
        }

        /// <summary>
        /// Notify all channels that no more data follows.
        /// </summary>
        public void SendNoMoreData()
        {
            _logger.Trace("SendNoMoreData");
            foreach (var channel in _channelDevices)
            {
                channel.NoMoreData();
            }

            SampleSequenceEngineControls.ForEach(one => one.SendNoMoreData());
        }

        /// <summary>
        /// Create Action before logging.
        /// </summary>
        /// <returns>IActionBeforeLogging object.</returns>
        public IActionBeforeLogging CreateLoggingAction()
        {
            return new DeviceAuditActionBeforeLogging(_device);
        }


        /// <summary>
        /// Update the device status.
        /// </summary>
        public void UpdateStatus()
        {
            // Children update their status even while this device is offline; this device's own
            // status XML, monitor trace and monitored properties are refreshed only while online.
            StatusEngineControls.ForEach(one => one.UpdateStatus());

            if (_deviceControl.ConnectionState != DDKConnectionState.Online)
            {
                return;
            }

            _deviceControl.UpdateInstrumentStatusXml();

            // The monitor trace queue is drained on every online status update, before the
            // monitored properties are refreshed.
            FlushMonitorTrace();

            // Only properties whose type needs monitoring and that implement the monitoring update
            // interface are refreshed.
            var updateProperties = _cmProperties
                .Where(property => property.PropertyType.NeedsMonitoring)
                .OfType<ICMMonitoringPropery>()
                ;

            foreach (var property in updateProperties)
            {
                property.Update();
            }
        }


        /// <summary>
        /// Notify the device disconnection to Chromeleon.
        /// </summary>
        public void NotifyDisconnected()
        {
            // Runs regardless of connection state, so children and disconnect-aware monitored
            // properties can show the disconnected state.
            StatusEngineControls.ForEach(one => one.NotifyDisconnected());
            var updateProperties = _cmProperties
                .Where(property => property.PropertyType.NeedsMonitoring)
                .OfType<ICMNotifyDisconnectedProperty>()
                ;

            foreach (var property in updateProperties)
            {
                property.NotifyDisconnected();
            }
        }

        /// <summary>
        /// Flush out MonitorTrace queue.
        /// </summary>
        private void FlushMonitorTrace()
        {
            _deviceControl.DequeueMonitorTrace();
        }


        /// <summary>
        /// Acquire trace data from each device.
        /// </summary>
        /// <param name="currentSample">Current SampleEntry object.</param>
        public void Acquire(SampleEntry currentSample)
        {
            // Each acquisition entry stored for this device's order is processed by channel name;
            // children then acquire for the same sample.
            foreach (var info in currentSample.SystemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos)
            {
                Acquire(currentSample.ID, info);
            }
            SampleSequenceEngineControls.ForEach(one => one.Acquire(currentSample));
        }

        /// <summary>
        /// Acquire each channel's trace data by channel info.
        /// </summary>
        /// <param name="sampleID">ID of Sample Entry.</param>
        /// <param name="info">AcquisitionInfo of device method.</param>
        private void Acquire(string sampleID, KeyValuePair<string, AcquisitionInfo> info)
        {
            // Entries whose name matches no channel are skipped, and so are channels whose
            // acquisition info was set to null in SetDataAcquisitionInfos.
            var targetDevice = GetChannel(info.Key);
            if (targetDevice.Key == null || targetDevice.Value == null)
            {
                return;
            }
            var device = targetDevice.Key;
            if (device.AcquisitionInfo == null)
            {
                return;
            }

            if (device.SignalType == SignalType.Chromatogram)
            {
                _logger.Trace("Acquire chrom data. sample.ID:" + sampleID + " channel name :" + device.Name);
                var insControl = targetDevice.Value as IDeviceControlRunChromTrace;
                var channel = device as ICMChromTrace;

                // When end of data was already seen on an enabled channel, no more data is read;
                // the channel gets dummy data instead.
                if (info.Value.IsEndOfTraceData && info.Value.AcquisitionFlag)
                {
                    channel.UpdateDummyData();
                    return;
                }

                double[] xs, ys;
                IUCChromTraceDataInfo traceDataInfo = null;
                var traceNum = device.TraceNum;


                // Data is read even when acquisition is off, so the device's buffer is drained and
                // end of data can still be recorded. The points are passed to the channel only
                // when the flag is on.
                insControl.GetChromTraceData(traceNum, out xs, out ys, out traceDataInfo);
                if (traceDataInfo != null && traceDataInfo.EndOfData)
                {
                    info.Value.SetEndOfTraceData();
                }

                if (!info.Value.AcquisitionFlag)
                {
                    return;
                }
                channel.UpdateData(xs, ys, traceDataInfo);
            }
            // The signal types are tested in separate if blocks, not else-if, but a channel has
            // one SignalType, so at most one block runs.
            if (device.SignalType == SignalType.Spectrum)
            {
                _logger.Trace("Acquire spectrum data. sample.ID:" + sampleID + " channel name :" + device.Name);
                var insControl = targetDevice.Value as IDeviceControlRunUVSpectrum;
                var channel = device as ICMSpectrumTrace;

                // Spectrum channels follow the same rule as chromatograms: once end of data is
                // reached on an enabled channel, only dummy data is sent.
                if (info.Value.IsEndOfTraceData && info.Value.AcquisitionFlag)
                {
                    channel.UpdateDummyData();
                    return;
                }

                IUCUVSpectra[] spectraList;
                IUCUVSpectrumTraceDataInfo traceDataInfo = null;
                var traceNum = device.TraceNum;


                insControl.GetUVSpectrumRunTraceData(traceNum, out spectraList, out traceDataInfo);
                if (traceDataInfo != null && traceDataInfo.EndOfData)
                {
                    info.Value.SetEndOfTraceData();
                }

                if (!info.Value.AcquisitionFlag)
                {
                    return;
                }

                channel.UpdateData(spectraList, traceDataInfo);
            }
            if (device.SignalType == SignalType.Aux)
            {
                _logger.Trace("Acquire Aux data. sample.ID:" + sampleID + " channel name :" + device.Name);
                var insControl = targetDevice.Value as IDeviceControlRun;
                var channel = device as ICMAuxTrace;

                // Aux channels use the same flow, and read through the general run control instead
                // of a trace-specific interface.
                if (info.Value.IsEndOfTraceData && info.Value.AcquisitionFlag)
                {
                    channel.UpdateDummyData();
                    return;
                }

                double[] xValues = null, yValues = null;
                IUCAuxTraceDataInfo traceDataInfo = null;
                var traceNum = device.TraceNum;


                insControl.GetAuxTraceData(traceNum, out xValues, out yValues, out traceDataInfo);
                if (traceDataInfo != null && traceDataInfo.EndOfData)
                {
                    info.Value.SetEndOfTraceData();
                }

                if (!info.Value.AcquisitionFlag)
                {
                    return;
                }

                channel.UpdateData(xValues, yValues, traceDataInfo);
            }
        }

        /// <summary>
        /// Check EOD and flush trace data for abort.
        /// </summary>
        /// <param name="currentSample">Current sample entry object.</param>
        /// <returns>true: all devices completed flush. hold : some devices stil is not read trace data.</returns>
        public bool CheckEODAndFlushTraceDataForAbort(SampleEntry currentSample)
        {
            // Every entry is flushed even after one reports unfinished, so all channels advance on
            // each call. The result is true only when this device and all children are finished.
            bool isEndOfTraceData = true;
            foreach (var info in currentSample.SystemMethodInfo.DeviceMethodInfos[_deviceOrder].AcquisitionInfos)
            {
                if (!CheckEODAndFlushTraceDataForAbort(
                     currentSample.ID,
                     info
                     ))
                {
                    isEndOfTraceData = false;
                }
            }

            // Count evaluates every child, not just up to the first unfinished one, so each
            // child's flush step also runs on every call.
            if (SampleSequenceEngineControls.Count(one => !one.CheckEODAndFlushTraceDataForAbort(currentSample)) > 0)
            {
                isEndOfTraceData = false;
            }

            return isEndOfTraceData;
        }

        /// <summary>
        /// Check EOD and flush trace data for abort.
        /// </summary>
        /// <param name="sampleID">ID of current sample</param>
        /// <param name="info">Acquisition Info object.</param>
        /// <returns>true all devices completed flush. hold : some devices stil is not read trace data.</returns>
        private bool CheckEODAndFlushTraceDataForAbort(string sampleID, KeyValuePair<string, AcquisitionInfo> info)
        {
            var targetDevice = GetChannel(info.Key);
            if (targetDevice.Key == null || targetDevice.Value == null)
            {
                return true;
            }
            var device = targetDevice.Key;
            // Channels with no acquisition info, or already at end of data, count as finished.
            if (device.AcquisitionInfo == null || device.AcquisitionInfo.IsEndOfTraceData)
            {
                return true;
            }

            // After a connection loss the instrument cannot be read, so the channel is marked
            // finished without a read. This is also the state before the first successful Connect.
            if (_isLostConnection)
            {
                _logger.Trace(device.Name + " is set end of trace data because of the lost connection to the instruments.");
                device.AcquisitionInfo.SetEndOfTraceData();
                return true;
            }


            if (device.SignalType == SignalType.Chromatogram)
            {
                _logger.Trace("Acquire chrom data for abort. sample.ID:" + sampleID + " channel name :" + device.Name);
                var insControl = targetDevice.Value as IDeviceControlRunChromTrace;

                double[] xs, ys;
                IUCChromTraceDataInfo traceDataInfo = null;
                var traceNum = device.TraceNum;

                insControl.GetChromTraceData(traceNum, out xs, out ys, out traceDataInfo);

                // The data read here is thrown away; this only polls for the end-of-data mark and
                // returns false until the instrument reports it.
                if (!traceDataInfo.EndOfData)
                {
                    return false;
                }


                device.AcquisitionInfo.SetEndOfTraceData();
                return true;
            }
            if (device.SignalType == SignalType.Spectrum)
            {
                _logger.Trace("Acquire spectrum data for abort. sample.ID:" + sampleID + " channel name :" + device.Name);
                var insControl = targetDevice.Value as IDeviceControlRunUVSpectrum;

                IUCUVSpectra[] spectraList;
                IUCUVSpectrumTraceDataInfo traceDataInfo = null;
                var traceNum = device.TraceNum;

                insControl.GetUVSpectrumRunTraceData(traceNum, out spectraList, out traceDataInfo);

                if (!traceDataInfo.EndOfData)
                {
                    return false;
                }


                device.AcquisitionInfo.SetEndOfTraceData();
                return true;
            }

            // Aux channels and any other types are not read during the abort flush and always
            // count as finished.
            return true;
        }


        /// <summary>
        /// Download device method.
        /// </summary>
        /// <param name="systemMethodInfo">System method information.</param>
        /// <param name="downloadInfo">DownloadInfo object.</param>
        public void Download(SystemMethodInfo systemMethodInfo, IUCDownloadInfo downloadInfo)
        {
            var control = _deviceControl as IDeviceControlRun;
            if (control != null)
            {
                // The XML downloaded is the one stored under this device's order; it is then
                // written to the trace log wrapped in marker tags.
                control.DownloadMethodSettings(systemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml, downloadInfo);
                _logger.Trace($"<MethodInfoXML><MethodInfo>[Download method on Driver][{_device.Name}]</MethodInfo><MethodXMLValue>{systemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml}</MethodXMLValue></MethodInfoXML>");
            }
            SampleSequenceEngineControls.ForEach(one => one.Download(systemMethodInfo, downloadInfo));
        }

        /// <summary>
        /// Get run time from method of the device.
        /// </summary>
        /// <param name="systemMethodInfo">System Method Info.</param>
        /// <returns></returns>
        public double GetDeviceRuntime(SystemMethodInfo systemMethodInfo)
        {
            // The sample's runtime is the longest one in the subtree. Example: this device's
            // method gives 10.0, one child gives 12.5 and another 8.0, so 12.5 is returned.
            string methodXml = systemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml;
            List<double> runTimeList = new List<double>();
            runTimeList.Add(_process.GetDeviceRuntime(methodXml));
            SampleSequenceEngineControls.ForEach(one => runTimeList.Add(one.GetDeviceRuntime(systemMethodInfo)));

            return runTimeList.Max();
        }

        /// <summary>
        /// Update devices runinfomation /// </summary>
        /// <param name="sampleEntry">Sample Entry.</param>
        /// <param name="runtime">Run time in Plan information.</param>
        public void UpdateRunInfo(SampleEntry sampleEntry, double runtime)
        {
            // The planned runtime is stored in _process before the trace run infos are updated
            // from the sample entry.
            _process.SetDeviceRuntime(runtime);
            _process.UpdateTraceRunInfos(sampleEntry);
            _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList()
                .ForEach(one => { one.UpdateRunInfo(sampleEntry, runtime); });
        }

        /// <summary>
        /// Set device runtime to DDK device object.
        /// </summary>
        /// <param name="runtime">Run time of the device.</param>
        public void SetDeviceRuntime(double runtime)
        {
            if (_deviceControl is IDeviceControlRun control)
            {
                control.SetContorlDeviceRuntime(runtime);
            }

            _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList()
                .ForEach(one => { one.SetDeviceRuntime(runtime); });
        }

        /// <summary>
        /// Set Terminationtimeout of each device.
        /// </summary>
        /// <param name="timeout">Time out</param>
        public void SetTerminationTimeout(Int32 timeout)
        {
            _device.TerminationTimeout = timeout;
            // Unlike most broadcasts, this goes to every child, not only to sequence-capable ones.
            _subCMControlEngines.ForEach(one => { one.SetTerminationTimeout(timeout); });
        }

        /// <summary>
        /// Get Device Control Sequence List.
        /// </summary>
        public List<IDeviceControlSequence> DeviceControlSequenceList
        {
            get
            {
                // Builds a flat list of this device's sequence control, if any, followed by each
                // sequence child's list in order. Each read rebuilds the list from scratch.
                List<IDeviceControlSequence> deviceControlSequenceList = new List<IDeviceControlSequence>();
                if (_deviceControl is IDeviceControlSequence seq)
                {
                    deviceControlSequenceList.Add(seq);
                }

                _subCMControlEngines.OfType<ICMControlEngineSampleSequence>().ToList()
                    .ForEach(one => { deviceControlSequenceList.AddRange(one.DeviceControlSequenceList); });

                return deviceControlSequenceList;
            }
        }



        /// <summary>
        /// OnBatchPreflightSample event handler.
        /// </summary>
        /// <param name="args">SamplePreflightEventArgs object.</param>
        private void OnBatchPreflightSample(SamplePreflightEventArgs args)
        {
            _logger.Trace("OnBatchPreflightSample at Sampler device.");
            _logger.Trace(string.Format("Vial: {0}, Volume: {1} SampleID:{2}."
                , args.SamplePreflight.Position, args.SamplePreflight.InjectVolume, args.SamplePreflight.ID));

            ISamplePreflight sample = args.SamplePreflight;
            // The inject handler turns the sample into the vial position form used for validation;
            // this handler is subscribed only by the inject-handler constructor.
            string vial = _injectHandler.GetUCVialPosition(sample);
            double volume = args.SamplePreflight.InjectVolume;

            string methodXml = GetMethodForInjectionCheck(args.BatchEntryPreflight.RunContext);

            string invalidVials = "";
            string invalidVolumes = "";
            // A failed validation logs warnings only and does not block the sample. Position and
            // volume problems are logged on their own lines, and only when their text is not
            // empty.
            if (!_process.ValidateVolume(methodXml, vial, volume, out invalidVials, out invalidVolumes))
            {
                // Fixed-width fields keep the warning lines aligned, e.g. "#7  , Position: 12   ,
                // Volume: 10 ".
                string sampleInfo = string.Format("#{0, -3}, Position: {1, -5}, Volume: {2, -3}",
                    args.SamplePreflight.Number, args.SamplePreflight.Position, args.SamplePreflight.InjectVolume);
                if (!string.IsNullOrEmpty(invalidVials))
                {
                    _logger.LogMessage(EAuditLevel.Warning, string.Format("({0}) Position : {1}", sampleInfo, invalidVials));
                }
                if (!string.IsNullOrEmpty(invalidVolumes))
                {
                    _logger.LogMessage(EAuditLevel.Warning, string.Format("({0}) Volume : {1}", sampleInfo, invalidVolumes));
                }
            }
        }

        /// <summary>
        /// Set device method info for opening vial check in sequence.
        /// </summary>
        /// <param name="context">SamplePreflight.RunContext object.</param>
        /// <returns>Method Xml in RunContext.</returns>
        private string GetMethodForInjectionCheck(IRunContext context)
        {
            // When custom data is not RunContextData, a fresh one is attached, so the method info
            // below can be created and validated for every context.
            if (!(context.CustomData is RunContextData))
            {
                var newData = new RunContextData(_device.Name);
                newData.SystemMethodInfo = new SystemMethodInfo();
                context.CustomData = newData;
            }

            var data = context.CustomData as RunContextData;
            DeviceMethodInfo deviceMethodInfo;
            // The same reuse-or-create rule as in OnPreflightEnd and SetDeviceMethodInfo, so all
            // three paths share one entry per device order.
            if (data.SystemMethodInfo.DeviceMethodInfos.ContainsKey(_deviceOrder))
            {
                deviceMethodInfo = data.SystemMethodInfo.DeviceMethodInfos[_deviceOrder];
            }
            else
            {
                deviceMethodInfo = _process.GetDeviceMethodInfo(context, data.SystemMethodInfo.ManualRun);
                data.SystemMethodInfo.AddDeviceMethodInfo(_deviceOrder, deviceMethodInfo);
            }

            // When the XML check fails, the error is logged and an empty string is returned as the
            // method XML.
            if (!_process.CheckMethodXml(deviceMethodInfo.MethodXml))
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_CheckMethodValidation);
                return "";
            }

            return data.SystemMethodInfo.DeviceMethodInfos[_deviceOrder].MethodXml;

        }
        #endregion

        #region ICMControlEngineSystem Members

        /// <summary>
        /// Get CMControlEngineSystem from CMControlEngine.
        /// </summary>
        private List<ICMControlEngineSystem> ControlEngineSystems
        {
            get
            {
                // Filters children to those that take part in connect and disconnect.
                var castedList = _subCMControlEngines.OfType<ICMControlEngineSystem>();
                if (castedList == null)
                {
                    return new List<ICMControlEngineSystem>();
                }
                else
                {
                    return castedList.ToList();
                }
            }
        }

        /// <summary>
        /// Connect all CMControlEngines.
        /// </summary>
        /// <returns>Connection result.</returns>
        public bool Connect()
        {
            // A control without connection support counts as lost and connects nothing, children
            // included.
            var engine = _deviceControl as IDeviceControlConnection;
            if (engine == null)
            {
                _isLostConnection = true;
                return false;
            }

            // Only the controller control raises communication loss. Subscribing before Connect
            // means a failure during connecting is also reported.
            if (engine.IsController())
            {
                engine.LostCommunication += new LostCommunicationEventHandler(OnLostCommunication);
            }

            if (!engine.Connect())
            {
                _isLostConnection = true;
                return false;
            }

            // Exists stops at the first child that fails, so later children are not connected. The
            // connection flag follows the combined result.
            var connected = !ControlEngineSystems.Exists(one => !one.Connect());
            _isLostConnection = !connected;
            return connected;
        }

        /// <summary>
        /// OnLostCommunication event handler.
        /// </summary>
        /// <param name="message">Error message.</param>
        private void OnLostCommunication(string message)
        {
            _isLostConnection = true;
            _logger.LogMessage(EAuditLevel.Error, message);
            // Disconnect also unsubscribes from the event, so one loss is handled once; the
            // external handler is notified after the local disconnect.
            Disconnect();
            _handler.NotifyLostCommunication();

            // Outside DisconnectWithNoLostCommunication the whole DDK connection is dropped as
            // well.
            if (!_noLostCommunication)
            {
                _ddk.Disconnect();
            }
        }

        /// <summary>
        /// Disconnect all CMControlEngines.
        /// </summary>
        public void Disconnect()
        {
            var engine = _deviceControl as IDeviceControlConnection;
            if (engine == null)
            {
                _isLostConnection = true;
                return;
            }
            if (engine.IsController())
            {
                // Removal with a new delegate works because delegates with the same target and
                // method compare equal.
                engine.LostCommunication -= new LostCommunicationEventHandler(OnLostCommunication);
            }

            engine.Disconnect();
            ControlEngineSystems.ForEach(one => one.Disconnect());
            // The flag is set even when the engine's Disconnect returns normally, so a later abort
            // flush stops reading traces until Connect succeeds.
            _isLostConnection = true;
        }


        /// <summary>
        /// Reports the wrapped control's simulation state.
        /// </summary>
        public bool IsSimulationMode => _deviceControl.IsSimulationMode;


        /// <summary>
        /// Start system check.
        /// </summary>
        public void StartSystemCheck()
        {
            // System check requests need direct request/response control; without it only an error
            // is logged.
            var engine = _deviceControl as IDeviceControlDirect;
            if (engine == null)
            {
                _logger.LogMessage(
                    EAuditLevel.Error,
                    "Direct control is not supported.");

                return;
            }

            var request = CMSystemCheckControlData.CreateControlRequest(
                "DoSystemCheck");

            string response = "";
            // The request is sent and the reply is parsed by CMSystemCheckControlData. A failed
            // parse logs a warning that the check did not start.
            engine.DoRequestResponse(request, out response, true);
            if (!CMSystemCheckControlData.ParseResponse(response, _logger))
            {
                _logger.LogMessage(EAuditLevel.Warning, Resources.Message.ERROR_SystemCheckIsNotStarted);
            }
        }

        /// <summary>
        /// Abort system check.
        /// </summary>
        public void AbortSystemCheck()
        {
            var engine = _deviceControl as IDeviceControlDirect;
            if (engine == null)
            {
                _logger.LogMessage(
                    EAuditLevel.Error,
                    "Direct control is not supported.");

                return;
            }

            // Same request/response pattern as StartSystemCheck, with the cancel command and its
            // own warning.
            var request = CMSystemCheckControlData.CreateControlRequest(
                "CancelSystemCheck");

            string response = "";
            engine.DoRequestResponse(request, out response, true);
            if (!CMSystemCheckControlData.ParseResponse(response, _logger))
            {
                _logger.LogMessage(EAuditLevel.Warning, Resources.Message.ERROR_FailedToStopSystemCheck);
            }

        }

        /// <summary>
        /// Get current system check state.
        /// </summary>
        /// <returns>Result</returns>
        public SystemCheckState GetSystemCheckState()
        {
            return CMSystemCheckControlData.GetState(_deviceControl, _logger);
        }

        /// <summary>
        /// Get ready status for system check.
        /// </summary>
        /// <returns>Ready status</returns>
        public bool IsReadyForSystemCheck()
        {
            // A run-capable device uses its own run-readiness check; any other device must be
            // online and idle in the DDK. In both cases an active key lock blocks the system
            // check.
            if (_deviceControl is IDeviceControlRun devCtrl)
            {
                if (!devCtrl.IsReadyForRun())
                {
                    return false;
                }
            }
            else if (_deviceControl.ConnectionState != DDKConnectionState.Online ||
                _deviceControl.DDKRunState != DDKRunState.Idle)
            {
                return false;
            }

            return !CMSystemCheckControlData.GetKeyLock(_deviceControl, _logger);
        }

        /// <summary>
        /// Set system check options.
        /// </summary>
        /// <param name="option">System check options.</param>
        public void SetSystemCheckOption(CMSystemCheckOptionData option)
        {
            CMSystemCheckControlData.SetOption(_deviceControl, option, _logger);
        }

        /// <summary>
        /// Get system check status on running.
        /// </summary>
        /// <returns>Time table(Json) and progress(Json)</returns>
        public CMSystemCheckStatusData GetSystemCheckStatus()
        {
            // Time table and progress both come from one status read, so they describe the same
            // moment; if either is missing, both come back empty.
            string status = _deviceControl.GetInstrumentStatus(true);

            string timeTable = CMSystemCheckControlData.GetTimeTable(status, _logger);
            string progress = CMSystemCheckControlData.GetProgress(status, _logger);

            if (string.IsNullOrEmpty(timeTable) || string.IsNullOrEmpty(progress))
            {
                _logger.LogMessage(EAuditLevel.Error, "Fail to GetSystemCheckResult.");
                return new CMSystemCheckStatusData("", "");
            }

            return new CMSystemCheckStatusData(timeTable, progress);
        }

        /// <summary>
        /// Get system check result.
        /// </summary>
        /// <returns>Result(Json)</returns>
        public string GetSystemCheckResult()
        {
            string result = CMSystemCheckControlData.GetResult(_deviceControl, _logger);

            // An empty result is logged as an error but still returned to the caller.
            if (string.IsNullOrEmpty(result))
            {
                _logger.LogMessage(EAuditLevel.Error, "Fail to GetSystemCheckResult.");
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Disconnect all CMControlEngines without preparing flag of LostCommunication.
        /// </summary>
        public void DisconnectWithNoLostCommunication()
        {
            try
            {
                // The finally block clears the flag even if Disconnect throws, so later
                // lost-communication events disconnect the DDK again.
                _noLostCommunication = true;
                Disconnect();
            }
            finally
            {
                _noLostCommunication = false;
            }
        }

        /// <summary>
        /// Notify remote port start to Chromeleon.
        /// </summary>
        public void NotifyRemoteStart()
        {
            // Remote start goes upward only when the receiver supports the remote-port interface;
            // otherwise, including before SetReciever, the call does nothing.
            var reciever = _reciever as ICMRemortPortReciever;
            if (reciever == null)
            {
                return;
            }
            reciever.NotifyRemoteStart();
        }

        /// <summary>
        /// Clear remote start flag.
        /// </summary>
        public void NotifyClearRemoteStartFlag()
        {
            var reciever = _reciever as ICMRemortPortReciever;
            if (reciever == null)
            {
                return;
            }
            reciever.NotifyClearRemoteStartFlag();
        }

        /// <summary>
        /// Set handler that has Lost Communication.
        /// </summary>
        /// <param name="handler">Handler for Lost Communication.</param>
        public void SetLostCommunicationHandler(ILostConnectionHandler handler)
        {
            // Must be set before a communication loss can occur, because OnLostCommunication calls
            // it without a check.
            _handler = handler;
        }
    }
}
