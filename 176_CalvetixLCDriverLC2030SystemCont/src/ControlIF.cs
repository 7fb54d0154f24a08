/*
 * Adapts an LC2030 system controller to the Universal Control base class. It turns configuration,
 * method and status data into calls on a CBM connection, and it feeds device events back as status
 * updates and log notifications. SetCbm attaches the connection, registers four event handlers,
 * pushes environment parameters and starts monitor buffering. The config and method change hooks
 * reload property descriptions and inform the trace manager, and OnDownloadMethod sends LC
 * parameters, the time program and auto-purge settings before copying the downloaded fields into
 * the held method data. Each monitor-data event runs UpdateStatusData, which mirrors the
 * connection's state into the status data. XML requests are routed by command name to resource or
 * action handlers, and the internal action methods drive the instrument directly, most of them
 * blocked while the key lock is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using SyscCommData = Calvetix.LCDriver.CommonData;
using System.Globalization;
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// Represents Universal Control component for LC2030.
    /// </summary>
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule, ISystemCheckResultService, IUCControlDeviceActivityState
    {
        #region Field
        /// <summary>
        /// Configuration data resources.
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// Method data resources.
        /// </summary>
        private MethodResources _methodResources;

        /// <summary>
        /// Status data resources.
        /// </summary>
        private StatusResources _statusResources;

        /// <summary>
        /// System Check resources.
        /// </summary>
        private SystemCheckResources _systemCheckResources;

        /// <summary>
        /// Resource request object.
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;

        /// <summary>
        /// Action request object.
        /// </summary>
        private ActionRequestHandler _actionRequestHandler;

        /// <summary>
        /// Object to manage chrom trace and monitor trace
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// CBM object
        /// </summary>
        private ICbmConnection_LC2030 _cbm;

        /// <summary>
        /// Object to manage method data
        /// </summary>
        private MethodParams _methodParams;

        /// <summary>
        /// Object to manage status data
        /// </summary>
        private StatusParams _statusParams;

        /// <summary>
        /// The flag to preview run or not.
        /// </summary>
        private bool _previewRun;

        /// <summary>
        /// CNF Number value
        /// </summary>
        private int _cnfNo;

        /// <summary>
        /// Gets the CBM connection.
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            get
            {
                // Returns the same object as _cbm, typed as the base interface. It is null until
                // SetCbm stores a connection and null again after Dispose. The internal action
                // methods read KeyLock through it.
                return _cbm;
            }
        }

        /// <summary>
        /// Resource manager that SetMethodProperty passes to OutputAuditLog when a direct method
        /// property change is written to the audit log.
        /// </summary>
        private ResourceManager _resourceManager = Resources.NamedStrings.ResourceManager;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ControlIF class.
        /// </summary>
        public ControlIF()
        {
            // Each resource wrapper is bound to the property manager the base class created. The
            // casts require the base to hold managers of exactly these concrete types.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = (ConfigPropertyManager)_configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = (MethodPropertyManager)_methodManager;
            // Method resources route value-change checks through CheckSetMethodProperty, which
            // returns AccessDenied for every value, so this resource object accepts no method
            // changes.
            _methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(CheckSetMethodProperty);
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = (StatusPropertyManager)_statusManager;
            // Status resources read the status data object held by the base. UpdateStatusData
            // later fills that same object, so the resource sees its values without being
            // reassigned.
            _statusResources.DataSource = _statusData;
            // The system-check resources receive this instance, which implements
            // ISystemCheckResultService, so they can call Initialized and GetSystemCheckResult.
            _systemCheckResources = new SystemCheckResources(this);
            // Direct-control get and set requests from the resource handler come back into the
            // private SetDirectControlProperty and GetDirectControlProperty methods below.
            _resourceRequestHandler = new ResourceRequestHandler(
                new UCDirectControlSetValueDelegate(SetDirectControlProperty),
                new UCDirectControlGetValueDelegate(GetDirectControlProperty));
            // The action handler also receives this instance, presumably so it can reach the
            // internal action methods and CbmConnection.
            _actionRequestHandler = new ActionRequestHandler(this);
            _traceInfo = new TraceRunInfo();
            _methodParams = new MethodParams();
            _statusParams = new StatusParams();

            _previewRun = false;
            // A value of -1 means no module is connected yet. SetCbm replaces it with the number
            // returned by ConnectModule, and OnDownloadMethod passes it to SetProgram.
            _cnfNo = -1;
        }
        #endregion

        #region ControlIFBase
        /// <summary>
        /// Called when SetConfigData method is called.
        /// </summary>
        /// <param name="data">Object converted from XML string of configuration data.</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // The description is reloaded only when none is loaded yet or the incoming model
            // differs from the current one, so repeated config for the same model skips the
            // reload.
            if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
            {
                _configManager.Model = data.Model;
                _configManager.LoadPropertyDescription();
            }
            // Method and status parameter helpers are reset on every config set, whether or not
            // the description was reloaded.
            _methodParams.Initialize();
            _statusParams.Initialize();
        }

        /// <summary>
        /// Called when the configuration data is changed.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            //set config data
            _configResources.DataSource = _configData;
            // Method property descriptions depend on the model and the optional AD flag, so both
            // are copied from the config before the descriptions are reloaded.
            _methodManager.Model = _configData.Model;
            _methodManager.OptionalADInstalled = _configData.OptionalADInstalled;
            _methodManager.LoadPropertyDescription();
            _statusManager.LoadPropertyDescription();
            // The trace manager gets the new config and is notified, so its trace counts can
            // change. SetupMonitorTrace then uses the updated monitor count, or does nothing if no
            // connection is attached yet.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            SetupMonitorTrace();
        }

        /// <summary>
        /// Called when the method data is changed.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            //set method data
            _methodResources.DataSource = _methodData;
            // The trace manager is given the new method data and notified, so chrom trace acquire
            // flags reflect the method before OnReadyForRun uses them.
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
        }

        /// <summary>
        /// Calle when Downlaod Method
        /// </summary>
        /// <param name="data">Method Data</param>
        /// <param name="newMethod">Download reason is "NewMethod" or not</param>
        /// <returns>if failed download, return false, otherwise return true</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // When not "NewMethod" and OverlapInjection is enabled, not allowed to download method
            if (_cbm.EnableOverlapInjection && !newMethod)
            {
                // Returning false reports a failed download to the base class. Nothing is sent to
                // the device in this case; this covers every non-new download while a sequence has
                // enabled overlap injection.
                return false;
            }

            // Set lc parameter
            List<LCPAR> pars = _methodParams.GetLCParams(data);
            // Parameters go to the device first, and then SetLCParams records them in the held
            // method data. As a result, _methodData reflects what was sent rather than the whole
            // incoming object.
            _cbm.SetParameters(pars);
            _methodParams.SetLCParams(_methodData, pars);

            // Auto-purge settings are written to the connection's auto-purge object on every
            // successful download, with or without a time program.
            SetAutoPurgeParam(data);

            // Create a program object
            if (data.TimeProgram != null)
            {
                // A null time program leaves both the held time program and the device program
                // unchanged. A new program is built from the timetable and sent under the module
                // number from SetCbm.
                LPRG prog = LPRGHelper.CreateProgram(data.TimeProgram);
                _cbm.SetProgram(_cnfNo, prog);
                _methodData.TimeProgram = data.TimeProgram;
            }

            // This flag goes to the connection here and is also copied into the method data below.
            _cbm.PowerOffAfterShutDown = data.PowerOffAfterShutDown;

            // These acquisition fields are copied into the held method data one by one.
            // AcquisitionStopTime and OnReadyForRun read them later when setting up buffering.
            _methodData.DataAcquisition = data.DataAcquisition;
            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.SamplingPeriod = data.SamplingPeriod;
            _methodData.PowerOffAfterShutDown = data.PowerOffAfterShutDown;

            return true;
        }

        /// <summary>
        /// Set autopurge method parameters.
        /// </summary>
        /// <param name="data">target data.</param>
        private void SetAutoPurgeParam(MethodData data)
        {
            // The existing auto-purge method object is reused when the connection has one, so its
            // fields not set here keep their values. A new object is created only when the
            // connection reports none.
            _cbm.AutoPurge.ExecuteBeforeRun = data.ExecuteAutopurge;
            AutoPurgeMethodData autoPurgeMethodInfo = _cbm.AutoPurge.Method;
            if (autoPurgeMethodInfo == null)
            {
                autoPurgeMethodInfo = new AutoPurgeMethodData();
            }
            autoPurgeMethodInfo.Flow = data.WarmUpFlow;
            autoPurgeMethodInfo.WaitTime = (int)data.WarmUpWaitTime;
            autoPurgeMethodInfo.OvenOnAfterPurge = data.OvenTurnOnAfterAutopurge;
            autoPurgeMethodInfo.PumpOnAfterPurge = data.PumpTurnOnAfterAutopurge;
            // The object is assigned back to the connection so that a newly created one is stored
            // as well.
            _cbm.AutoPurge.Method = autoPurgeMethodInfo;
        }

        /// <summary>
        /// Called when end acquisition.
        /// </summary>
        protected override void OnEndAcquisition()
        {
            // The key lock is released after a single run only. During a sequence it stays set
            // until OnEndSequenceRun clears it.
            if (!SequenceRunning)
            {
                _cbm.KeyLock = false;
            }
        }

        /// <summary>
        /// Called when preparing for run.
        /// </summary>
        protected override void PrepareRun(IUCInitializeDeviceFlags flags)
        {
            // The preview flag is kept for PrepareInjection, which skips locking the keys for
            // preview runs.
            _previewRun = flags.Preview;
        }

        /// <summary>
        /// Called when preparing for injection.
        /// </summary>
        protected override void PrepareInjection()
        {
            // The key lock is set per injection only outside sequences and previews. Inside a
            // sequence, InitializeForPreSequencePhase has already locked it for the whole
            // sequence.
            if (!SequenceRunning && !_previewRun)
            {
                _cbm.KeyLock = true;
            }
        }

        /// <summary>
        /// Called when ready for run.
        /// </summary>
        protected override void OnReadyForRun()
        {
            // Trace numbers are 1-based. For each chrom trace, buffering is set up with its
            // acquire flag, the method sampling period and the acquisition stop time converted by
            // MIN2CMIN. Every trace uses the same buffer index from GetDataBufferIndex.
            for (int traceNumber = 1; traceNumber <= _traceInfo.NumChromTraces; traceNumber++)
            {
                _cbm.SetupBuffering(GetDataBufferIndex(traceNumber), _traceInfo.GetChromTraceAcquire(traceNumber), _methodData.SamplingPeriod, UnitConverter.MIN2CMIN(AcquisitionStopTime));
            }
        }

        /// <summary>
        /// Whether is waiting for start timetable or not
        /// </summary>
        /// <returns>trus if device is waiting for start</returns>
        protected override bool IsWaitingStatus()
        {
            // Any positive wait count in the monitor data means the device is waiting for the
            // timetable to start. A count of zero means it is not waiting.
            if (_cbm.Mon.WaitCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called when a request is made from outside.
        /// </summary>
        /// <param name="xmlRequest">request contents.</param>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // Request XML is first checked against the ControlRequest serializer. XML it cannot
            // read raises an argument exception instead of being deserialized.
            XmlSerializer ser = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            if (!ser.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            ControlRequest controlRequest = ser.Deserialize(reader) as ControlRequest;

            // Commands are matched as exact strings against enum names. Any name not listed here
            // falls through to ExecuteAction, so a misspelled command reaches the action handler
            // unchanged.
            if (controlRequest.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return _resourceRequestHandler.GetPropertyAction(controlRequest.Data);
            }
            else if (controlRequest.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(controlRequest.Data);
            }
            else if (controlRequest.Command == EnumActionCommand.DoAutoPurge.ToString())
            {
                return _actionRequestHandler.DoAutoPurge();
            }
            else if (controlRequest.Command == EnumActionCommand.CancelAutoPurge.ToString())
            {
                // Cancelling auto purge needs a nested CancelAutoPurgeRequest XML in Data. Empty
                // data, or data the serializer cannot read, is rejected with the same
                // invalid-request exception.
                if (string.IsNullOrEmpty(controlRequest.Data))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                ser = CancelAutoPurgeRequest.Serializer;
                reader = XmlReader.Create(new StringReader(controlRequest.Data));
                if (!ser.CanDeserialize(reader))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }
                CancelAutoPurgeRequest request = ser.Deserialize(reader) as CancelAutoPurgeRequest;
                return _actionRequestHandler.CancelAutoPurge(request);
            }
            else if (controlRequest.Command == EnumActionCommand.DoSystemCheck.ToString())
            {
                SyscCommData.SystemCheckRequest request = null;
                if (string.IsNullOrEmpty(controlRequest.Data))
                {
                    // With no data, a system check runs only when the non-interactive option is
                    // enabled, using the check mode and report type held by the system-check
                    // resources. Otherwise the request is rejected.
                    if ((OptionalSettings.Settings).NonInteractiveSystemCheckActionEnabled)
                    {
                        // CreateSystemChceckRequest returns null if either resource lookup fails,
                        // and that null is passed on to DoSystemCheck as is.
                        request = CreateSystemChceckRequest();
                        return _actionRequestHandler.DoSystemCheck(request);
                    }
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                // When data is present it must deserialize as a SystemCheckRequest, whatever the
                // non-interactive option says.
                ser = SyscCommData.SystemCheckRequest.Serializer;
                reader = XmlReader.Create(new StringReader(controlRequest.Data));
                if (!ser.CanDeserialize(reader))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }
                request = ser.Deserialize(reader) as SyscCommData.SystemCheckRequest;
                return _actionRequestHandler.DoSystemCheck(request);
            }
            else if (controlRequest.Command == EnumActionCommand.CancelSystemCheck.ToString())
            {
                // The cancel system check, get CBM name and all remaining commands need no data
                // and are passed straight to the action handler.
                return _actionRequestHandler.CancelSystemCheck();
            }
            else if (controlRequest.Command == EnumActionCommand.GetCBMName.ToString())
            {
                return _actionRequestHandler.GetCBMName();
            }
            else
            {
                return _actionRequestHandler.ExecuteAction(controlRequest.Command);
            }
        }

        /// <summary>
        /// Create SystemChceck Request with setting from SystemCheck Resources.
        /// </summary>
        /// <returns>SystemCheck Request data.</returns>
        private SyscCommData.SystemCheckRequest CreateSystemChceckRequest()
        {
            SyscCommData.SystemCheckRequest request = new SyscCommData.SystemCheckRequest();
            IUCKeyValue checkModeKeyValue;
            // Each property lookup must return OK. The first failure returns null rather than a
            // partly filled request.
            if (_systemCheckResources.GetResourceProperty("CheckMode", out checkModeKeyValue).ResourceResult != EResourceResult.OK)
            {
                return null;
            }
            // The casts require CheckMode to be held as a string key value and ReportType as an
            // int key value.
            request.CheckMode = ((IUCKeyValueString)checkModeKeyValue).Value;

            IUCKeyValue reportTypeKeyValue;
            if (_systemCheckResources.GetResourceProperty("ReportType", out reportTypeKeyValue).ResourceResult != EResourceResult.OK)
            {
                return null;
            }
            request.ReportType = ((IUCKeyValueInt)reportTypeKeyValue).Value;

            return request;
        }

        /// <summary>
        /// Get chrom trace number.
        /// </summary>
        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        /// <summary>
        /// Gets chrom trace data for the trace number specified.
        /// </summary>
        /// <param name="traceNumber">trace number.</param>
        /// <param name="time">time[min]</param>
        /// <param name="chromData">chrom data</param>
        /// <param name="endOfData">true if the end of the trace data is reached.</param>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            // The outputs start as null with endOfData false, so every path leaves them assigned.
            time = null;
            chromData = null;
            endOfData = false;
            // Traces not set to acquire report end of data at once, with null arrays and no buffer
            // read.
            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                _cbm.GetDataBuffer(GetDataBufferIndex(traceNumber)).GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                endOfData = true;
            }
        }

        /// <summary>
        /// Returns 4 for every trace number, so all chrom traces set up and read the same
        /// connection data buffer.
        /// </summary>
        private int GetDataBufferIndex(int traceNumber)
        {
            return 4;
        }

        /// <summary>
        /// Gets monitor trace number.
        /// </summary>
        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// Gets monitor trace data infomation for the trace number specified.
        /// </summary>
        /// <param name="traceNumber">The trace number</param>
        /// <returns>monitor trace data information. </returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-based, so trace 1 reads element 0 of MonitorTraceDataInfo.
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// Gets monitor trace data for the trace number specified.
        /// </summary>
        /// <param name="traceNumber">trace number.</param>
        /// <param name="time">time[min]</param>
        /// <param name="monitorData">monitor data</param>
        /// <param name="containsStart">true if time array contains start time.</param>
        /// <param name="startIndex">array index for trace starting point.</param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            int traceIndex = GetMonitorTraceIndex(traceNumber);
            // In demo no CBM link is handed to the module: it has no monitor data then (empty traces).
            if (_cbm == null) { time = new double[0]; monitorData = new double[0]; containsStart = false; startIndex = 0; return; }
            // Reads the buffer for the shared monitor index into all four outputs.
            _cbm.GetMonitorDataBuffer(traceIndex).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        private int GetMonitorTraceIndex(int traceNumber)
        {
            // Every monitor trace number maps to the AD1 monitor index, so all monitor traces
            // share one buffer.
            return MDBufMon.INDEX_MONITOR_AD1;
        }

        /// <summary>
        /// Setup Monitor Trace
        /// </summary>
        private void SetupMonitorTrace()
        {
            // Without a connection there is nothing to set up. OnConfigDataChanged can reach this
            // before SetCbm, and SetCbm calls it again once the connection is attached.
            if (_cbm == null)
            {
                return;
            }
            // Enables monitor buffering for each trace, from 1 up to NumMonitorTraces. Since the
            // index is shared, each pass repeats the same call.
            for (int traceNumber = 1; traceNumber <= _traceInfo.NumMonitorTraces; traceNumber++)
            {
                _cbm.SetupMonitorBuffering(GetMonitorTraceIndex(traceNumber), true);
            }
        }

        /// <summary>
        /// Called when system stop time is changed.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // When the method stop time option is on, the trace stop time just follows
            // SystemStopTime and the device stop time is left alone.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _traceInfo.StopTime = SystemStopTime;
                return;
            }

            // A stop time within DoubleEpsilon of zero is treated as unset. The timetable-derived
            // time from GetUpdatingStopTime is used instead.
            if (Math.Abs(SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon)
            {
                double stopTime = GetUpdatingStopTime();
                // The device stop time is only ever raised here. A derived time whose MIN2CMIN
                // value is below _cbm.StopTime changes only the trace stop time, while an equal or
                // larger one is written to the device before the trace stop time is set.
                if (UnitConverter.MIN2CMIN(stopTime) < _cbm.StopTime)
                {
                    _traceInfo.StopTime = stopTime;
                }
                else
                {
                    _cbm.StopTime = UnitConverter.MIN2CMIN(stopTime);
                    _traceInfo.StopTime = stopTime;
                }
            }
            else
            {
                // A nonzero system stop time goes to the trace manager only; the device stop time
                // is not touched on this path.
                _traceInfo.StopTime = SystemStopTime;
            }
        }

        /// <summary>
        /// Get the stop time for updating according to the timetable.
        /// </summary>
        /// <returns>The stop time to use for refreshing device status.</returns>
        private double GetUpdatingStopTime()
        {
            // A missing or empty timetable gives DEFAULT_SYSTEMSTOPTIME alone.
            if (_methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0)
            {
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            // Otherwise the result is the last entry's Time plus the same default; for example, a
            // last entry at 10 gives 10 plus DEFAULT_SYSTEMSTOPTIME. Last takes list order, not
            // the largest time.
            return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }

        /// <summary>
        /// Gets the resources for the identifier specified.
        /// </summary>
        /// <returns>The resources for the identifier.</returns>
        protected override IUCResources GetResources(string identifier)
        {
            // Null or empty identifiers return null, and "SystemCheck" is served from this class.
            // Every other identifier is resolved by the base class.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }
            else if (identifier == "SystemCheck")
            {
                return _systemCheckResources;
            }
            else
            {
                return base.GetResources(identifier);
            }
        }

        /// <summary>
        /// Gets config manignment class.
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get
            {
                // The base class reads these three properties to reach the resource wrappers built
                // in the constructor.
                return _configResources;
            }
        }

        /// <summary>
        /// Gets method manignment class.
        /// </summary>
        protected override IUCResources MethodResources
        {
            get
            {
                return _methodResources;
            }
        }

        /// <summary>
        /// Gets status manignment class.
        /// </summary>
        protected override IUCResources StatusResources
        {
            get
            {
                return _statusResources;
            }
        }
        #endregion

        #region ISequence
        /// <summary>
        /// Initialize of before sequence run begins.
        /// </summary>
        protected override void InitializeForPreSequencePhase()
        {
            // For the whole sequence, the keys are locked, overlap injection is enabled and the
            // connection is told a sequence is running. While this holds, OnDownloadMethod rejects
            // every download that is not for a new method.
            _cbm.KeyLock = true;
            _cbm.EnableOverlapInjection = true;
            _cbm.SequenceRunning = true;
        }

        /// <summary>
        /// Is initialized or not of after sequence run begins.
        /// </summary>
        /// <returns>For some reason cannot initialized returns false</returns>
        protected override bool IsInitializedForPostSequencePhase()
        {
            // Post-sequence initialization is reported incomplete while the connection is busy,
            // and complete otherwise.
            if (_cbm.IsBusy)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// End of the sequence run.
        /// </summary>
        protected override void OnEndSequenceRun()
        {
            // Clears each of the three flags set in InitializeForPreSequencePhase.
            _cbm.KeyLock = false;
            _cbm.EnableOverlapInjection = false;
            _cbm.SequenceRunning = false;
        }
        #endregion

        #region ICbmModule
        /// <summary>
        /// Set CBM Object to use for controling device
        /// </summary>
        /// <param name="cbm">CBM object</param>
        public void SetCbm(ICbmConnection cbm)
        {
            // The unit ID stays empty when no config has arrived yet. It is the only element of
            // the array passed to ConnectModule.
            string unitID = "";
            if (_configData != null)
            {
                unitID = _configData.UnitID;
            }
            // ConnectModule runs on the new connection before the old handlers are removed. A
            // negative result means the module could not be connected.
            _cnfNo = cbm.ConnectModule(EnumComponentID.SYSCON, 0, new string[] { unitID });
            if (_cbm != null)
            {
                // The handlers are detached from the previous connection so that a replaced
                // connection no longer calls into this instance.
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.CbmErrorEvent -= OnCbmError;
                _cbm.CbmKeyOperationEvent -= OnCbmKeyOperation;
                _cbm.MonitorDataReceived -= UpdateStatusData;
            }

            if (_cnfNo < 0)
            {
                // When this throws, the old handlers have already been detached but _cbm has not
                // changed yet, and _cnfNo keeps the negative value.
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }

            // The cast requires an LC2030 connection; any other ICbmConnection implementation
            // raises InvalidCastException here.
            _cbm = (ICbmConnection_LC2030)cbm;
            _cbm.CbmCommErrorEvent += OnCbmCommError;
            _cbm.CbmErrorEvent += OnCbmError;
            _cbm.CbmKeyOperationEvent += OnCbmKeyOperation;
            _cbm.MonitorDataReceived += UpdateStatusData;
            // SetEnvPar reads _configData, so it is skipped while no config has been set.
            if (_configData != null)
            {
                SetEnvPar();
            }
            // Monitor buffering is set up for the new connection using the current monitor trace
            // count.
            SetupMonitorTrace();
        }

        /// <summary>
        /// Get Whether the module is syscon or not.
        /// </summary>
        public bool IsSyscon
        {
            get
            {
                // Returns true unconditionally, so this module reports itself as the system
                // controller.
                return true;
            }
        }

        /// <summary>
        /// Get Address(IP Address). If no setting for connection info then return null
        /// </summary>
        public string Address
        {
            get
            {
                // Address, SubAddress and ConnectionType all return null until config with
                // connection info has been set.
                if(_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Address;
                }
                return null;
            }
        }

        /// <summary>
        /// Get SubAddress(Port Number) If no setting for connection info then return null 
        /// </summary>
        public string SubAddress
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }

        /// <summary>
        /// Get ConnectionType If no setting for connection info then return null 
        /// </summary>
        public string ConnectionType
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Type;
                }
                return null;
            }
        }

        /// <summary>
        /// Get IsDemo
        /// </summary>
        public bool DemoMode
        {
            get
            {
                // Returns false unconditionally.
                return false;
            }
        }

        /// <summary>
        /// Called when CBM communication error is occured.
        /// </summary>
        /// <param name="code">Error code</param>
        private void OnCbmCommError(int code)
        {
            // Every communication error gets the same handling. The code argument is not used: a
            // sequence-aborting NoConnect message is sent in localized and invariant-culture form,
            // and then the device is taken offline.
            ELogErrorCodes errorCode = ELogErrorCodes.eLogAndAbortSequence;
            string message = MessageString.NoConnect;
            string enMessage = MessageString.ResourceManager.GetString("NoConnect", System.Globalization.CultureInfo.InvariantCulture);
            NotifyControlError(errorCode, message, enMessage);
            OfflineDevice();
        }

        /// <summary>
        /// Called when CBM error is occured.
        /// </summary>
        /// <param name="code">Error code</param>
        /// <param name="error">Error info</param>
        private void OnCbmError(int code, ICbmErrorInfo error)
        {
            // The log code starts at 0 with empty messages. A code not listed in the switch keeps
            // these defaults, and they are still passed to NotifyControlError.
            ELogErrorCodes logcode = 0;
            string message = string.Empty;
            string enMessage = string.Empty;

            switch (code)
            {
                case 0:
                    // Code 0 carries a device error. Its log level and message come from
                    // GetLogError, and the status data gets a new error detail, which is null if
                    // building it raised an ArgumentException.
                    GetLogError(error, out logcode, out message, out enMessage);
                    _statusData.ErrorDetail = CreateErrorDetail(error);
                    break;
                case 2:
                    // Codes 1 and 2 become information messages; 3, 4, 5, 8, 9 and 10 abort the
                    // sequence; 6 and 7 are warnings.
                    logcode = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.InstIsLocal;
                    enMessage = MessageString.ResourceManager.GetString("InstIsLocal", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 1:
                    logcode = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.InstIsRemote;
                    enMessage = MessageString.ResourceManager.GetString("InstIsRemote", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 3:
                    logcode = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.OptLinkError;
                    enMessage = MessageString.ResourceManager.GetString("OptLinkError", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 4:
                    logcode = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnconfiguredUnit;
                    enMessage = MessageString.ResourceManager.GetString("UnconfiguredUnit", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 9:
                    logcode = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnconfiguredUnit_PDA;
                    enMessage = MessageString.ResourceManager.GetString("UnconfiguredUnit_PDA", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 5:
                    logcode = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnitNotPresent;
                    enMessage = MessageString.ResourceManager.GetString("UnitNotPresent", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 10:
                    logcode = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnitNotPresent_PDA;
                    enMessage = MessageString.ResourceManager.GetString("UnitNotPresent_PDA", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 6:
                    logcode = ELogErrorCodes.eLogWarningMessage;
                    message = MessageString.ProgramOverStopTime;
                    enMessage = MessageString.ResourceManager.GetString("ProgramOverStopTime", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 7:
                    logcode = ELogErrorCodes.eLogWarningMessage;
                    message = MessageString.MonitorTraceDataPurged;
                    enMessage = MessageString.ResourceManager.GetString("MonitorTraceDataPurged", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case 8:
                    logcode = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.SIL_RackMismatch;
                    enMessage = MessageString.ResourceManager.GetString("SIL_RackMismatch", System.Globalization.CultureInfo.InvariantCulture);
                    break;

                case -1:
                    // Negative codes report system-check progress (-1 to -4) and auto-purge
                    // progress (-5 to -24), and all of them are logged as audit trail entries.
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.SYSTEMCHECK_Started;
                    enMessage = MessageString.ResourceManager.GetString("SYSTEMCHECK_Started", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -2:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.SYSTEMCHECK_AbortError;
                    enMessage = MessageString.ResourceManager.GetString("SYSTEMCHECK_AbortError", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -3:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.SYSTEMCHECK_Finished;
                    enMessage = MessageString.ResourceManager.GetString("SYSTEMCHECK_Finished", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -4:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.SYSTEMCHECK_Stopped;
                    enMessage = MessageString.ResourceManager.GetString("SYSTEMCHECK_Stopped", System.Globalization.CultureInfo.InvariantCulture);
                    break;

                case -5:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_Started;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_Started", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -6:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_AbortError;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_AbortError", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -7:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_Finished;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_Finished", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -8:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_CanceledAll;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledAll", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -9:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_Canceled1st;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled1st", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -10:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_Canceled2nd;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled2nd", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -11:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_Canceled3rd;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled3rd", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -12:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_Canceled4th;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled4th", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -13:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_CanceledSampler;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledSampler", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -14:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedML;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedML", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -15:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedPort1R0;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R0", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -16:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedPort1R1;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R1", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -17:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedPort1R2;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R2", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -18:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedPort2R1;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort2R1", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -19:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedPort2R2;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort2R2", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -20:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_SkippedPort3R0;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort3R0", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -21:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_CanceledInitConc;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledInitConc", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -22:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_CanceledWarmUp;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledWarmUp", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -23:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_CanceledRID_A_AutoPurge;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledRID_A_AutoPurge", System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case -24:
                    logcode = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.AUTOPURGE_CanceledRID_B_AutoPurge;
                    enMessage = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledRID_B_AutoPurge", System.Globalization.CultureInfo.InvariantCulture);
                    break;
            }

            // After the main notification, non-information messages are sent again as information
            // only when the system is ready for run. Information messages are always sent again as
            // audit trail entries. For example, code 1 logs information and then an audit entry,
            // while code 6 logs a warning plus information if the system is ready.
            NotifyControlError(logcode, message, enMessage);

            if (logcode != ELogErrorCodes.eLogInformationMessage)
            {
                if (_statusData.SystemIsReadyForRun)
                {
                    NotifyControlError(ELogErrorCodes.eLogInformationMessage, message, enMessage);
                }
            }
            else
            {
                NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, message, enMessage);
            }
        }

        /// <summary>
        /// Get Control Error Code to add to log. 
        /// </summary>
        /// <param name="error">Errors informations.</param>
        /// <returns>Whether the error code is valid or not.</returns>
        private bool GetLogError(ICbmErrorInfo error, out ELogErrorCodes errorCode, out string errorMessage, out string ENerrorMessage)
        {
            ErrorDetailData.ErrorModuleType deviceModuleType;
            EnumModulePort deviceModulePort;
            // Only the module type from GetErrorUnit is used here; the port is discarded.
            GetErrorUnit(error, out deviceModuleType, out deviceModulePort);
            ushort errorCode2 = error.Code;
            ushort errorType = error.Attr;

            errorCode = 0;
            errorMessage = string.Empty;
            ENerrorMessage = string.Empty;
            // Error code 37410 is handled apart from the type-based mapping. It aborts only the
            // current run and uses the SIL_NoVial message.
            if (errorCode2 == 37410)
            {
                errorCode = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
                errorMessage = MessageString.SIL_NoVial;
                ENerrorMessage = MessageString.ResourceManager.GetString("SIL_NoVial", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // An Attr of Warning maps to a warning message, and Error or Fatal abort the
                // sequence. Any other value leaves errorCode at 0 while the message is still
                // looked up.
                switch (errorType)
                {
                    case (ushort)ErrorDetailData.EnumErrorType.Warning:
                        errorCode = ELogErrorCodes.eLogWarningMessage;
                        break;
                    case (ushort)ErrorDetailData.EnumErrorType.Error:
                    case (ushort)ErrorDetailData.EnumErrorType.Fatal:
                        errorCode = ELogErrorCodes.eLogAndAbortSequence;
                        break;
                }

                // Both message strings are looked up from the error code and the module type.
                CbmError.GetErrorMessage_LC2030(errorCode2, deviceModuleType, out errorMessage, out ENerrorMessage);
            }

            // Returns true on every path, and OnCbmError does not read the result.
            return true;
        }

        /// <summary>
        /// Create Error Detail Data from CBM Error Info
        /// </summary>
        /// <param name="error">CBM Error Info</param>
        /// <returns>Error Detail Data. when create failed, return null</returns>
        private ErrorDetailData CreateErrorDetail(ICbmErrorInfo error)
        {
            ErrorDetailData errordetail = new ErrorDetailData();
            // An ArgumentException from any step below returns null instead of a partial detail.
            // Other exceptions propagate to the caller.
            try
            {
                ErrorDetailData.ErrorModuleType errorUnit;
                EnumModulePort port;
                GetErrorUnit(error, out errorUnit, out port);
                errordetail.ModuleType = errorUnit;
                errordetail.Port = port;
                errordetail.ErrorCode = error.Code;
                errordetail.ErrorModuleID = error.ID;
                // Attr 0, 1 and 2 map to Warning, Error and Fatal; any other value becomes
                // Unknown.
                switch (error.Attr)
                {
                    case 0:
                        errordetail.ErrorType = ErrorDetailData.EnumErrorType.Warning;
                        break;
                    case 1:
                        errordetail.ErrorType = ErrorDetailData.EnumErrorType.Error;
                        break;
                    case 2:
                        errordetail.ErrorType = ErrorDetailData.EnumErrorType.Fatal;
                        break;
                    default:
                        errordetail.ErrorType = ErrorDetailData.EnumErrorType.Unknown;
                        break;
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
            return errordetail;
        }

        private static void GetErrorUnit(ICbmErrorInfo error, out ErrorDetailData.ErrorModuleType errorUnit, out EnumModulePort port)
        {
            errorUnit = GetErrorModuleType(error.ID);
            // The port is never resolved here, so every error detail carries EnumModulePort.A.
            port = EnumModulePort.A;
        }

        private static ErrorDetailData.ErrorModuleType GetErrorModuleType(int deviceID)
        {
            // The checks run in order, and the first match wins. -1 means no error and 0 the
            // system controller before any LCID test; pump IDs map to PumpA, sampler IDs to
            // Autosampler, PDA and Uvd IDs to DetectorA, Fld and Rid IDs to DetectorB, and
            // unmatched IDs to Unknown.
            if (deviceID == -1)
                return ErrorDetailData.ErrorModuleType.NoError;
            else if (deviceID == 0)
                return ErrorDetailData.ErrorModuleType.SystemController;
            else if (LCID.IsSyscon(deviceID))
                return ErrorDetailData.ErrorModuleType.SystemController;
            else if (LCID.IsPump(deviceID))
                return ErrorDetailData.ErrorModuleType.PumpA;
            else if (LCID.IsSampler(deviceID))
                return ErrorDetailData.ErrorModuleType.Autosampler;
            else if (LCID.IsOven(deviceID))
                return ErrorDetailData.ErrorModuleType.Oven;
            else if (LCID.IsPDA(deviceID))
                return ErrorDetailData.ErrorModuleType.DetectorA;
            else if (LCID.IsUvd(deviceID))
                return ErrorDetailData.ErrorModuleType.DetectorA;
            else if (LCID.IsFld(deviceID))
                return ErrorDetailData.ErrorModuleType.DetectorB;
            else if (LCID.IsRid(deviceID))
                return ErrorDetailData.ErrorModuleType.DetectorB;
            else
                return ErrorDetailData.ErrorModuleType.Unknown;
        }

        /// <summary>
        /// Update status data.
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor data that arrives before the base reports the device initialized is ignored,
            // and no status is written.
            if (!DeviceInitialized)
            {
                return;
            }

            // Each update marks the device online, since this handler runs on the connection's
            // monitor-data event.
            DeviceConnectionState = EDeviceConnectionStates.eOnline;

            DeviceReadyState = _cbm.IsReady ? EDeviceReadyStates.eReady : EDeviceReadyStates.eNotReady;

            // Get status value
            uint status1 = _cbm.Mon.STATUS1;
            // Both status words are read once per update from the monitor data, so every flag
            // below comes from the same sample.
            uint silst = _cbm.Mon.SILST;

            // Error input information
            DeviceErrorState = (((status1 & (uint)CBMStatus1.LC_ERROR) != 0)) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;

            // A set LC_ERROR bit gives the error state. A set LC_ACTIVATE bit gives the idle run
            // state, and a clear one gives standby.
            EDeviceRunStates runState = ((status1 & (uint)CBMStatus1.LC_ACTIVATE) != 0) ? EDeviceRunStates.eRIdle : EDeviceRunStates.eRStandby;
            DeviceRunState = runState;

            // Parameter values are refreshed through StatusParams first, and then the flags below
            // are copied directly from the connection.
            _statusParams.UpdateValues(_statusData, _cbm);

            _statusData.NotReadyStatus = _cbm.NotReadyStatus;
            _statusData.ErrorStatus = _cbm.ErrorStatus;
            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsReady = _cbm.IsReady;
            _statusData.IsError = _cbm.IsError;

            _statusData.KeyLock = _cbm.KeyLock;
            _statusData.Activate = _cbm.ActOn;
            _statusData.PumpOn = _cbm.PumpOn;
            _statusData.OvenOn = _cbm.OvenOn;
            // SystemCheck
            _statusData.SystemCheckRunState = _cbm.SystemCheck.State;
            // System check and auto-purge state are copied whole on each update, including the
            // timetable and progress fetched from the connection.
            _statusData.SystemCheckLastResult = _cbm.SystemCheck.LastResult;
            _statusData.SystemCheckLastDateChecked = _cbm.SystemCheck.LastDateChecked;
            _statusData.SystemCheckTimeTable = _cbm.SystemCheck.GetTimeTable();
            _statusData.SystemCheckProgress = _cbm.SystemCheck.GetProgress();
            // Auto Purge
            _statusData.AutoPurgeRunState = _cbm.AutoPurge.State;
            _statusData.AutoPurgeMethod = _cbm.AutoPurge.Method;
            _statusData.AutoPurgeStatus = _cbm.AutoPurge.Status;
        }

        /// <summary>
        /// OperationBox's key operation event notify
        /// </summary>
        /// <param name="keyOp">Key operation type</param>
        private void OnCbmKeyOperation(LCEvent keyOp)
        {
            // Key operations are logged as information. GetLogMessage yields two strings: key is
            // appended to the localized message and ope to the invariant one, each in the form
            // "message (text)".
            ELogErrorCodes errorCode = ELogErrorCodes.eLogInformationMessage;
            string message = MessageString.KeyOperation;
            string enMessage = MessageString.ResourceManager.GetString("KeyOperation", System.Globalization.CultureInfo.InvariantCulture);

            string key;
            string ope;
            CbmKeyOperation.GetLogMessage(keyOp, out key, out ope);
            string message1 = string.Format("{0} ({1})", message, key);
            string enMessage1 = string.Format("{0} ({1})", enMessage, ope);
            NotifyControlError(errorCode, message1, enMessage1);
        }

        private void SetEnvPar()
        {
            // Starts from a clone of the connection's current environment, so fields not set here
            // keep their device values, and then sends the whole set back in one call.
            LENV_LC2030 env = _cbm.Env.Clone();

            env.Relay1 = (byte)_configData.Relay1Value;
            env.Relay2 = (byte)_configData.Relay2Value;
            env.Relay3 = (byte)_configData.Relay3Value;
            env.Relay4 = (byte)_configData.Relay4Value;

            // System protection is sent as 1 when enabled and 0 otherwise.
            env.Sprot = (byte)(_configData.SystemProtectionEnabled ? 1 : 0);
            env.ExtS = (byte)_configData.FireStartRelayOnValue;

            _cbm.SetEnvPar(env);
        }

        private double AcquisitionStopTime
        {
            get
            {
                // The method stop time is used only when the method enables it; otherwise the
                // system stop time is used. OnReadyForRun converts either value with MIN2CMIN.
                if (_methodData.UseAcquisitionStopTime)
                {
                    return _methodData.AcquisitionStopTime;
                }
                return SystemStopTime;
            }
        }

        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Refuses every value, so method properties cannot be changed through the method
            // resource object.
            return UCResourceResult.AccessDenied;
        }

        private IUCResourceResult SetDirectControlProperty(
            string resourceID, IUCKeyValue value)
        {
            // A busy connection blocks all direct sets. With no connection this check passes, and
            // SetMethodProperty later returns Unavailable or an earlier check result.
            if (_cbm != null && _cbm.IsBusy)
            {
                return UCResourceResult.AccessDenied;
            }

            // Only the "method" resource can be set; any other resource ID returns Unavailable.
            if (resourceID == "method")
            {
                return SetMethodProperty(value);
            }
            value = null;
            return UCResourceResult.Unavailable;
        }

        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // checking basic property
            IUCResourceResult result = CheckDirectControlProperty(value.ID);
            // The checks run in order: an unknown property, then no or disconnected link, then the
            // key lock. Each returns its own result before anything is changed.
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            if (_cbm == null || !_cbm.Connected)
            {
                return UCResourceResult.Unavailable;
            }

            if (_cbm.KeyLock)
            {
                return UCResourceResult.AccessDenied;
            }
            
            // The value is validated on a clone, so a rejected value leaves _methodData untouched.
            // The old value is read from the clone before the change, for the audit log.
            MethodData tempData = (MethodData)_methodData.Clone();

            // Get old value and label
            IUCKeyValue oldKeyValue;
            IUCKeyIdentification keyIdentification 
                = _methodManager.GetDescription(value.ID);
            _methodManager.GetValue(tempData, value.ID, out oldKeyValue);

            // check value
            result = _methodManager.SetValue(tempData, value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // The LC parameter is built from the clone holding the new value. Null means there is
            // no device parameter for this ID.
            LCPAR par = _methodParams.GetLCParam(value.ID, tempData);
            if (par == null)
            {
                return UCResourceResult.Unavailable;
            }

            List<LCPAR> pars = new List<LCPAR>();
            pars.Add(par);
            // Exactly one parameter is sent, and then it is recorded in the held method data
            // through SetLCParams, so _methodData changes only after the device call.
            _cbm.SetParameters(pars);
            _methodParams.SetLCParams(_methodData, pars);
            // The audit entry, with component label, old and new value, is written only when
            // connected and the system is ready for run.
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(
                    this.GetLabel(), this.GetEnLabel(),
                    keyIdentification, oldKeyValue,
                    value, _resourceManager);
            }
            return UCResourceResult.OK;
        }

        private IUCResourceResult GetDirectControlProperty(
            string resourceID, string propertyID, out IUCKeyValue value)
        {
            // SystemCheck reads go to the system-check resources and method reads go through
            // GetMethodProperty. Any other resource returns Unavailable with a null value.
            if (resourceID == "SystemCheck")
            {
                return _systemCheckResources.GetResourceProperty(
                    propertyID, out value);
            }
            if (resourceID == "method")
            {
                return GetMethodProperty(propertyID, out value);
            }
            value = null;
            return UCResourceResult.Unavailable;
        }

        private IUCResourceResult GetMethodProperty(
            string propertyID, out IUCKeyValue value)
        {
            // checking basic property
            IUCResourceResult result = CheckDirectControlProperty(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }
            // The value is read from the held method data, not from the device.
            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        private IUCResourceResult CheckDirectControlProperty(string id)
        {
            // A property counts as directly controllable only if MethodParams can build an LC
            // parameter for it from the current method data.
            if (_methodParams.GetLCParam(id, _methodData) == null)
            {
                return UCResourceResult.Unavailable;
            }
            return UCResourceResult.OK;
        }

        private bool NeedsOutoputAuditLog(string id)
        {
            // The id is not consulted. The result depends only on the connection being up and the
            // system being ready for run.
            if (!_cbm.Connected)
            {
                return false;
            }

            if (_statusData.SystemIsReadyForRun)
            {
                return true;
            }

            return false;
        }

        private string GetLabel()
        {
            // Localized component label. The EnLabel variants fetch the same key with the
            // invariant culture for the English log text.
            return ComponentName.SYSCON;
        }

        private string GetEnLabel()
        {
            return ComponentName.ResourceManager.GetString("SYSCON", System.Globalization.CultureInfo.InvariantCulture);
        }

        private string GetLabel_AD()
        {
            // AD labels are used by ADZero and ADFree so that their activity log entries name the
            // AD rather than the controller.
            return ComponentName.AD;
        }

        private string GetEnLabel_AD()
        {
            return ComponentName.ResourceManager.GetString("AD", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Getting XmlSerializer of ConfigData.
        /// </summary>
        /// <returns>XmlSerializer.</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // The base class uses these three serializers to convert config, method and status
            // data to and from XML.
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Getting XmlSerializer of MethodData.
        /// </summary>
        /// <returns>XmlSerializer.</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>
        /// Getting XmlSerializer of StatusData.
        /// </summary>
        /// <returns>XmlSerializer.</returns>
        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }
        #endregion

        #region ISystemCheckResultService メンバ

        /// <summary>
        /// Judge whether or not CbmConnection is constructed.
        /// </summary>
        /// <returns>When CbmConnection is constructed, return true. When not constructed, return false.</returns>
        public bool Initialized()
        {
            // True from the time SetCbm stores a connection until Dispose clears it.
            return (_cbm != null);
        }

        /// <summary>
        /// Get system check report data.
        /// </summary>
        /// <returns>system check report data.</returns>
        public SystemCheckReportData GetSystemCheckResult()
        {
            // Needs a connection. A null result is returned as is; otherwise the summary is
            // stamped with the software name and version held by the system-check resources.
            SystemCheckReportData ret = _cbm.SystemCheck.GetResult();
            if (ret != null)
            {
                ret.CheckSummary.SoftwareName = _systemCheckResources.SoftwareName;
                ret.CheckSummary.SoftwareVersion = _systemCheckResources.SoftwareVersion;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Set Device Activity State
        /// </summary>
        /// <param name="eState">Device Activity State</param>
        public void SetDeviceActivityState(ERCDeviceActivityState eState)
        {
            // Without a connection the call does nothing. States other than active and inactive
            // leave the power unchanged.
            if (_cbm != null)
            {
                if (eState == ERCDeviceActivityState.eActive)
                {
                    _cbm.PowerOn = true;
                }
                else if (eState == ERCDeviceActivityState.eInactive)
                {
                    _cbm.PowerOn = false;
                }
            }
        }

        internal bool ClearError()
        {
            // Needs a connection, and is not blocked by the key lock; the connection's result is
            // returned directly.
            return _cbm.ClearError();
        }

        internal bool ActOn()
        {
            // While the key lock is set, the action returns false without touching the device.
            // ActOff, OvenOn, OvenOff, PumpOn and PumpOff follow the same pattern.
            if (CbmConnection.KeyLock)
            {
                return false;
            }
            // The activity log entry is written after the flag is set, without checking any device
            // result, and true is returned.
            _cbm.ActOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentActivated");
            return true;
        }
        internal bool ActOff()
        {
            if (CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.ActOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentDeactivated");

            return true;
        }
        internal bool LCStop()
        {
            // Not blocked by the key lock. The activity entry is logged only when the connection
            // reports success.
            if (_cbm.LCStop())
            {
                AddActivityLog(ActivityLog.ResourceManager, "InstrumentLCStop");
                return true;
            }
            return false;
        }
        internal bool OvenOn()
        {
            if (CbmConnection.KeyLock)
            {
                return false;
            }

            _cbm.OvenOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentOvenOn");

            return true;
        }
        internal bool OvenOff()
        {
            if (CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.OvenOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentOvenOff");
            return true;
        }
        internal bool PumpOn()
        {
            if (CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.PumpOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentPumpOn");
            return true;
        }

        internal bool PumpOff()
        {
            if (CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.PumpOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentPumpOff");
            return true;
        }

        // LC2030 is connected using PID data acquisition unit
        internal bool Connect()
        {
            // Returns false without doing anything; Disconnect does the same.
            return false;
        }

        // LC2030 is connected using PID data acquisition unit
        internal bool Disconnect()
        {
            return false;
        }

        internal bool GetSystemName(out string systemName, out string pdaName)
        {
            systemName = string.Empty;
            pdaName = string.Empty;

            // When not connected, both outputs stay empty and false is returned. pdaName stays
            // empty on success too.
            if (!_cbm.Connected)
            {
                return false;
            }
            systemName = _cbm.Mon.SYSTEM_NAME;

            //LC2030 dont't have pda
            return true;
        }

        internal bool ADZero()
        {
            // Passes 0 to the connection. The zero-adjust entry is logged under the AD label only
            // when the call succeeds; ADFree follows the same pattern.
            if (_cbm.ADZero(0))
            {
                AddActivityLogWithLabel(ActivityLog.ResourceManager, GetLabel_AD(), GetEnLabel_AD(),
                    "InstrumentZeroAdjust");
                return true;
            }
            return false;
        }

        internal bool ADFree()
        {
            if (_cbm.ADFree(0))
            {
                AddActivityLogWithLabel(ActivityLog.ResourceManager, GetLabel_AD(), GetEnLabel_AD(),
                    "InstrumentZeroFree");
                return true;
            }
            return false;
        }

        internal bool InstrumentOn()
        {
            // Returns false when power is already on, so the log entry is written only for a real
            // change. InstrumentOff mirrors this, and neither is blocked by the key lock.
            if (_cbm.PowerOn)
            {
                return false;
            }
            _cbm.PowerOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentPowerOn");
            return true;
        }

        internal bool InstrumentOff()
        {
            if (!_cbm.PowerOn)
            {
                return false;
            }
            _cbm.PowerOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentPowerOff");
            return true;
        }

        #region IDisposable 実装

        /// <summary>
        /// Dispose components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The handlers are detached and the reference cleared before base disposal. After
            // that, monitor events no longer reach this instance and Initialized reports false.
            if (_cbm != null)
            {
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.CbmErrorEvent -= OnCbmError;
                _cbm.CbmKeyOperationEvent -= OnCbmKeyOperation;
                _cbm.MonitorDataReceived -= UpdateStatusData;
                _cbm = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
