/*
 * Adapts a system controller module to the host control framework. The constructor wires config,
 * method and status resource objects to the inherited property managers. SetCbm binds the shared
 * ICbmConnection and subscribes to its error, key-operation and monitor events. The overrides then
 * turn lifecycle calls (config change, method download, run preparation, sequence start and end)
 * into settings on that connection. Method values travel from MethodData through MethodParams as
 * LCPAR lists sent to the connection and copied back into _methodData, monitor events refresh
 * _statusData, and XML request strings go to ResourceRequestHandler or ActionRequestHandler; many
 * members use _cbm unchecked, so SetCbm must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.SystemController.Resources;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// The generic base supplies _configData, _methodData, _statusData and the three property
    /// managers used here, since this class declares none of them. ICbmModule is the side that
    /// receives the connection and reports address details, and ISystemCheckResultService hands out
    /// the latest system check report.
    /// </summary>
    public class ControlIF : Calvetix.BELRARO.DataHelper.RCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule, ISystemCheckResultService
    {
        /// <summary>
        /// Monitor buffer indices read in UpdateStatusData: a one-byte value at IDX_MON_SILST and a
        /// 32-bit status word at IDX_MON_STATUS1, whose bits decide the device error and run
        /// states.
        /// </summary>
        private const int IDX_MON_SILST = 19;
        private const int IDX_MON_STATUS1 = 587;

        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private SystemCheckResources _systemCheckResources;
        private ResourceRequestHandler _resourceRequestHandler;
        private ActionRequestHandler _actionRequestHandler;
        /// <summary>
        /// Stays null until SetCbm succeeds; Initialized reports exactly this, and most members
        /// below dereference it without checking.
        /// </summary>
        private ICbmConnection _cbm;
        private MethodParams _methodParams;
        private StatusParams _statusParams;
        /// <summary>
        /// Set from the preview flag in PrepareRun and read only there, to keep preview runs from
        /// locking the instrument keys.
        /// </summary>
        private bool _previewRun;
        /// <summary>
        /// Module number returned by ConnectModule, or -1 while no module is connected;
        /// OnDownloadMethod passes it to SetProgram so the time program reaches this module.
        /// </summary>
        private int _cnfNo;

        internal ICbmConnection CbmConnection
        {
            get
            {
                return _cbm;
            }
        }

        /// <summary>
        /// False when no connection is bound; otherwise true exactly when StUseFlag for USE_MASTER
        /// returns false. OnDownloadMethod consults it to decide whether the stop time is written
        /// to the connection.
        /// </summary>
        private bool IsMaster
        {
            get
            {
                if (_cbm == null)
                {
                    return false;
                }

                if (!_cbm.StUseFlag((int)CbmNet.EnumUSEFLAG.USE_MASTER))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Method resources route every check and set through CheckSetMethodProperty and
        /// SetMethodProperty, so edits made through resources reach the instrument instead of only
        /// the stored method. Status resources read _statusData directly, which UpdateStatusData
        /// refreshes in place. This relies on the base constructor having created the property
        /// managers and _statusData before this body runs.
        /// </summary>
        public ControlIF()
        {
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            _methodResources.CheckSetValueHandle = CheckSetMethodProperty;
            _methodResources.SetValueHandle = SetMethodProperty;
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;

            _systemCheckResources = new SystemCheckResources(this);
            _resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
            _actionRequestHandler = new ActionRequestHandler(this);
            _methodParams = new MethodParams();
            _statusParams = new StatusParams();
            _previewRun = false;
            _cnfNo = -1;
        }

        /// <summary>
        /// A config is accepted only when it carries a device configuration; the rest of its
        /// content is not checked here.
        /// </summary>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// Model and PressureUnitType must be assigned before LoadPropertyDescription, because the
        /// descriptions it loads depend on them; both parameter maps are then reset for the new
        /// configuration.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            _configManager.Model = data.Model;
            _configManager.PressureUnitType = data.PressureUnitType;
            _configManager.LoadPropertyDescription();
            _methodParams.Initialize();
            _statusParams.Initialize();
        }

        /// <summary>
        /// The pressure unit is pushed to the connection only once one is bound; SetCbm pushes it
        /// again when binding. The method manager's flags are all set before its descriptions are
        /// reloaded, so reordering these lines would load descriptions for the previous
        /// configuration.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            if (_cbm != null)
            {
                _cbm.PressureUnit = _configData.PressureUnitType;
            }
            _configResources.DataSource = _configData;
            _methodManager.Model = _configData.Model;
            _methodManager.PumpOperationMode = _configData.PumpOperationMode;
            _methodManager.InstalledDevice = _configData.InstalledDevice;
            _methodManager.IsSamplerInjectionTypeDirect = _configData.Attribute_AutosamplerIsDirectInjection;
            _methodManager.IsIntalledOven = _configData.Attribute_ContainOven;
            _methodManager.LoadPropertyDescription();
            _statusManager.LoadPropertyDescription();
        }

        /// <summary>
        /// In demo mode with a bound connection there is no real instrument handshake, so the
        /// run-ready path is triggered as soon as the method changes.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;

            if (DemoMode && _cbm != null)
            {
                OnReadyForRun();
            }
        }

        /// <summary>
        /// Demo mode skips the base class's download checks entirely.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            if (DemoMode)
            {
                return true;
            }
            return base.CanDownloadMethod();
        }

        /// <summary>
        /// Returns false without sending anything when no connection is bound, or when overlap
        /// injection is on and this is not a new method. Otherwise parameters are built from the
        /// incoming data, sent, and then copied into _methodData rather than taken from data, so
        /// the stored method mirrors what was actually sent.
        /// </summary>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            if (_cbm == null || (_cbm.EnableOverlapInjection && !newMethod))
            {
                return false; // 途中送りの最中の flow change は送らない
            }

            List<LCPAR> pars = _methodParams.GetLCParams(data);
            _cbm.SetParameters(pars);
            _methodParams.SetLCParams(_methodData, pars);
            // Auto purge settings are written after the LC parameters and before the time program.
            SetAutoPurgeParam(data);

            // A null time program leaves both the instrument program and _methodData.TimeProgram
            // untouched.
            if (data.TimeProgram != null)
            {
                // The program is built with the stop time converted through MIN2CMIN and bound to
                // the module number from SetCbm; a -1 there means SetCbm never succeeded.
                LPRG prog = LPRGHelper.CreateProgram(data.TimeProgram, UnitConverter.MIN2CMIN(data.StopTime));
                _cbm.SetProgram(_cnfNo, prog);
                _methodData.TimeProgram = data.TimeProgram;
            }

            // Only the master writes the stop time to the connection, but _methodData.StopTime
            // below is updated in either case.
            if (IsMaster)
            {
                _cbm.StopTime = UnitConverter.MIN2CMIN(data.StopTime);
            }

            _methodData.StopTime = data.StopTime;
            return true;
        }

        /// <summary>
        /// Reuses the connection's existing auto purge method object when there is one, so fields
        /// not set here keep their values, and creates a fresh one when it is null. The final
        /// assignment back to AutoPurge.Method is what installs a newly created object.
        /// </summary>
        private void SetAutoPurgeParam(MethodData data)
        {
            _cbm.AutoPurge.ExecuteBeforeRun = data.ExecuteAutoPurge;
            AutoPurgeMethodData apMethod = _cbm.AutoPurge.Method;
            if (apMethod == null)
            {
                apMethod = new AutoPurgeMethodData();
            }
            apMethod.Flow = data.WarmUpFlow;
            apMethod.FlowB = data.WarmUpFlowB;
            apMethod.FlowC = data.WarmUpFlowC;
            apMethod.FlowD = data.WarmUpFlowD;
            apMethod.WaitTime = data.WarmUpWaitTime;
            apMethod.OvenOnAfterPurge = data.OvenTurnOnAfterPurge;
            apMethod.PumpOnAfterPurge = data.ReccoveryPumpState;
            _cbm.AutoPurge.Method = apMethod;
        }

        /// <summary>
        /// Keys are released after acquisition only outside a sequence; during a sequence they stay
        /// locked until OnEndSequenceRun.
        /// </summary>
        protected override void OnEndAcquisition()
        {
            if (!SequenceRunning)
            {
                _cbm.KeyLock = false;
            }
        }

        /// <summary>
        /// Preview runs and sequence runs do not lock keys here; sequences are locked once in
        /// InitializeForPreSequencePhase. The method always returns true, so run preparation never
        /// fails in this class.
        /// </summary>
        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            _previewRun = flags.Preview;
            if (!SequenceRunning && !_previewRun)
            {
                _cbm.KeyLock = true;
            }
            return true;
        }

        /// <summary>
        /// Any positive WaitCount in the monitor data counts as waiting; zero or negative does not.
        /// </summary>
        protected override bool IsWaitingStatus()
        {
            if (_cbm.Mon.WaitCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null or empty identifier yields null, the exact, case-sensitive string "SystemCheck"
        /// yields the system check resources, and every other identifier is resolved by the base
        /// class.
        /// </summary>
        protected override IUCResources GetResources(string identifier)
        {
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

        protected override IUCResources ConfigResources
        {
            get
            {
                return _configResources;
            }
        }

        protected override IUCResources MethodResources
        {
            get
            {
                return _methodResources;
            }
        }

        protected override IUCResources StatusResources
        {
            get
            {
                return _statusResources;
            }
        }

        /// <summary>
        /// Locks keys and enables overlap injection for the whole sequence; while overlap injection
        /// is on, OnDownloadMethod refuses downloads that are not new methods.
        /// </summary>
        protected override void InitializeForPreSequencePhase()
        {
            _cbm.KeyLock = true;
            _cbm.EnableOverlapInjection = true;
        }

        /// <summary>
        /// Post-sequence initialization counts as complete as soon as the connection is no longer
        /// busy.
        /// </summary>
        protected override bool IsInitializedForPostSequencePhase()
        {
            if (_cbm.IsBusy)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Undoes both settings made in InitializeForPreSequencePhase.
        /// </summary>
        protected override void OnEndSequenceRun()
        {
            _cbm.KeyLock = false;
            _cbm.EnableOverlapInjection = false;
        }

        /// <summary>
        /// Direct-control XML is ignored; property access from outside goes through
        /// OnDoRequestResponse instead.
        /// </summary>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
            return;
        }

        /// <summary>
        /// Parses the outer ControlRequest and throws an ArgumentException when the XML cannot be
        /// read as one. The command string is compared against enum names: property commands pass
        /// Data unchanged, some action commands parse Data as a second XML document, and any
        /// command not matched falls through to ExecuteAction.
        /// </summary>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer serializer = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));

            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            ControlRequest request = serializer.Deserialize(reader) as ControlRequest;

            // 1. GetProperty and SetProperty
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                //GetProperty
                return _resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                //SetProperty
                return _resourceRequestHandler.SetPropertyAction(request.Data);
            }

            // 2. Action Specific
            else if (request.Command == EnumActionCommand.DoAutoPurge.ToString())
            {
                // Starting an auto purge needs no payload; the parameters come from the last
                // downloaded method through SetAutoPurgeParam.
                return _actionRequestHandler.DoAutoPurge();
            }
            else if (request.Command == EnumActionCommand.CancelAutoPurge.ToString())
            {
                // Cancelling requires a nested CancelAutoPurgeRequest in Data; an empty payload
                // and unreadable XML raise the same invalid-request exception.
                if (string.IsNullOrEmpty(request.Data))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                XmlSerializer reqSerializer = CancelAutoPurgeRequest.Serializer;
                XmlReader reqReader = XmlReader.Create(new StringReader(request.Data));

                if (!reqSerializer.CanDeserialize(reqReader))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                CancelAutoPurgeRequest autoPurgeRequest = reqSerializer.Deserialize(reqReader) as CancelAutoPurgeRequest;
                return _actionRequestHandler.CancelAutoPurge(autoPurgeRequest);
            }
            else if (request.Command == EnumActionCommand.DoSystemCheck.ToString())
            {
                SystemCheckRequest systemCheckRequest;
                // An empty payload is allowed only when non-interactive system checks are enabled;
                // the request is then built from the current SystemCheck resource values rather
                // than from the caller.
                if (string.IsNullOrEmpty(request.Data))
                {
                    if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
                    {
                        systemCheckRequest = this.CreateSystemChceckRequest();
                        return _actionRequestHandler.DoSystemCheck(systemCheckRequest);
                    }
                    // throw exception
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                // Otherwise Data must hold a SystemCheckRequest document, parsed with its own
                // serializer.
                XmlSerializer sysReqSerializer = SystemCheckRequest.Serializer;
                XmlReader sysReqReader = XmlReader.Create(new StringReader(request.Data));

                if (!sysReqSerializer.CanDeserialize(sysReqReader))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                systemCheckRequest = sysReqSerializer.Deserialize(sysReqReader) as SystemCheckRequest;
                return _actionRequestHandler.DoSystemCheck(systemCheckRequest);
            }
            else if (request.Command == EnumActionCommand.CancelSystemCheck.ToString())
            {
                return _actionRequestHandler.CancelSystemCheck();
            }
            else if (request.Command == EnumActionCommand.GetCBMName.ToString())
            {
                return _actionRequestHandler.GetCBMName();
            }

            // 3. Device 共通 Action
            else
            {
                // Every command not matched above reaches this branch, including strings that are
                // not defined commands, so ExecuteAction decides how to treat them.
                return _actionRequestHandler.ExecuteAction(request.Command);
            }

        }

        /// <summary>
        /// Reads CheckMode as a string and ReportType as an integer from the system check
        /// resources, and returns null if either read does not report OK. The casts assume those
        /// resources hold exactly these key value types.
        /// </summary>
        private SystemCheckRequest CreateSystemChceckRequest()
        {
            SystemCheckRequest request = new SystemCheckRequest();
            IUCKeyValue keyValue;
            if (_systemCheckResources.GetResourceProperty("CheckMode", out keyValue).ResourceResult != EResourceResult.OK)
            {
                // error
                return null;
            }
            request.CheckMode = ((IUCKeyValueString)keyValue).Value;
            if (_systemCheckResources.GetResourceProperty("ReportType", out keyValue).ResourceResult != EResourceResult.OK)
            {
                // error
                return null;
            }
            request.ReportType = ((IUCKeyValueInt)keyValue).Value;

            return request;
        }

        #region ICbmModule メンバ

        /// <summary>
        /// Registers this module as SYSCON on port 0 under the configured unit ID. A negative
        /// module number throws before _cbm is assigned, leaving the connection unbound and no
        /// handlers subscribed. After binding, the pressure unit and the environment parameters are
        /// pushed, so _configData must already be set.
        /// </summary>
        public void SetCbm(ICbmConnection cbm)
        {
            _cnfNo = cbm.ConnectModule(EnumComponentID.SYSCON, 0, new string[] { _configData.UnitID });
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }
            _cbm = cbm;
            _cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(OnCbmCommError);
            _cbm.CbmErrorEvent += new CbmErrorEventHandler(OnCbmError);
            _cbm.CbmKeyOperationEvent += new CbmKeyOperationEventHandler(OnCbmKeyOperation);
            _cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(UpdateStatusData);
            _cbm.PressureUnit = _configData.PressureUnitType;
            SetEnvPar();
        }

        /// <summary>
        /// Always true, which marks this module as the system controller to the connection code.
        /// </summary>
        public bool IsSyscon
        {
            get { return true; }
        }

        /// <summary>
        /// Address, SubAddress and ConnectionType all return null until a config with connection
        /// info has been set.
        /// </summary>
        public string Address
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Address;
                }
                return null;
            }
        }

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
        /// False until a config has been set, then whatever the config states.
        /// </summary>
        public bool DemoMode
        {
            get
            {
                if (_configData == null)
                {
                    return false;
                }
                return _configData.DemoMode;
            }
        }

        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Any communication error is logged as a sequence-aborting error, with a localized and an
        /// invariant-culture message, and the device is then taken offline; the code argument is
        /// not used.
        /// </summary>
        private void OnCbmCommError(int code)
        {
            string msg = MessageString.NoConnect;
            string enMsg = MessageString.ResourceManager.GetString("NoConnect", CultureInfo.InvariantCulture);
            NotifyControlError(ELogErrorCodes.eLogAndAbortSequence, msg, enMsg);
            OfflineDevice();

        }
        /// <summary>
        /// Maps the notification code to a severity and a message pair. Code 0 is an instrument
        /// error decoded by GetLogError, which also fills ErrorDetail; codes 1 to 10 carry fixed
        /// messages; negative codes report system check and auto purge progress as information. For
        /// a code not listed, errorType stays 0 and both messages stay empty, yet the notification
        /// below is still sent.
        /// </summary>
        private void OnCbmError(int code, LERR error)
        {
            ELogErrorCodes errorType = 0;
            string message = String.Empty;
            string enMsg = String.Empty;
            switch (code)
            {
                case 0:
                    GetLogError(error, out errorType, out message, out enMsg);
                    _statusData.ErrorDetail = CreateErrorDetail(error);
                    break;
                case 2:
                    errorType = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.InstIsLocal;
                    enMsg = MessageString.ResourceManager.GetString("InstIsLocal", CultureInfo.InvariantCulture);
                    break;
                case 1:
                    errorType = ELogErrorCodes.eLogDataAuditTrailEntry;
                    message = MessageString.InstIsRemote;
                    enMsg = MessageString.ResourceManager.GetString("InstIsRemote", CultureInfo.InvariantCulture);
                    break;
                case 3:
                    errorType = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.OptLinkError;
                    enMsg = MessageString.ResourceManager.GetString("OptLinkError", CultureInfo.InvariantCulture);
                    break;
                case 4:
                    errorType = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnconfiguredUnit;
                    enMsg = MessageString.ResourceManager.GetString("UnconfiguredUnit", CultureInfo.InvariantCulture);
                    break;
                case 9:
                    errorType = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnconfiguredUnit_PDA;
                    enMsg = MessageString.ResourceManager.GetString("UnconfiguredUnit_PDA", CultureInfo.InvariantCulture);
                    break;
                case 5:
                    errorType = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnitNotPresent;
                    enMsg = MessageString.ResourceManager.GetString("UnitNotPresent", CultureInfo.InvariantCulture);
                    break;
                case 10:
                    errorType = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.UnitNotPresent_PDA;
                    enMsg = MessageString.ResourceManager.GetString("UnitNotPresent_PDA", CultureInfo.InvariantCulture);
                    break;
                case 6:
                    errorType = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
                    message = MessageString.ProgramOverStopTime;
                    enMsg = MessageString.ResourceManager.GetString("ProgramOverStopTime", CultureInfo.InvariantCulture);
                    break;
                case 7:
                    errorType = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
                    message = MessageString.MonitorTraceDataPurged;
                    enMsg = MessageString.ResourceManager.GetString("MonitorTraceDataPurged", CultureInfo.InvariantCulture);
                    break;
                case 8:
                    errorType = ELogErrorCodes.eLogAndAbortSequence;
                    message = MessageString.SIL_RackMismatch;
                    enMsg = MessageString.ResourceManager.GetString("SIL_RackMismatch", CultureInfo.InvariantCulture);
                    break;
                case -1:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.SYSTEMCHECK_Started;
                    enMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_Started", CultureInfo.InvariantCulture);
                    break;
                case -2:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.SYSTEMCHECK_AbortError;
                    enMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_AbortError", CultureInfo.InvariantCulture);
                    break;
                case -3:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.SYSTEMCHECK_Finished;
                    enMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_Finished", CultureInfo.InvariantCulture);
                    break;
                case -4:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.SYSTEMCHECK_Stopped;
                    enMsg = MessageString.ResourceManager.GetString("SYSTEMCHECK_Stopped", CultureInfo.InvariantCulture);
                    break;
                case -5:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_Started;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_Started", CultureInfo.InvariantCulture);
                    break;
                case -6:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_AbortError;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_AbortError", CultureInfo.InvariantCulture);
                    break;
                case -7:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_Finished;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_Finished", CultureInfo.InvariantCulture);
                    break;
                case -8:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_CanceledAll;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledAll", CultureInfo.InvariantCulture);
                    break;
                case -9:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_Canceled1st;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled1st", CultureInfo.InvariantCulture);
                    break;
                case -10:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_Canceled2nd;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled2nd", CultureInfo.InvariantCulture);
                    break;
                case -11:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_Canceled3rd;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled3rd", CultureInfo.InvariantCulture);
                    break;
                case -12:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_Canceled4th;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_Canceled4th", CultureInfo.InvariantCulture);
                    break;
                case -13:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_CanceledSampler;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledSampler", CultureInfo.InvariantCulture);
                    break;
                case -14:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedML;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedML", CultureInfo.InvariantCulture);
                    break;
                case -15:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedPort1R0;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R0", CultureInfo.InvariantCulture);
                    break;
                case -16:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedPort1R1;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R1", CultureInfo.InvariantCulture);
                    break;
                case -17:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedPort1R2;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort1R2", CultureInfo.InvariantCulture);
                    break;
                case -18:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedPort2R1;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort2R1", CultureInfo.InvariantCulture);
                    break;
                case -19:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedPort2R2;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort2R2", CultureInfo.InvariantCulture);
                    break;
                case -20:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_SkippedPort3R0;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_SkippedPort3R0", CultureInfo.InvariantCulture);
                    break;
                case -21:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_CanceledInitConc;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledInitConc", CultureInfo.InvariantCulture);
                    break;
                case -22:
                    errorType = ELogErrorCodes.eLogInformationMessage;
                    message = MessageString.AUTOPURGE_CanceledWarmUp;
                    enMsg = MessageString.ResourceManager.GetString("AUTOPURGE_CanceledWarmUp", CultureInfo.InvariantCulture);
                    break;
            }

            // A second notification follows the first: non-audit messages are also recorded as
            // audit trail entries, but only while the system is ready for run, and audit trail
            // messages are repeated as information messages. Codes 1 and 2 therefore always
            // produce two notifications.
            NotifyControlError(errorType, message, enMsg);

            if (errorType != ELogErrorCodes.eLogDataAuditTrailEntry)
            {
                if (_statusData.SystemIsReadyForRun)
                {
                    NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, message, enMsg);
                }
            }
            else
            {
                NotifyControlError(ELogErrorCodes.eLogInformationMessage, message, enMsg);
            }
        }

        /// <summary>
        /// Returns null instead of a partial detail when an ArgumentException is thrown while it is
        /// filled. The error ID is narrowed to a byte, so an ID of 449 is stored as 193.
        /// </summary>
        private ErrorDetailData CreateErrorDetail(LERR error)
        {
            ErrorDetailData detail = new ErrorDetailData();
            try
            {
                ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
                EnumModulePort port = EnumModulePort.A;
                GetErrorUnit(error, out errorUnit, out port);

                detail.ModuleType = errorUnit;
                detail.Port = port;
                detail.ErrorCode = (int)error.Code;
                detail.ErrorModuleID = (byte)error.ID;
            }
            catch (ArgumentException)
            {
                return null;
            }
            return detail;
        }

        /// <summary>
        /// The port is taken from the error only when it is a defined EnumModulePort value,
        /// otherwise it stays A. IDs 21, 28 and 29 map to a pump, 51 to 54 to a detector and 181,
        /// 182, 184 and 185 to an oven, each chosen by port; 67, 128, 129, 154 and 155 map to
        /// SubControllerA, 112, 113 and 193 to Autosampler, 449 to SystemController, -1 to NoError
        /// and all others to Unknown. Example: ID 52 on port B gives DetectorB.
        /// </summary>
        private static void GetErrorUnit(LERR error, out ErrorDetailData.ErrorModuleType errorUnit, out EnumModulePort port)
        {
            errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
            port = EnumModulePort.A;
            if (Enum.IsDefined(typeof(EnumModulePort), (int)error.Port))
            {
                port = (EnumModulePort)error.Port;
            }

            switch ((int)error.ID)
            {
                case 21:
                case 28:
                case 29:
                    errorUnit = GetPumpUnit(port);
                    break;
                case -1:
                    errorUnit = ErrorDetailData.ErrorModuleType.NoError;
                    break;
                case 51:
                case 52:
                case 53:
                case 54:
                    errorUnit = GetDetectorUnit(port);
                    break;
                case 67:
                    errorUnit = ErrorDetailData.ErrorModuleType.SubControllerA;
                    break;
                case 112:
                case 113:
                    errorUnit = ErrorDetailData.ErrorModuleType.Autosampler;
                    break;
                case 128:
                case 129:
                case 154:
                case 155:
                    errorUnit = ErrorDetailData.ErrorModuleType.SubControllerA;
                    break;
                case 181:
                case 182:
                case 184:
                case 185:
                    errorUnit = GetOvenUnit(port);
                    break;
                case 193:
                    errorUnit = ErrorDetailData.ErrorModuleType.Autosampler;
                    break;
                case 449:
                    errorUnit = ErrorDetailData.ErrorModuleType.SystemController;
                    break;
                default:
                    //not error unit
                    errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
                    break;
            }
        }

        /// <summary>
        /// Ports A to D select PumpA to PumpD; any other port falls back to PumpA.
        /// </summary>
        private static ErrorDetailData.ErrorModuleType GetPumpUnit(EnumModulePort port)
        {
            ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
            switch (port)
            {
                case EnumModulePort.A:
                    errorUnit = ErrorDetailData.ErrorModuleType.PumpA;
                    break;
                case EnumModulePort.B:
                    errorUnit = ErrorDetailData.ErrorModuleType.PumpB;
                    break;
                case EnumModulePort.C:
                    errorUnit = ErrorDetailData.ErrorModuleType.PumpC;
                    break;
                case EnumModulePort.D:
                    errorUnit = ErrorDetailData.ErrorModuleType.PumpD;
                    break;
                default:
                    errorUnit = ErrorDetailData.ErrorModuleType.PumpA;
                    break;
            }
            return errorUnit;
        }

        /// <summary>
        /// Port A maps to Oven rather than OvenA, and any port outside A to D also falls back to
        /// Oven.
        /// </summary>
        private static ErrorDetailData.ErrorModuleType GetOvenUnit(EnumModulePort port)
        {
            ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
            switch (port)
            {
                case EnumModulePort.A:
                    errorUnit = ErrorDetailData.ErrorModuleType.Oven;
                    break;
                case EnumModulePort.B:
                    errorUnit = ErrorDetailData.ErrorModuleType.OvenB;
                    break;
                case EnumModulePort.C:
                    errorUnit = ErrorDetailData.ErrorModuleType.OvenC;
                    break;
                case EnumModulePort.D:
                    errorUnit = ErrorDetailData.ErrorModuleType.OvenD;
                    break;
                default:
                    errorUnit = ErrorDetailData.ErrorModuleType.Oven;
                    break;
            }
            return errorUnit;
        }

        /// <summary>
        /// Only ports A and B are distinguished, so an error on port C or D is attributed to
        /// DetectorA.
        /// </summary>
        private static ErrorDetailData.ErrorModuleType GetDetectorUnit(EnumModulePort port)
        {
            ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
            switch (port)
            {
                case EnumModulePort.A:
                    errorUnit = ErrorDetailData.ErrorModuleType.DetectorA;
                    break;
                case EnumModulePort.B:
                    errorUnit = ErrorDetailData.ErrorModuleType.DetectorB;
                    break;
                default:
                    errorUnit = ErrorDetailData.ErrorModuleType.DetectorA;
                    break;
            }
            return errorUnit;
        }

        /// <summary>
        /// Key presses on the instrument are always logged as audit trail entries, in the form
        /// "base (detail)" in both the localized and the invariant language, with the detail text
        /// supplied by CbmKeyOperation.
        /// </summary>
        private void OnCbmKeyOperation(LCEvent keyOp)
        {
            ELogErrorCodes errorType = ELogErrorCodes.eLogDataAuditTrailEntry;
            string baseMsg = MessageString.KeyOperation;
            string enBaseMsg = MessageString.ResourceManager.GetString("KeyOperation", CultureInfo.InvariantCulture);
            string detailMsg;
            string detailEnMsg;
            CbmKeyOperation.GetLogMessage(keyOp, out detailMsg, out detailEnMsg);
            string message = String.Format("{0} ({1})", baseMsg, detailMsg);
            string enMessage = String.Format("{0} ({1})", enBaseMsg, detailEnMsg);
            NotifyControlError(errorType, message, enMessage);
        }

        /// <summary>
        /// Error code 145 is a special case, reported as a warning with its own message. Any other
        /// code gets its severity from CbmError.GetErrorType: types 1 and 2 abort the sequence,
        /// type 0 aborts only the current run, and any other type stays an audit trail entry. The
        /// message depends on the module type found by GetErrorUnit, and the method always returns
        /// true.
        /// </summary>
        private bool GetLogError(LERR error, out ELogErrorCodes errorCode, out string errorMessage, out string ENerrorMessage)
        {
            ErrorDetailData.ErrorModuleType errorUnit = ErrorDetailData.ErrorModuleType.Unknown;
            EnumModulePort port = EnumModulePort.A;
            GetErrorUnit(error, out errorUnit, out port);

            ushort errorCodeF = error.Code;

            errorCode = ELogErrorCodes.eLogDataAuditTrailEntry;
            errorMessage = String.Empty;
            ENerrorMessage = String.Empty;
            if (errorCodeF == 145)
            {
                errorCode = ELogErrorCodes.eLogWarningMessage;
                errorMessage = MessageString.SIL_NoVial;
                ENerrorMessage = MessageString.ResourceManager.GetString("SIL_NoVial", CultureInfo.InvariantCulture);
            }
            else
            {
                switch (CbmError.GetErrorType(errorCodeF))
                {
                    case 1:
                    case 2:
                        errorCode = ELogErrorCodes.eLogAndAbortSequence;
                        break;
                    case 0:
                        errorCode = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
                        break;
                }
                CbmError.GetErrorMessage(errorCodeF, errorUnit, out errorMessage, out ENerrorMessage);
            }

            return true;
        }

        /// <summary>
        /// Monitor events that arrive before the device is initialized are ignored. Each later
        /// event marks the device online and derives error and run state from the status word: bit
        /// 0x40 means error and bit 0x04 means running. Example: 0x44 gives eError and eRRun, while
        /// 0x04 gives eNoError and eRRun. The status parameters are filled first, then the flags,
        /// the system check and auto purge snapshots.
        /// </summary>
        private void UpdateStatusData()
        {
            if (!DeviceInitialized)
            {
                return;
            }

            // ステータス
            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            DeviceReadyState = _cbm.IsReady ? EDeviceReadyStates.eReady : EDeviceReadyStates.eReady;
            UInt32 status1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
            _cbm.Mon.GetUI1(IDX_MON_SILST);
            DeviceErrorState = ((status1 & 0x40u) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            EDeviceRunStates runState = ((status1 & 0x04u) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;
            DeviceRunState = runState;

            this._statusParams.UpdateValues(this._statusData, this._cbm);

            _statusData.NotReadyStatus = _cbm.NotReadyStatus;
            _statusData.ErrorStatus = _cbm.ErrorStatus;
            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsReady = _cbm.IsReady;
            _statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;
            _statusData.Activate = _cbm.ActOn;
            _statusData.PumpOn = _cbm.PumpOn;
            _statusData.OvenOn = _cbm.OvenOn;

            _statusData.SystemCheckRunState = _cbm.SystemCheck.State;
            _statusData.SystemCheckLastResult = _cbm.SystemCheck.LastResult;
            _statusData.SystemCheckLastDateChecked = _cbm.SystemCheck.LastDateChecked;
            _statusData.SystemCheckTimeTable = _cbm.SystemCheck.GetTimeTable();
            _statusData.SystemCheckProgress = _cbm.SystemCheck.GetProgress();

            _statusData.AutoPurgeRunState = _cbm.AutoPurge.State;
            _statusData.AutoPurgeMethod = _cbm.AutoPurge.Method;
            _statusData.AutoPurgeStatus = _cbm.AutoPurge.Status;
        }
        #endregion

        #region MethodResources
        #region SetValueHandlers

        /// <summary>
        /// Only checks that the property ID maps to an instrument parameter in the current method;
        /// the new value itself is validated later by the method manager.
        /// </summary>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            return CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// A property counts as unavailable when MethodParams finds no LCPAR for it in the current
        /// method, so method-resource IDs outside MethodParams cannot be set or read through direct
        /// control.
        /// </summary>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            if (_methodParams.GetLCParam(id, _methodData) == null)
            {
                return RCResourceResult.Unavailable;
            }
            return RCResourceResult.OK;
        }

        /// <summary>
        /// Refuses with Unavailable when no connection is bound or it is disconnected, and with
        /// AccessDenied while keys are locked. The edit is applied to a clone, so a value the
        /// manager rejects leaves _methodData unchanged. Only the one changed parameter is sent,
        /// and _methodData is updated from what was sent.
        /// </summary>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            if (_cbm == null || !_cbm.Connected)
            {
                //モジュールが接続できないとき
                return RCResourceResult.Unavailable;
            }
            else if (_cbm.KeyLock)
            {
                return RCResourceResult.AccessDenied;
            }

            // The previous value is read from the clone before the new one is set, so the audit
            // entry can show both the old and the new value.
            MethodData clone = (MethodData)_methodData.Clone();
            IUCKeyValue prevValue;
            IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
            _methodManager.GetValue(clone, value.ID, out prevValue);

            IUCResourceResult result = _methodManager.SetValue(clone, value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // The parameter is rebuilt from the updated clone so that it carries the new value; a
            // null here means the ID has no matching instrument parameter.
            LCPAR par = _methodParams.GetLCParam(value.ID, clone);
            if (par == null)
            {
                return RCResourceResult.Unavailable;
            }
            List<LCPAR> ParamList = new List<LCPAR>();
            ParamList.Add(par);
            _cbm.SetParameters(ParamList);
            _methodParams.SetLCParams(_methodData, ParamList);

            // The audit entry is written only after the parameter has been sent, and only under
            // the conditions in NeedsOutoputAuditLog.
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, prevValue, value);
            }
            return RCResourceResult.OK;
        }

        /// <summary>
        /// Changes are audited only while connected and while the system reports ready for run;
        /// edits made at other times leave no audit entry.
        /// </summary>
        private bool NeedsOutoputAuditLog(string id)
        {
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

        /// <summary>
        /// Starts from a copy of the connection's current environment, so fields not set here keep
        /// their instrument values. Boolean settings become 1 or 0, and the configured pressure
        /// maximum is converted from the configured unit to MPa before it is stored as a float.
        /// Called from SetCbm after the connection is bound.
        /// </summary>
        private void SetEnvPar()
        {
            LENV env = _cbm.Env.Clone();
            env.Relay1 = (byte)_configData.Relay1;
            env.Relay2 = (byte)_configData.Relay2;
            env.Relay3 = (byte)_configData.Relay3;
            env.Relay4 = (byte)_configData.Relay4;
            env.Sprot = (byte)(_configData.SystemProtectionEnabled ? 1 : 0);
            env.ExtS = (byte)_configData.FireStartRelayOn;
            env.PdErr = (byte)(_configData.TurnOffRelaysOnError ? 1 : 0);
            env.FastLC = (byte)(_configData.FastLC ? (int)CbmNet.EnumFastLC.Enabled : (int)CbmNet.EnumFastLC.Disabled);
            env.SpMxfl = (byte)_configData.SystemPMaxMode;
            env.SpMxml = (float)UnitConverter.ConvertPressureUnit(_configData.SystemPMaxValue, _configData.PressureUnitType, EnumPressureUnitType.Unit_MPa, true);
            _cbm.SetEnvPar(env);
        }
        #endregion
        #region DirectControl
        /// <summary>
        /// The resource ID is not consulted; availability is checked against the property ID before
        /// the shared set path in SetMethodProperty runs.
        /// </summary>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            IUCResourceResult result = CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            return SetMethodProperty(value);
        }

        /// <summary>
        /// Routes reads by exact, case-sensitive resource ID: "SystemCheck" to the system check
        /// resources, "method" to the stored method, and anything else to Unavailable with a null
        /// value.
        /// </summary>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            if (resourceID == "SystemCheck")
            {
                return _systemCheckResources.GetResourceProperty(propertyID, out value);
            }
            else if (resourceID == "method")
            {
                return GetMethodProperty(propertyID, out value);
            }
            value = null;
            return RCResourceResult.Unavailable;
        }

        /// <summary>
        /// Values come from _methodData, which holds what was last sent to the instrument, not from
        /// the instrument itself.
        /// </summary>
        private IUCResourceResult GetMethodProperty(string propertyID, out IUCKeyValue value)
        {
            IUCResourceResult result = CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        #endregion
        #endregion

        #region ActionRequestHandler
        /// <summary>
        /// ClearError and LCStop go straight to the connection without a key lock check, while the
        /// on and off toggles below refuse with false while keys are locked.
        /// </summary>
        internal bool ClearError()
        {
            return _cbm.ClearError();
        }
        /// <summary>
        /// Each toggle writes an activity log entry only after the connection property has been
        /// set.
        /// </summary>
        internal bool ActOn()
        {
            if (this.CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.ActOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentActivated");
            return true;
        }
        internal bool ActOff()
        {
            if (this.CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.ActOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentDeactivated");
            return true;
        }
        internal bool LCStop()
        {
            if (_cbm.LCStop())
            {
                AddActivityLog(ActivityLog.ResourceManager, "InstrumentLCStop");
                return true;
            }
            return false;
        }
        internal bool OvenOn()
        {
            if (this.CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.OvenOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentOvenOn");
            return true;
        }
        internal bool OvenOff()
        {
            if (this.CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.OvenOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentOvenOff");
            return true;
        }
        internal bool PumpOn()
        {
            if (this.CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.PumpOn = true;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentPumpOn");
            return true;
        }
        internal bool PumpOff()
        {
            if (this.CbmConnection.KeyLock)
            {
                return false;
            }
            _cbm.PumpOn = false;
            AddActivityLog(ActivityLog.ResourceManager, "InstrumentPumpOff");
            return true;

        }
        /// <summary>
        /// Connect and Disconnect log activity only when the connection call reports success.
        /// </summary>
        internal bool Connect()
        {
            if (_cbm.ConnectInstrument())
            {
                AddActivityLog(ActivityLog.ResourceManager, "InstrumentConnected");
                return true;
            }
            return false;
        }
        internal bool Disconnect()
        {
            if (_cbm.DisconnectInstrument())
            {
                AddActivityLog(ActivityLog.ResourceManager, "InstrumentDisconnected");
                return true;
            }
            return false;
        }
        /// <summary>
        /// When disconnected, both names are empty strings and the result is false; otherwise they
        /// come from the monitor data and the connection.
        /// </summary>
        internal bool GetSystemName(out string systemName, out string pdaName)
        {
            if (!_cbm.Connected)
            {
                systemName = String.Empty;
                pdaName = String.Empty;
                return false;
            }

            systemName = _cbm.Mon.SYSTEM_NAME;
            pdaName = _cbm.PdaServerName;
            return true;
        }

        #endregion

        #region ActivityLog
        /// <summary>
        /// The localized label and its invariant-culture counterpart are passed together to
        /// OutputAuditLog.
        /// </summary>
        private string GetLabel()
        {
            return ComponentName.SYSCON;
        }

        private string GetEnLabel()
        {
            return ComponentName.ResourceManager.GetString("SYSCON", CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// Each data type supplies its own static serializer, which the base class uses for
        /// configuration, method and status XML.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        /// <summary>
        /// True once SetCbm has bound a connection, false before and after a failed SetCbm.
        /// </summary>
        public bool Initialized()
        {
            return _cbm != null;
        }

        /// <summary>
        /// Requires a bound connection; the report is fetched from the connection on each call.
        /// </summary>
        public SystemCheckReportData GetSystemCheckResult()
        {
            return _cbm.SystemCheck.GetResult();
        }
    }
}
