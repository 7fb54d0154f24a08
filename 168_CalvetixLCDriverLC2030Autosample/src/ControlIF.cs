/*
 * Drives an autosampler module over a CBM connection for a universal control host. Method data is
 * turned into SIL parameter lists, pretreatment program text compiled to bytes, purge settings and
 * a time program, and each download is decoded back into _methodData so that it mirrors what the
 * device holds. Before each injection the tray and vial, rack and volume are checked and an
 * injection table is sent, plus an overlap table for the next injection. Monitor events from the
 * connection update the run, error and status data. SetCbm has to come before initialization,
 * download and injection, because those paths use _cbm directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Reflection;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Properties = Calvetix.LCDriver.LC2030.Autosampler.Properties;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// IUC autosampler interface object (LC-2030C 3D/3Dplus)
    /// </summary>
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, IUCControlAutosampler, ICbmModule
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ControlIF()
        {
            // Each resource object is tied to its property manager here. The config and method
            // data sources are attached later, in OnConfigDataChanged and OnMethodDataChanged.
            // Status data is attached at once because UpdateStatusData writes into the same
            // _statusData object.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            // The check handler returns AccessDenied for every value. The set handler is the same
            // SetMethodProperty that the direct-control path reaches through
            // SetDirectControlProperty.
            _methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(CheckSetMethodProperty);
            _methodResources.SetValueHandle = new UCResourcesSetValueDelegate(SetMethodProperty);
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;
            // GetProperty and SetProperty requests from OnDoRequestResponse go through this
            // handler to the two direct-control delegates. Both delegates accept only the resource
            // ID "method" and only three whitelisted property IDs.
            _resourceRequestHandler = new ResourceRequestHandler(
                new UCDirectControlSetValueDelegate(SetDirectControlProperty),
                new UCDirectControlGetValueDelegate(GetDirectControlProperty));
            // The action handler gets this instance so that commands named in a request can reach
            // members such as the internal Purge and Rinse methods.
            _actionRequestHandler = new ActionRequestHandler(this);
            _traceInfo = new TraceRunInfo();
            _statusParams = new StatusParams();
            // There is no connection until SetCbm runs, and _cnfNo stays -1 until ConnectModule
            // returns a module number. OnInitializeDevice, OnDownloadMethod and PerformInjection
            // use _cbm and _cnfNo as they stand, so SetCbm must come first.
            _cbm = null;
            _cnfNo = -1;

            // Holds only the raw RUN bit from the last monitor update, as eRRun or eRIdle. It is
            // kept apart from DeviceRunState, which can be finer, so that UpdateStatusData can
            // detect the edge from not-running to running.
            _systemRunState = default(EDeviceRunStates);
        }

        #region Implementation of UCControlIFBase (Initialization)

        /// <summary>
        /// Implementation of UCControlIFBase.OnInitializeDevice
        /// </summary>
        protected override void OnInitializeDevice()
        {
            // The order of these steps matters. First the connected module is checked against the
            // configuration, aborting the sequence on a mismatch. Then the module's current SIL
            // parameters are read into _methodData, and the auto purge settings are sent from that
            // uploaded data. Last, the method resources and trace info are rebound to the
            // refreshed mirror.
            CheckSamplerConfig();
            UploadMethodData();
            SetAutoPurgeParam(_methodData);
            OnMethodDataChanged();
        }

        /// <summary>
        /// Implementation of UCControlIFBase.OnSetConfigData
        /// </summary>
        /// <param name="data">config data</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // The property description is reloaded only when none is loaded yet or when the
            // incoming model differs from the manager's. Repeated config sets for the same model
            // skip the reload.
            if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
            {
                _configManager.Model = data.Model;
                _configManager.LoadPropertyDescription(); // Load prop. desc. dynamically
            }
            _statusParams.Model = _configData.Model;
            _statusParams.Initialize();
        }

        /// <summary>
        /// Implementation of UCControlIFBase.OnConfigDataChanged
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Method and status property descriptions depend on the model, so both are reloaded on
            // every config change. The trace info gets the new config and is notified before
            // monitor buffering is set up, because SetupMonitorTrace reads its monitor trace
            // count.
            _configResources.DataSource = _configData;
            _methodManager.Model = _configData.Model;
            _methodManager.LoadPropertyDescription(); // Load prop. desc. dynamically
            _statusManager.Model = _configData.Model;
            _statusManager.LoadPropertyDescription(); // Load prop. desc. dynamically
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            // While no CBM connection exists this returns without effect. SetCbm calls
            // SetupMonitorTrace again, so buffering is enabled whichever of the two runs last.
            SetupMonitorTrace();
        }

        /// <summary>
        /// Implementation of UCControlIFBase.OnMethodDataChanged
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Rebinds the method resources and trace info to the current _methodData. It runs
            // after initialization uploads the device's values and is the base class's hook for
            // method changes.
            _methodResources.DataSource = _methodData;
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
        }

        /// <summary>
        /// Abstract method. An inheritance of this method must define an action that sends method properties to CPU module.
        /// Use _methodData member as same structure as control configuration object.
        /// </summary>
        /// <param name="data">method data</param>
        /// <param name="newMethod">a flag indicating incomplete information will be sent to CPU module</param>
        /// <returns>true:updated method data is available / false:update failed</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // If Overlap Injection, you can't download method parameters.
            if (_cbm.EnableOverlapInjection && !newMethod)
            {
                // While overlap injection is active, nothing is sent and false is returned, unless
                // the download is for a new method.
                return false;
            }

            // update misc. methods except pretreatopm demthods.
            if (_methodData.PretreatmentOverlap != MethodData.EnumPretreatmentOverlapMode.Off &&
                data.PretreatmentOverlap == MethodData.EnumPretreatmentOverlapMode.Off)
            {
                //update pretreatment method only.
                MethodData lastDownloadedData = GetLastDownloadedMethodData();
                // When there is no previous download to compare against, this shortcut is skipped
                // and a full download follows.
                if (lastDownloadedData != null)
                {
                    // The new overlap fields are copied onto the last downloaded copy, so its XML
                    // can differ from the new data only if some other field changed. Example: the
                    // last download had Manual 1.5 and the new data has Off. After the copy both
                    // say Off; if the strings then match, only OVL=0 goes out through SetOvlPar,
                    // false is returned and _methodData keeps its old overlap mode.
                    lastDownloadedData.PretreatmentOverlap = data.PretreatmentOverlap;
                    lastDownloadedData.PretreatmentOverlapTime = data.PretreatmentOverlapTime;

                    string strData1 = XmlUtil.GetSerializedString(MethodData.Serializer, lastDownloadedData);
                    string strData2 = XmlUtil.GetSerializedString(MethodData.Serializer, data);
                    if (strData1 == strData2)
                    {
                        // Only changing the pretreatment overlap.
                        List<SilPar> silparOvl = new List<SilPar>();
                        silparOvl.Add(new SilPar((short)SIL_PAR.OVL, (ushort)0));
                        _cbm.SetOvlPar(silparOvl);
                        return false;
                    }
                }
            }

            // In a full download UseSIL is set first, then the SIL list is sent. The same list is
            // decoded back into _methodData, so the mirror holds the values after scaling and
            // ushort truncation. Example: SamplingSpeed 1.55 goes out as 15 and is read back as
            // 1.5.
            _cbm.UseSIL = data.UseAutosampler;
            List<SilPar> silPar = CreateSilPar(data);
            _cbm.SetSilPar(silPar);
            SetSilPar(_methodData, silPar);

            // Download Interactive Time Program.
            if (DeviceType.IsPlusModel(_configData.Model))
            {
                // Only plus models get this step. The pretreatment program slots built from the
                // method are sent, and the method's pretreatment fields are copied into the
                // mirror.
                LPRP[] pretreatProg = CreatePreProg(data);
                _cbm.SetPreProg(pretreatProg);
                _methodData.SetPretreat(data);
            }

            // Download values other than SilPar.
            _methodData.UseAutosampler = data.UseAutosampler;
            // These fields have no SIL parameter and are copied straight into the mirror.
            // CheckRackInAnalysis later decides whether PerformInjection compares racks, and it
            // changes how ValidateVial and SetWaitRack choose a rack ID.
            _methodData.CheckRackInAnalysis = data.CheckRackInAnalysis;
            _methodData.RackPlateL = data.RackPlateL;
            _methodData.RackPlateR = data.RackPlateR;
            _methodData.InjectionVolume = data.InjectionVolume;

            // Download Auto Rinse parameters.
            SetAutoPurgeParam(data);

            // Download Time Program.
            if (data.TimeProgram != null)
            {
                // The time program is converted with LPRGHelper and sent under this module's
                // configuration number. A null program skips both the send and the mirror update,
                // so the previous TimeProgram stays, which GetUpdatingStopTime reads.
                LPRG timeProgram = LPRGHelper.CreateProgram(data.TimeProgram);
                _cbm.SetProgram(_cnfNo, timeProgram);
                _methodData.TimeProgram = data.TimeProgram;
            }

            // Download Silulion Liquid Default Parameters.
            SilElu silElu = new SilElu() { NameR0 = data.RinseSolutionName };
            // The SilElu record sent here carries only the first rinse solution name, and that
            // name is then mirrored.
            _cbm.SetSilElu(silElu);
            _methodData.RinseSolutionName = data.RinseSolutionName;
            // true tells the base class that the mirror now holds the downloaded method.
            return true;
        }

        /// <summary>
        /// Implementation of UCControlIFBase.OnReadyForRun
        /// </summary>
        protected override void OnReadyForRun()
        {
            // Trace numbers are 1-based. The status-log slot of each aux trace is switched on
            // through GetStatusLogIndex, so NumAuxTraces must not exceed the entries in
            // STLOGTABLE.
            for (int i = 1; i <= _traceInfo.NumAuxTraces; i++)
            {
                _cbm.SetupStatusLog(GetStatusLogIndex(i), true);
            }
        }

        #endregion

        #region Implementation of UCControlIFBase (Commands)

        /// <summary>
        /// Abstract method. An inheritance of this method must define procedures to handle the request and produce a response.
        /// Request must be a UCXML. Response is composed of executed command, result code and result message.
        /// </summary>
        /// <param name="xmlRequest">request</param>
        /// <returns>response</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            // Check XML
            XmlSerializer xmlSerializer = ControlRequest.Serializer;
            // CanDeserialize only tells whether the reader sits on a root element the serializer
            // accepts. A second reader over the same string is created for Deserialize so that it
            // starts from the beginning.
            XmlReader xmlReader = XmlReader.Create(new StringReader(xmlRequest));
            if (xmlSerializer.CanDeserialize(xmlReader) == false)
            {
                // A request whose root is not a ControlRequest surfaces as an argument exception,
                // not as an error response string.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            // Commands are matched as strings against the enum member names. GetProperty and
            // SetProperty hand their Data payload to the resource handler; any other command
            // string goes to the action handler.
            ControlRequest request = xmlSerializer.Deserialize(XmlReader.Create(new StringReader(xmlRequest))) as ControlRequest;

            // For Property action
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return _resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(request.Data);
            }

            // Unrecognised or action commands are left to ExecuteAction, which returns the
            // response text itself.
            return _actionRequestHandler.ExecuteAction(request.Command);
        }

        #endregion

        #region Implementation of UCControlIFBase (Traces)

        /// <summary>
        /// Abstract property. An inheritance of this property must define the number of status traces that are used for analysis.
        /// </summary>
        protected override int NumAuxTraces
        {
            // The count comes from the trace info, which is refreshed whenever config or method
            // data change.
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// Abstract method. An inheritance of this method must define the operation that returns the status trace data in the buffer.
        /// </summary>
        /// <param name="traceNumber">number of the trace</param>
        /// <param name="time">elapsed time array</param>
        /// <param name="data">status data array</param>
        /// <param name="endOfData">flag of end of data</param>
        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            // The 1-based trace number is mapped to a status-log slot, and that slot's buffer is
            // read. The buffer reports through endOfData whether more data may follow.
            _cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
        }

        private int GetStatusLogIndex(int traceNumber)
        {
            // For every listed model the index comes from STLOGTABLE at traceNumber - 1, so trace
            // 1 gives 5 and trace 2 gives 12; a trace number above 2 would index past the table.
            // Models not listed keep -1.
            int index = -1;

            switch (_configData.Model)
            {
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    index = STLOGTABLE[traceNumber - 1];
                    break;
            }

            return index;
        }

        /// <summary>
        /// Abstract property. An inheritance of this property must define the number of monitor traces that are used for analysis.
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// Abstract method. An inheritance of this method must define the data information of a monitor trace.
        /// </summary>
        /// <param name="traceNumber">number of the trace</param>
        /// <returns>IUCMonitorTraceDataInfo</returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-based, so trace 1 reads element 0 of the trace info's list.
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// Abstract method. An inheritance of this method must define the operation that returns the monitor trace data in the buffer.
        /// </summary>
        /// <param name="traceNumber">number of the trace</param>
        /// <param name="time">elapsed time array</param>
        /// <param name="monitorData">monitor data array</param>
        /// <param name="containsStart">flag indicating whether or not a batch starts</param>
        /// <param name="startIndex">start time index of the batch in the time parameter</param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            // In demo no CBM link is handed to the module: it has no monitor data then (empty traces).
            if (_cbm == null) { time = new double[0]; monitorData = new double[0]; containsStart = false; startIndex = 0; return; }
            // The trace number is mapped through GetMonitorTraceIndex to a monitor buffer. The
            // buffer also reports whether a batch start falls in the returned range and at which
            // time index.
            _cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        private int GetMonitorTraceIndex(int traceNumber)
        {
            // The same model list as GetStatusLogIndex is used. Trace 1 maps to INDEX_MONITOR_SILT
            // and trace 2 to INDEX_MONITOR_RSILT through MONITORTABLE; other models return -1.
            int index = -1;

            switch (_configData.Model)
            {
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    index = MONITORTABLE[traceNumber - 1];
                    break;
            }

            return index;
        }

        private void SetupMonitorTrace()
        {
            if (_cbm == null) return;

            // Buffering is enabled for each monitor trace, numbered from 1, so the monitor data
            // for GetMonitorTraceData is collected on the connection.
            for (int i = 1; i <= _traceInfo.NumMonitorTraces; i++)
            {
                _cbm.SetupMonitorBuffering(GetMonitorTraceIndex(i), true);
            }
        }

        /// <summary>
        /// Handle changes of offset of system stop time
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // There are three paths. With MethodStopTimeEnabled the system stop time is used as
            // is. Otherwise a stop time of zero, within DoubleEpsilon, is taken as the default and
            // derived from the method; any other value is the one the user entered.
            if (OptionalSettings.Settings.MethodStopTimeEnabled) // Direct change to CPU by Method Stop Time
            {
                _traceInfo.StopTime = SystemStopTime;
            }
            else
            {
                // Only offset of lamp trace is changed by system stop time
                if (Math.Abs(SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon) // The default stop time
                {
                    // Example: the time program's last entry is at 10.0 min, so the candidate is
                    // 10.0 plus DEFAULT_SYSTEMSTOPTIME. After MIN2CMIN it is compared with the
                    // connection's StopTime. If it is smaller, only the trace info changes;
                    // otherwise the connection's StopTime is raised to it as well.
                    double updatingStopTime = GetUpdatingStopTime();
                    if (UnitConverter.MIN2CMIN(updatingStopTime) < _cbm.StopTime) // Method earlier
                    {
                        _traceInfo.StopTime = updatingStopTime;
                    }
                    else // Method later
                    {
                        // Update stop time of the other modules
                        _cbm.StopTime = UnitConverter.MIN2CMIN(updatingStopTime);
                        _traceInfo.StopTime = updatingStopTime;
                    }
                }
                else // Inputed value
                {
                    _traceInfo.StopTime = SystemStopTime;
                }
            }

        }

        /// <summary>
        /// Calculate updated system stop time
        /// </summary>
        /// <returns>updated system stop time</returns>
        private double GetUpdatingStopTime()
        {
            // With no time program or an empty one, the default stop time alone is used. Otherwise
            // the Time of the last list entry, in list order, is offset by the same default.
            if (_methodData.TimeProgram == null || // Case 1
                _methodData.TimeProgram.Count == 0)
            {
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            else // Case 2
            {
                return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }

        #endregion

        #region Implementation of UCControlIFBase (ResourceManagement)

        /// <summary>
        /// Abstract property. An inheritance of this property must define the configuration resources, which is an object of UserControl.
        /// </summary>
        protected override IUCResources ConfigResources
        {
            // These return the instances built in the constructor. Their data sources are rebound
            // on every config and method change, so callers always see the current mirror objects.
            get { return _configResources; }
        }

        /// <summary>
        /// Abstract property. An inheritance of this property must define the method resources, which is an object of UserControl.
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// Abstract property. An inheritance of this property must define the status resources, which is an object of UserControl.
        /// </summary>
        protected override IUCResources StatusResources
        {
            get { return _statusResources; }
        }

        #endregion

        #region Implementation of IUCControlAutosampler

        /// <summary>
        /// Implementation of IUCControlAutosampler.DownloadPretreatSettings
        /// </summary>
        /// <param name="xmlPretreat">xmlPretreat</param>
        public void DownloadPretreatSettings(string xmlPretreat)
        {
        }

        /// <summary>
        /// Implementation of IUCControlAutosampler.PerformInjection
        /// </summary>
        /// <param name="injectInfo">Injection Information</param>
        public void PerformInjection(IUCInjectionInfo injectInfo)
        {
            // When the downloaded method disables the autosampler, the request returns without
            // sending a table or raising an error.
            if (!_methodData.UseAutosampler)
            {
                return;
            }

            // Only the first injector's entry is used. Its vial string is either "tray:vial" or a
            // bare vial number, as parsed by ParseTrayVial.
            string vial = injectInfo.Injectors[0].Injection.InjectionVial;

            double volume = 0.0;
            // A volume given in the injection request overrides the method's InjectionVolume.
            if (injectInfo.Injectors[0].Injection.VolumeSpecified)
            {
                volume = injectInfo.Injectors[0].Injection.InjectionVolume;
            }
            else
            {
                volume = _methodData.InjectionVolume;
            }

            // A zero volume returns before any validation. CreateSilTbl turns volume 0 into vial
            // -1, which becomes 65535 in the ushort fields, and the overlap table is cleared with
            // null.
            if (volume == 0.0)
            {
                SilTbl silTblStop = CreateSilTbl("-1", 0.0);
                _cbm.SetSilTbl(silTblStop);
                _cbm.SetOvlTbl(null);
                return;
            }

            // Parse Trey and Vial
            int trayNo;
            int vialNo;

            // Checks run in this order: parse, rack match, vial range, then volume. Each failure
            // throws a control exception that logs and aborts the sequence. Example: "2:97" parses
            // to tray 2, vial 97, and then passes only if the rack on tray 2's side allows at
            // least 97 vials.
            if (!ParseTrayVial(vial, out trayNo, out vialNo))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_InvalidVailNo, true);
            }

            // Checking the Rack
            if (!CheckRack(trayNo))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_RackMismatch, true);
            }

            // Validate Vial
            if (!ValidateVial(trayNo, vialNo))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_InvalidVailNo, true);
            }

            // Validate Volume
            if (!ValidateVolume(volume))
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    Properties.Resources.Message_InvalidInjVol, true);
            }

            // The current injection table goes out first. The wait-rack request for the tray
            // follows.
            SilTbl silTbl = CreateSilTbl(vial, volume);
            _cbm.SetSilTbl(silTbl);
            SetWaitRack(trayNo);

            // The next injection is prepared for overlap only when both its vial and its volume
            // validate. It uses its own volume with no fallback to the method default and skips
            // the rack match; otherwise null is sent, which clears the overlap table.
            SilTbl silNextTbl = null;
            var nextInjectInfo = injectInfo.Injectors[0].NextInjection;
            if (nextInjectInfo != null)
            {
                string nextVial = nextInjectInfo.InjectionVial;
                double nextVolume = nextInjectInfo.InjectionVolume;
                if (ValidateVial(nextVial) && ValidateVolume(nextVolume))
                {
                    silNextTbl = CreateSilTbl(nextVial, nextVolume);
                }
            }
            _cbm.SetOvlTbl(silNextTbl);
        }

        /// <summary>
        /// Implementation of IUCControlAutosampler.PerformPretreatInjection
        /// </summary>
        /// <param name="injectInfo">Injection Information</param>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            // Pretreatment injections take the same path. The pretreatment program itself went out
            // with the method download and is selected in the table through PFILE.
            PerformInjection(injectInfo);
        }

        #endregion

        #region CBM connection

        /// <summary>
        /// Connects this module to the CBM
        /// </summary>
        /// <param name="cbm">Instance of CBM Module</param>
        public void SetCbm(ICbmConnection cbm)
        {
            // The module registers as sampler 0 with one empty string argument. The returned
            // configuration number is used later by StInf and SetProgram, and a negative number
            // aborts the sequence.
            _cnfNo = cbm.ConnectModule(EnumComponentID.SAMPLER, 0, new string[] { string.Empty });
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig, true);
            }

            // Handlers are detached from any previous connection before it is replaced. Events
            // from the old connection then stop reaching this instance, and calling SetCbm again
            // does not subscribe twice.
            if (_cbm != null)
            {
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.MonitorDataReceived -= UpdateStatusData;
            }
            // The explicit cast throws InvalidCastException when the connection passed in is not
            // an ICbmConnection_LC2030.
            _cbm = (ICbmConnection_LC2030)cbm;
            _cbm.CbmCommErrorEvent += OnCbmCommError;
            _cbm.MonitorDataReceived += UpdateStatusData;

            // Environment and system-check values are copied from _configData onto the new
            // connection. Monitor buffering is then enabled for the current trace count.
            SetEnvPar();
            SetSystemCheckParameters();

            SetupMonitorTrace();
        }

        #region Implementation of IUCControlAutosampler

        /// <summary>
        /// Implementation of IUCControlAutosampler.IsSyscon
        /// </summary>
        public bool IsSyscon
        {
            get { return false; }
        }

        /// <summary>
        /// Implementation of IUCControlAutosampler.Address
        /// </summary>
        public string Address
        {
            get 
            { 
                // Address, SubAddress and ConnectionType each return null while no config data or
                // no connection info is set.
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Address; 
                }
                return null;
            }
        }

        /// <summary>
        /// Implementation of IUCControlAutosampler.SubAddress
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
        /// Implementation of IUCControlAutosampler.ConnectionType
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
        /// Implementation of IUCControlAutosampler.DemoMode
        /// </summary>
        public bool DemoMode
        {
            // DemoMode is false in every case here. The only demo handling in this class is
            // GetMonitorTraceData returning empty traces when no connection exists.
            get { return false; }
        }
        #endregion

        #endregion

        #region CBM connection accessor

        /// <summary>
        /// CBM connection of this module
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            // Exposes the stored LC2030 connection as the base connection interface. It is null
            // before SetCbm and after Dispose.
            get { return _cbm; }
        }

        #endregion

        #region CBM event handler

        private void OnCbmCommError(int code)
        {
            // Any communication error code takes the device offline; the code itself is not
            // inspected.
            OfflineDevice();
        }

        private void UpdateStatusData()
        {
            // Monitor data that arrives before the device is initialized is ignored, so no state
            // is set from a half-configured module.
            if (!DeviceInitialized) return;

            // Each monitor update that gets past the check above marks the device online and
            // ready.
            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            DeviceReadyState = EDeviceReadyStates.eReady;

            // The status words are read once from the latest monitor record, so every decision
            // below sees the same snapshot.
            byte silst = _cbm.Mon.SILST;
            uint status1 = _cbm.Mon.STATUS1;
            uint status2 = _cbm.Mon.STATUS2;
            uint status3 = _cbm.Mon.STATUS3;

            // Error state
            DeviceErrorState = ((status1 & (uint)SIL_STATUS1.ERROR) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;

            // Run state
            EDeviceRunStates prevRunState = _systemRunState;
            // Only the RUN bit of STATUS1 is used here, whatever finer state DeviceRunState gets
            // below.
            _systemRunState = ((status1 & (uint)SIL_STATUS1.RUN) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;
           
            // The run state is chosen in priority order. Injecting: SILST has INJECTION or OVL and
            // the STATUS2 purge bit is clear. Prerun: WAITPURGE is set and no purge runs. Postrun:
            // the STATUS3 ABORT bit is set. Otherwise the RUN bit decides between run and idle.
            // Example: an injection bit with RUN set gives eRInjecting while _systemRunState is
            // eRRun.
            if ((silst & 
                ((int)SIL_SILST.INJECTION | (int)SIL_SILST.OVL)
                ) != 0 && (status2 & (int)SIL_STATUS2.PUREXEC) == 0) // Injecting
            {
                DeviceRunState = EDeviceRunStates.eRInjecting;
            }
            else if (((status3 & (uint)SIL_STATUS3.WAITPURGE) != 0 && (status2 & (uint)SIL_STATUS2.PUREXEC) == 0)) // Prerun
            {
                DeviceRunState = EDeviceRunStates.eRPrerun;
            }
            else if ((status3 & (uint)SIL_STATUS3.ABORT) != 0) // Forced Rinse
            {
                DeviceRunState = EDeviceRunStates.eRPostrun;
            }
            else // PostRun, Ready
            {
                DeviceRunState = ((status1 & (uint)SIL_STATUS1.RUN) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;
            }

            // RunState is changed.
            if (_systemRunState != prevRunState)
            {
                // RunState is changed from the other to "run".
                if (_systemRunState == EDeviceRunStates.eRRun)
                {
                    // OnEnterRunState fires only on the update where the RUN bit turns on, not on
                    // every later update that still has it set.
                    OnEnterRunState();
                }
            }            

            // Model-specific values are filled into the status data from the connection first. The
            // busy, ready, error and key-lock flags are then copied directly.
            _statusParams.UpdateValues(_statusData, _cbm);

            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsReady = _cbm.IsReady;
            _statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;

            // In case of before QualStart status
            _statusData.MaximumInjectionVolume = _configData.MaximumInjectionVolume;

            // Until the device is initialized for a run, the vial is shown blank and the volume as
            // -1.0 rather than stale values.
            if (!DeviceInitializedForRun)
            {
                _statusData.Vial = string.Empty;
                _statusData.Volume = -1.0;
            }
        }

        private void OnEnterRunState()
        {
            // Data Audit Trail
            OutputDataAuditTrail();
        }

        #endregion

        #region Member functions

        private void CheckSamplerConfig()
        {
            // A null StInf for this module's configuration number aborts the sequence with the
            // generic config-not-correct message.
            if (_cbm.StInf(_cnfNo) == null)
            {
                string message = MessageString.ConfigNotCorrect;
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, message, true);
            }

            // Both maximum volumes are truncated to int before the comparison, so 50.0 and 50.4
            // pass while 50 and 100 abort. The message combines the generic and the specific text.
            if ((int)_cbm.AuxConfig.MaximumInjectionVolume != (int)_configData.MaximumInjectionVolume)
            {
                string message = MessageString.SIL_DifferentMaxInjVol;
                string errMessage = string.Format("{0} ({1})", MessageString.ConfigNotCorrect, message);
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, errMessage, true);
            }
        }

        private void UploadMethodData()
        {
            // The device's current UseSIL flag and SIL parameter block are read into the mirror
            // through the LTBL overload of SetSilPar.
            _methodData.UseAutosampler = _cbm.UseSIL;
            SetSilPar(_methodData, _cbm.SilPar);
        }

        private void SetAutoPurgeParam(MethodData data)
        {
            // The connection's existing purge method object is reused, so fields not set here keep
            // their values. A new object is made only when none exists.
            AutoPurgeMethodData method = _cbm.AutoPurge.Method;
            if (method == null)
            {
                method = new AutoPurgeMethodData();
            }
            method.PurgeSampler = data.ExecuteSamplerPurge;
            // Only slot 0 receives the method's purge time. Slots 1 to 3 are zeroed on every call.
            method.SamplerPurgeTime[0] = data.PurgeTime;
            method.SamplerPurgeTime[3] = 0.0;
            method.SamplerPurgeTime[1] = 0.0;
            method.SamplerPurgeTime[2] = 0.0;

            // The edited object is assigned back to the connection's AutoPurge.
            _cbm.AutoPurge.Method = method;
        }

        /// <summary>
        /// Creates SilPar from data
        /// </summary>
        /// <param name="data">Method Data</param>
        /// <returns>SilPar List</returns>
        private List<SilPar> CreateSilPar(MethodData data)
        {
            // Scaling: SamplingSpeed and PurgeTime ×10; AirGapVolume ×10 only when
            // UseAirGapVolume, else 0; booleans as 1 or 0; other values are truncated casts.
            // Example: PurgeTime 2.5 gives 25 and AirGapVolume 1.2 gives 12. A 0 air gap is read
            // back by SetSilPar as UseAirGapVolume false.
            List<SilPar> parList = new List<SilPar>();

            parList.Add(new SilPar((short)SIL_PAR.SMPSPD, (ushort)(data.SamplingSpeed * 10.0)));
            parList.Add(new SilPar((short)SIL_PAR.RNSSPD, (ushort)data.RinsingSpeed));
            parList.Add(new SilPar((short)SIL_PAR.RNSVOL, (ushort)data.RinseVolume));
            parList.Add(new SilPar((short)SIL_PAR.RINSEMODE, (ushort)data.RinseMode));
            parList.Add(new SilPar((short)SIL_PAR.DIPTIME, (ushort)data.RinseDipTime));
            parList.Add(new SilPar((short)SIL_PAR.AIR_GAP, data.UseAirGapVolume ? (ushort)(data.AirGapVolume * 10) : (ushort)0));
            parList.Add(new SilPar((short)SIL_PAR.CLTEMP, (ushort)data.CoolerTemperature));
            parList.Add(new SilPar((short)SIL_PAR.SILOVENL, (ushort)(data.RackL_UseTemperatureControl ? 1 : 0)));
            parList.Add(new SilPar((short)SIL_PAR.SILOVENR, (ushort)(data.RackR_UseTemperatureControl ? 1 : 0)));
            parList.Add(new SilPar((short)SIL_PAR.PURGETIME, (ushort)(data.PurgeTime * 10.0)));
            parList.Add(new SilPar((short)SIL_PAR.ONTMINJ, (ushort)(data.UseOnTimeInjection ? 1 : 0)));

            // Overlap encoding: Automatic sends OVL 1 and OVLTIME 0; Manual sends OVL 1 and
            // OVLTIME as hundredths, e.g. 1.5 becomes 150. Both add OVLPRETIME 0xFFFC. Off sends
            // OVL 0 and no OVLTIME entry.
            switch (data.PretreatmentOverlap)
            {
                case MethodData.EnumPretreatmentOverlapMode.Automatic:
                    parList.Add(new SilPar((short)SIL_PAR.OVL, (ushort)1));
                    parList.Add(new SilPar((short)SIL_PAR.OVLTIME, (uint)0));
                    parList.Add(new SilPar((short)SIL_PAR.OVLPRETIME, (ushort)0xFFFC));
                    break;
                case MethodData.EnumPretreatmentOverlapMode.Manual:
                    parList.Add(new SilPar((short)SIL_PAR.OVL, (ushort)1));
                    parList.Add(new SilPar((short)SIL_PAR.OVLTIME, (uint)(data.PretreatmentOverlapTime * 100.0)));
                    parList.Add(new SilPar((short)SIL_PAR.OVLPRETIME, (ushort)0xFFFC));
                    break;
                case MethodData.EnumPretreatmentOverlapMode.Off:
                    parList.Add(new SilPar((short)SIL_PAR.OVL, (ushort)0));
                    break;
            }

            return parList;
        }

        private void SetSilPar(MethodData dst, List<SilPar> parList)
        {
            // This reverses CreateSilPar, entry by entry in list order. For Manual, OVL first sets
            // Automatic and the following nonzero OVLTIME switches it to Manual. Codes without a
            // case, such as OVLPRETIME, are skipped.
            foreach (SilPar par in parList)
            {
                SIL_PAR sp = (SIL_PAR)par.Code;
                switch (sp)
                {
                    case SIL_PAR.SMPSPD:
                        // Tenths go back to the method's units, e.g. 150 becomes 15.0.
                        dst.SamplingSpeed = (double)par.GetUI2() / 10.0;
                        break;
                    case SIL_PAR.RNSSPD:
                        dst.RinsingSpeed = par.GetUI2();
                        break;
                    case SIL_PAR.RNSVOL:
                        dst.RinseVolume = par.GetUI2();
                        break;
                    case SIL_PAR.RINSEMODE:
                        dst.RinseMode = par.GetUI2();
                        break;
                    case SIL_PAR.DIPTIME:
                        dst.RinseDipTime = par.GetUI2();
                        break;
                    case SIL_PAR.AIR_GAP:
                        ushort airSize = par.GetUI2();
                        // A zero air gap turns the flag off but leaves the previous AirGapVolume
                        // as it was.
                        if (airSize == 0)
                        {
                            dst.UseAirGapVolume = false;
                        }
                        else
                        {
                            dst.UseAirGapVolume = true;
                            dst.AirGapVolume = (double)airSize / 10.0;
                        }
                        break;
                    case SIL_PAR.CLTEMP:
                        ushort temp = par.GetUI2();
                        // A raw value of 0xFFFF leaves CoolerTemperature unchanged; any other
                        // value is stored as is.
                        if (temp != 0xFFFF)
                        {
                            dst.CoolerTemperature = temp;
                        }
                        break;
                    case SIL_PAR.SILOVENL:
                        dst.RackL_UseTemperatureControl = par.GetUI2() == 1;
                        break;
                    case SIL_PAR.SILOVENR:
                        dst.RackR_UseTemperatureControl = par.GetUI2() == 1;
                        break;
                    case SIL_PAR.PURGETIME:
                        dst.PurgeTime = (double)par.GetUI2() / 10.0;
                        break;
                    case SIL_PAR.OVL:
                        if (par.GetUI2() == 1)
                        {
                            dst.PretreatmentOverlap = MethodData.EnumPretreatmentOverlapMode.Automatic;
                        }
                        else
                        {
                            dst.PretreatmentOverlap = MethodData.EnumPretreatmentOverlapMode.Off;
                        }
                        break;
                    case SIL_PAR.OVLTIME:
                        uint tm = par.GetUI4();
                        // A zero OVLTIME leaves the mode that OVL set. Because Off sends no
                        // OVLTIME, PretreatmentOverlapTime keeps its old value in that case.
                        if (tm != 0) // Manual
                        {
                            dst.PretreatmentOverlap = MethodData.EnumPretreatmentOverlapMode.Manual;
                            dst.PretreatmentOverlapTime = (double)tm / 100.0;
                        }
                        break;
                    case SIL_PAR.ONTMINJ:
                        // ONTMINJ is applied only when the config lacks gradient adjustment
                        // support; otherwise UseOnTimeInjection keeps its current value.
                        if (!_configData.Attribute_GradientAdjustmentSupported)
                        {
                            if (par.GetUI2() == 0)
                            {
                                dst.UseOnTimeInjection = false;
                            }
                            else
                            {
                                dst.UseOnTimeInjection = true;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This is the upload overload, reading from the device's two parameter blocks. Unlike the
        /// list overload, it always sets the overlap time and UseOnTimeInjection, with no
        /// gradient-adjustment condition.
        /// </summary>
        private void SetSilPar(MethodData dst, LTBL silPar)
        {
            // Par1
            dst.SamplingSpeed = (double)silPar.Par1.SMPSPD / 10.0;
            dst.RinsingSpeed = silPar.Par1.RNSSPD;
            dst.RinseVolume = silPar.Par1.RNSVOL;
            dst.RinseMode = silPar.Par1.RINSEMODE;
            dst.RinseDipTime = silPar.Par1.DIPTIME;
            ushort airSize = silPar.Par2.AIR_GAP;
            if (airSize == 0)
            {
                dst.UseAirGapVolume = false;
            }
            else
            {
                dst.UseAirGapVolume = true;
                dst.AirGapVolume = (double)airSize / 10.0;
            }
            ushort temp = silPar.Par1.CLTEMP;
            if (temp != 0xFFFF)
            {
                dst.CoolerTemperature = temp;
            }
            dst.RackL_UseTemperatureControl = (silPar.Par2.SILOVENL == 1);
            dst.RackR_UseTemperatureControl = (silPar.Par2.SILOVENR == 1);
            // PurgeTime comes from PMAXT in tenths, e.g. 25 becomes 2.5.
            dst.PurgeTime = (double)silPar.Par1.PMAXT / 10.0;

            // Overlap switch 1 with time 0 gives Automatic with time 0.0. Switch 1 with a nonzero
            // time gives Manual, e.g. 250 becomes 2.5. Any other switch value gives Off and resets
            // the time.
            if (silPar.Par2.OverLapSw == 1)
            {
                if (silPar.Par2.OverLapTm == 0)
                {
                    dst.PretreatmentOverlap = MethodData.EnumPretreatmentOverlapMode.Automatic;
                    dst.PretreatmentOverlapTime = 0.0;
                }
                else
                {
                    dst.PretreatmentOverlap = MethodData.EnumPretreatmentOverlapMode.Manual;
                    dst.PretreatmentOverlapTime = (double)silPar.Par2.OverLapTm / 100.0;
                }
            }
            else
            {
                dst.PretreatmentOverlap = MethodData.EnumPretreatmentOverlapMode.Off;
                dst.PretreatmentOverlapTime = 0.0;
            }

            // Par2
            dst.UseOnTimeInjection = (BitConverter.ToUInt16(silPar.Par1.ToByteArray(), (int)SIL_PAR.ONTMINJ * 2) == 1);
        }

        private LPRP[] CreatePreProg(MethodData data)
        {
            // The array has SIL_PROGMAX slots, and slots not filled stay null. Standard mode
            // leaves all of them null. CoInjection fills SIL_PROG and SIL_PROG2, where SIL_PROG2
            // is null when the mixing count is zero.
            LPRP[] prog = new LPRP[(int)LPR_TYPE.SIL_PROGMAX];

            // Create the pretreatment program
            if (data.PretreatMode == MethodData.EnumPretreatMode.Dilution)
            {
                prog[(int)LPR_TYPE.SIL_PROG] = CreatePreProg_Dilution(data);
            }
            else if (data.PretreatMode == MethodData.EnumPretreatMode.Reagent)
            {
                prog[(int)LPR_TYPE.SIL_PROG] = CreatePreProg_Reagent(data);
            }
            else if (data.PretreatMode == MethodData.EnumPretreatMode.CoInjection)
            {
                prog[(int)LPR_TYPE.SIL_PROG] = CreatePreProg_CoInjection(data);
                prog[(int)LPR_TYPE.SIL_PROG2] = CreatePreProg_CoInjectionMixing(data);
            }
            return prog;
        }

        private LPRP CreatePreProg_Dilution(MethodData data)
        {
            // The dilution program is built as text: diluent into the sample vial, source added,
            // mixing, then the injection, wait and jump lines. It is compiled at the end.
            LPRP p = new LPRP();
            string prog = string.Empty;

            // Dilution
            int ldTrayNo = data.Pretreat_Dilution_DiluentTray;
            int ldVialNo = data.Pretreat_Dilution_DiluentVial;

            // AddReagent
            int lSolution = data.Pretreat_Dilution_SourceMode;
            int lRoom = data.Pretreat_Dilution_SourceOffset;
            int lrTray = data.Pretreat_Dilution_SourceTray;
            int lrVial = data.Pretreat_Dilution_SourceVial;

            // Mixing2
            int mixCount = data.Pretreat_Dilution_MixingCount;
            int mixVal = data.Pretreat_Dilution_MixingVolume;
            int mixWait = (int)(data.Pretreat_Dilution_MixingWaitTime * 10.0);

            // (injectionVolume *  Dilution Factor) - diluent volume = source volume
            int dlFactor = data.Pretreat_Dilution_DilutionFactor;
            // The diluent gets (factor - 1) parts and the source one part. Example: total 100 with
            // factor 4 gives 25 source and 75 diluent; factor 3 gives 33 and 66, 99 in all,
            // through integer division. Factors below 2 are raised to 2, so 100 splits into 50 and
            // 50.
            int dlTotalVol = data.Pretreat_Dilution_DilutionTotalVolume;
            if (dlFactor < 2) dlFactor = 2;
            int volume = dlTotalVol / dlFactor;

            // Dilute sample...
            if (DeviceType.Is2040(_configData.Model))
            {
                CreatePreProg_Dilute(ref prog, ldTrayNo, ldVialNo, (dlFactor - 1) * volume);
            }
            else
            {
                CreatePreProg_Dilute2030(ref prog, ldTrayNo, ldVialNo, (dlFactor - 1) * volume);
            }

            // Only 2040 models get the drain and rinse steps between the diluent and the source.
            if (DeviceType.Is2040(_configData.Model))
            {
                // Drain the needle
                prog += "n.drain" + "\n";

                // Rinse(SealWash)
                prog += "disp 600,rs" + "\n"; // Dispense rinse solution (600uL).
                prog += "d.rinse" + "\n";
            }
            // The source mode is passed as the mode argument. 0 adds from the vial at the given
            // offset from the sample vial; any other value adds from the explicit source tray and
            // vial.
            CreatePreProg_AddReagent(ref prog, lrTray, lrVial, volume, lSolution, lRoom);

            // Mixing
            CreatePreProg_mixing2(ref prog, mixCount, mixVal, data.Pretreat_Reagent_UseMixingUpperAir);

            if (DeviceType.Is2040(_configData.Model))
            {
                // Drain the needle
                prog += "n.drain" + "\n";

                // Rinse(SealWash)
                prog += "disp 600,rs" + "\n"; // Dispense rinse solution (600uL).
                prog += "d.rinse" + "\n";
            }

            prog += "inj.p" + "\n";
            prog += "v.inj" + "\n";
            // The wait time is written from tenths with one decimal: 2.5 gives 25 and then "wait
            // 2.5". The ×10 cast truncates, so 2.57 also gives "wait 2.5".
            string wait = string.Format("wait {0}.{1}\n", mixWait / 10, mixWait % 10);
            prog += wait;
            prog += "goto f0" + "\n";
            prog += "end";

            // The text is compiled into a fixed 251-byte buffer. Only the first length bytes
            // reported by Compile are handed to the LPRP.
            byte[] pretreatprogram = new byte[251];
            int length;
            int lineNo;
            PreProg preProg = new PreProg();
            preProg.Compile(prog, pretreatprogram, pretreatprogram.Length, out length, out lineNo);

            p.SetProgram(pretreatprogram, length);

            return p;
        }

        private LPRP CreatePreProg_Reagent(MethodData data)
        {
            // The reagent program adds the source first, then each enabled reagent, then mixes and
            // injects. Only the source uses the method's source mode.
            LPRP p = new LPRP();
            string prog = string.Empty;

            // Source
            int lSolution = data.Pretreat_Reagent_SourceMode;
            int lRoom = data.Pretreat_Reagent_SourceOffset;
            int lrTray = data.Pretreat_Reagent_SourceTray;
            int lrVial = data.Pretreat_Reagent_SourceVial;
            int lrVolume = data.Pretreat_Reagent_SourceVolume;

            // Reagent 1
            int lrTray1 = data.Pretreat_Reagent_Reagent1Tray;
            int lrVial1 = data.Pretreat_Reagent_Reagent1Vial;
            int lrVolume1 = data.Pretreat_Reagent_Reagent1Volume;

            // Reagent 2
            int lrTray2 = data.Pretreat_Reagent_Reagent2Tray;
            int lrVial2 = data.Pretreat_Reagent_Reagent2Vial;
            int lrVolume2 = data.Pretreat_Reagent_Reagent2Volume;

            // Reagent 3
            int lrTray3 = data.Pretreat_Reagent_Reagent3Tray;
            int lrVial3 = data.Pretreat_Reagent_Reagent3Vial;
            int lrVolume3 = data.Pretreat_Reagent_Reagent3Volume;

            // Mixing 
            int mixCount = data.Pretreat_Reagent_MixingCount;
            int mixVol = data.Pretreat_Reagent_MixingVolume;
            int mixWait = (int)(data.Pretreat_Reagent_MixingWaitTime * 10.0);

            // Source
            CreatePreProg_AddReagent(ref prog, lrTray, lrVial, lrVolume, lSolution, lRoom);

            // Reagent 1
            if (data.Pretreat_Reagent_Reagent1Use)
            {
                // Each enabled reagent is preceded by d.rinse on all models, and by drain and
                // dispense only on 2040 models. Reagents pass mode 1, so they always use their
                // explicit tray and vial.
                if (DeviceType.Is2040(_configData.Model))
                {
                    // Drain the needle
                    prog += "n.drain" + "\n";

                    // Rinse(SealWash)
                    prog += "disp 600,rs" + "\n"; // Dispense rinse solution (600uL).
                }
                prog += "d.rinse" + "\n";
                CreatePreProg_AddReagent(ref prog, lrTray1, lrVial1, lrVolume1, 1, lRoom);
            }

            // Reagent 2
            if (data.Pretreat_Reagent_Reagent2Use)
            {
                if (DeviceType.Is2040(_configData.Model))
                {
                    // Drain the needle
                    prog += "n.drain" + "\n";

                    // Rinse(SealWash)
                    prog += "disp 600,rs" + "\n"; // Dispense rinse solution (600uL).
                }
                prog += "d.rinse" + "\n";
                CreatePreProg_AddReagent(ref prog, lrTray2, lrVial2, lrVolume2, 1, lRoom);
            }

            // Reagent 3
            if (data.Pretreat_Reagent_Reagent3Use)
            {
                if (DeviceType.Is2040(_configData.Model))
                {
                    // Drain the needle
                    prog += "n.drain" + "\n";

                    // Rinse(SealWash)
                    prog += "disp 600,rs" + "\n"; // Dispense rinse solution (600uL).
                }
                prog += "d.rinse" + "\n";
                CreatePreProg_AddReagent(ref prog, lrTray3, lrVial3, lrVolume3, 1, lRoom);
            }

            // Mixing
            CreatePreProg_mixing2(ref prog, mixCount, mixVol, data.Pretreat_Reagent_UseMixingUpperAir);

            if (DeviceType.Is2040(_configData.Model))
            {
                // Drain the needle
                prog += "n.drain" + "\n";

                // Rinse(SealWash)
                prog += "disp 600,rs" + "\n"; // Dispense rinse solution (600uL).
            }
            // A final rinse comes before the inject lines, after the same 2040-only drain and
            // dispense.
            prog += "d.rinse" + "\n";

            prog += "inj.p" + "\n";
            prog += "v.inj" + "\n";
            // As in the dilution program, the wait value is written from tenths, so 1.0 gives
            // "wait 1.0".
            prog += string.Format("wait {0}.{1}\n", mixWait / 10, mixWait % 10);
            prog += "goto f0" + "\n";
            prog += "end";

            byte[] pretreatprogram = new byte[251];
            int length;
            int lineNo;
            PreProg preProg = new PreProg();
            preProg.Compile(prog, pretreatprogram, pretreatprogram.Length, out length, out lineNo);

            p.SetProgram(pretreatprogram, length);

            return p;
        }

        private LPRP CreatePreProg_CoInjection(MethodData data)
        {
            // An advanced setting of 1 hands the work to the builder that reads a per-vial list of
            // injections.
            if (data.Pretreat_CoInjection_UseAdvancedSetting == 1)
            {
                return CreatePreProg_CoInjectionAdvanced(data);
            }

            LPRP p = new LPRP();
            string prog = string.Empty;

            // CoInjection Pretreatment
            int lstrTray = data.Pretreat_CoInjection_ReagentTray;
            int lstrVial = data.Pretreat_CoInjection_ReagentVial;
            // The reagent and air-gap volumes are kept in tenths for one-decimal output, so 3.5
            // gives 35 and then "3.5".
            int lstrVol = (int)(data.Pretreat_CoInjection_ReagentVolume * 10.0);
            int lastrVial = (int)(data.Pretreat_CoInjection_AirGapVolume * 10.0);

            // Rinse
            if (data.RinseMode == 1 || data.RinseMode == 3)
            {
                prog += "d.rinse" + "\n";
            }

            // Air Gap
            if (lastrVial != 0)
            {
                // When nonzero, the air gap is aspirated at both ends of the sequence, wrapping
                // the reagent and sample draws.
                prog += string.Format("air.a {0}.{1},ss\n", lastrVial / 10, lastrVial % 10);
            }

            // After-Sample
            if (data.Pretreat_CoInjection_InjectionTiming == MethodData.EnumCoInjectionTiming.AfterSample ||
                data.Pretreat_CoInjection_InjectionTiming == MethodData.EnumCoInjectionTiming.BeforeAfterSample)
            {
                // For AfterSample or BeforeAfterSample the reagent is drawn before the sample,
                // then the needle is rinsed. Its volume is either the injection volume token iv or
                // the fixed value.
                prog += string.Format("vial.n {0},{1}\n", lstrTray, lstrVial);
                prog += "n.strk ns" + "\n";
                if (data.Pretreat_CoInjection_UseSourceVolume)
                {
                    prog += "aspir iv,ss" + "\n";
                }
                else
                {
                    prog += string.Format("aspir {0}.{1},ss\n", lstrVol / 10, lstrVol % 10);
                }
                prog += "d.rinse" + "\n";
            }

            // In-Sample
            prog += "vial.n rn,sn" + "\n";
            prog += "n.strk ns" + "\n";
            prog += "aspir iv,ss" + "\n";

            // Before-Sample
            if (data.Pretreat_CoInjection_InjectionTiming == MethodData.EnumCoInjectionTiming.BeforeSample ||
                data.Pretreat_CoInjection_InjectionTiming == MethodData.EnumCoInjectionTiming.BeforeAfterSample)
            {
                // For BeforeSample or BeforeAfterSample the reagent is drawn after the sample,
                // with a rinse in between.
                prog += "d.rinse" + "\n";
                prog += string.Format("vial.n {0},{1}\n", lstrTray, lstrVial);
                prog += "n.strk ns" + "\n";
                if (data.Pretreat_CoInjection_UseSourceVolume)
                {
                    prog += "aspir iv,ss" + "\n";
                }
                else
                {
                    prog += string.Format("aspir {0}.{1},ss\n", lstrVol / 10, lstrVol % 10);
                }
            }

            // Air Gap
            if (lastrVial != 0)
            {
                prog += string.Format("air.a {0}.{1},ss\n", lastrVial / 10, lastrVial % 10);
            }

            // Rinse
            if (data.RinseMode == 2 || data.RinseMode == 3)
            {
                prog += "d.rinse" + "\n";
            }

            // Mixing
            if (data.Pretreat_CoInjection_MixingCount != 0)
            {
                // A nonzero mixing count adds call f2. CreatePreProg fills SIL_PROG2 with the
                // mixing program under the same condition.
                prog += "call f2" + "\n";
            }

            // Inject
            prog += "inj.p" + "\n";
            // The program ends with the inject lines and a purge. Unlike the dilution and reagent
            // programs, the final "end" has a trailing newline.
            prog += "s.inj" + "\n";
            prog += "purge.rp rv,rs" + "\n";
            prog += "end" + "\n";

            byte[] pretreatprogram = new byte[251];
            int length;
            int lineNo;
            PreProg preProg = new PreProg();
            preProg.Compile(prog, pretreatprogram, pretreatprogram.Length, out length, out lineNo);

            p.SetProgram(pretreatprogram, length);

            return p;
        }

        private LPRP CreatePreProg_CoInjectionAdvanced(MethodData data)
        {
            LPRP p = new LPRP();
            string prog = string.Empty;

            // CoInjection Pretreatment Vial
            CoInjectionHelper helper = new CoInjectionHelper(data.Pretreat_CoInjection_VialSettings);
            // The number of entries parsed from the vial settings sets how many aspirations are
            // written.
            int noInj = helper.Injections.Length;


            // Air Gap
            int lastrVial = (int)(data.Pretreat_CoInjection_AirGapVolume * 10.0);

            // Rinse
            if (data.RinseMode == 1 || data.RinseMode == 3)
            {
                prog += "d.rinse" + "\n";
            }

            // Air Gap
            if (lastrVial != 0)
            {
                prog += string.Format("air.a {0}.{1},ss\n", lastrVial / 10, lastrVial % 10);
            }

            // Example with three entries: entry 0, rinse, entry 1, rinse, call f2, entry 2, then a
            // final call f2 after the closing air gap and rinse. The rinse and call inside the
            // loop are skipped after the last entry.
            for (int i = 0; i < noInj; ++i )
            {
                CoInjectionHelper.Injection inj = helper.Injections[i];
                if (inj.UseSampleVial) // (sample) vial.n rn,sn
                {
                    prog += "vial.n rn,sn" + "\n";
                }
                else
                {
                    prog += string.Format("vial.n {0},{1}\n", inj.Tray, inj.Vial);
                }
                prog += "n.strk ns" + "\n";
                if (inj.UseSampleVolume)
                {
                    prog += "aspir iv,ss" + "\n";
                }
                else
                {
                    // The volume is written as stored here, not as tenths as in the simple
                    // co-injection builder.
                    prog += string.Format("aspir {0},ss\n", inj.Volume);
                }
                if (i < noInj - 1)
                {
                    prog += "d.rinse" + "\n";
                    if (i >= 1 && (data.Pretreat_CoInjection_MixingCount != 0))
                    {
                        prog += "call f2" + "\n";
                    }
                }
            }

            // Air Gap
            if (lastrVial != 0)
            {
                prog += string.Format("air.a {0}.{1},ss\n", lastrVial / 10, lastrVial % 10);
            }

            // Rinse
            if (data.RinseMode == 2 || data.RinseMode == 3)
            {
                prog += "d.rinse" + "\n";
            }

            // Mixing
            if (noInj >= 2 && (data.Pretreat_CoInjection_MixingCount != 0))
            {
                // The final mixing call is written only when there are two or more entries and a
                // nonzero mixing count.
                prog += "call f2" + "\n";
            }

            // Inject
            prog += "inj.p" + "\n";
            prog += "s.inj" + "\n";
            prog += "purge.rp rv,rs" + "\n";
            prog += "end" + "\n";

            byte[] pretreatprogram = new byte[251];
            int length;
            int lineNo;
            PreProg preProg = new PreProg();
            preProg.Compile(prog, pretreatprogram, pretreatprogram.Length, out length, out lineNo);

            p.SetProgram(pretreatprogram, length);

            return p;
        }

        private LPRP CreatePreProg_CoInjectionMixing(MethodData data)
        {
            // No mixing program is built when the count is zero, and the caller stores null in
            // SIL_PROG2.
            if (data.Pretreat_CoInjection_MixingCount == 0)
            {
                return null;
            }

            LPRP p = new LPRP();
            string prog = string.Empty;

            // CoInjection Mixing Pretreatment
            int mixCount = data.Pretreat_CoInjection_MixingCount;
            int mixVol = (int)(data.Pretreat_CoInjection_MixingVolume * 10.0);
            int mixWait = (int)(data.Pretreat_CoInjection_MixingWaitTime * 10.0);
            prog += "n.drain" + "\n";
            // Example: count 3, volume 2.5 and wait 1.0 give a loop over a1 from 1 to 3 with
            // "aspir 2.5,ss" and "disp 2.5,ss" inside, then "wait 1.0". A drain comes before the
            // loop.
            prog += string.Format("for a1=1,{0}\n", mixCount);
            prog += string.Format("aspir {0}.{1},ss\n", mixVol / 10, mixVol % 10);
            prog += string.Format("disp {0}.{1},ss\n", mixVol / 10, mixVol % 10);
            prog += "next a1" + "\n";
            prog += string.Format("wait {0}.{1}\n", mixWait / 10, mixWait % 10);
            prog += "end";

            byte[] pretreatprogram = new byte[251];
            int length;
            int lineNo;
            PreProg preProg = new PreProg();
            preProg.Compile(prog, pretreatprogram, pretreatprogram.Length, out length, out lineNo);

            p.SetProgram(pretreatprogram, length);

            return p;
        }

        private void CreatePreProg_Dilute(ref string strProg, int lDTrayNo, int lDVialNo, int lVol)
        {
            string strLine;
            // Volumes below 10 get a ".0" suffix: 5 is written as "5.0" and 75 as "75". The
            // diluent goes from the given tray and vial to the sample vial.
            if (lVol < 10)
            {
                strLine = string.Format(
                    "apport {0},{1},rn,sn,{2}.0,ss\n", lDTrayNo, lDVialNo, lVol);
            }
            else
            {
                strLine = string.Format("apport {0},{1},rn,sn,{2},ss\n", lDTrayNo, lDVialNo, lVol);
            }
            strProg += strLine;
        }

        private void CreatePreProg_Dilute2030(ref string strProg, int lDTrayNo, int lDVialNo, int lVol)
        {
            string strLine;
            // This is the same as CreatePreProg_Dilute except that it writes the apport2 command.
            if (lVol < 10)
            {
                strLine = string.Format(
                    "apport2 {0},{1},rn,sn,{2}.0,ss\n", lDTrayNo, lDVialNo, lVol);
            }
            else
            {
                strLine = string.Format("apport2 {0},{1},rn,sn,{2},ss\n", lDTrayNo, lDVialNo, lVol);
            }
            strProg += strLine;
        }

        private void CreatePreProg_mixing2(ref string strProg, int lMixCnt, int lMixVol, bool bubbling)
        {
            string strLine;
            // The bubbling flag sets the second mix argument to 5, or to 0 without it. Variables
            // a1 and a2 are assigned before the mix line that refers to them; e.g. 3 cycles of 50
            // with bubbling gives "mix 3,5,50,a1,a2".
            int lMix = bubbling ? 5 : 0;

            strProg += "vial.n rn,sn\n";

            strLine = string.Format("mix {0},{1},{2},a1,a2\n", lMixCnt, lMix, lMixVol);

            strProg += "a1=2\n";
            strProg += "a2=10\n";
            strProg += strLine;
        }

        private void CreatePreProg_AddReagent(ref string strProg, int lTray, int lVial, int lVol, int lSVial, int lSOffset)
        {
            string strLine;
            // Mode 0 computes a0 as the sample vial number plus the offset and adds from that vial
            // in the same rack; e.g. offset 1 gives "a0=sn+1". Any other mode uses the explicit
            // tray and vial. Both paths add the ".0" suffix below 10.
            if (lSVial == 0)
            {
                strLine = string.Format("a0=sn+{0}\n", lSOffset);
                strProg += strLine;
                if (lVol < 10)
                {
                    strLine = string.Format("apport rn,a0,rn,sn,{0}.0,ss\n", lVol);
                }
                else
                {
                    strLine = string.Format("apport rn,a0,rn,sn,{0},ss\n", lVol);
                }
            }
            else
            {
                if (lVol < 10)
                {
                    strLine = string.Format("apport {0},{1},rn,sn,{2}.0,ss\n", lTray, lVial, lVol);
                }
                else
                {
                    strLine = string.Format("apport {0},{1},rn,sn,{2},ss\n", lTray, lVial, lVol);
                }
            }

            strProg += strLine;
        }

        private SilTbl CreateSilTbl(string vial, double volume)
        {
            int vialNo;
            // A zero volume gives vial number -1, which the ushort cast stores as 65535.
            if (volume == 0.0)
            {
                vialNo = -1;
            }
            else
            {
                vialNo = GetVialNumber(vial);
            }

            SilTbl tbl = new SilTbl();

            // The start and end sample are the same vial, with one injection. The volume is in
            // tenths, so 10.0 is sent as 100.
            tbl.ISMP = (ushort)vialNo;
            tbl.FSMP = tbl.ISMP;
            tbl.INJ = 1;
            tbl.VOL = (float)(volume * 10.0);

            // In the plus model, the pretreatment method number is set.
            if (DeviceType.IsPlusModel(_configData.Model))
            {
                // Plus models select the program through PFILE: 0 for Standard, 1 for the three
                // pretreatment modes. The mode comes from _methodData, the last downloaded method.
                // Other models leave PFILE at its default.
                switch (_methodData.PretreatMode)
                {
                    case MethodData.EnumPretreatMode.Standard:
                        tbl.PFILE = (byte)0;
                        break;
                    case MethodData.EnumPretreatMode.Dilution:
                    case MethodData.EnumPretreatMode.Reagent:
                    case MethodData.EnumPretreatMode.CoInjection:
                        tbl.PFILE = (byte)1;
                        break;
                }
            }

            return tbl;
        }

        private int GetVialNumber(string vial)
        {
            // The text after the colon, or the whole string when there is none, is the vial
            // number; text that does not parse becomes vial 1. The tray is parsed only when the
            // colon is not the first character and defaults to 1 otherwise.
            int vialNo;
            int trayNo;
            int colonIndex = vial.IndexOf(':');
            if (!int.TryParse(vial.Substring(colonIndex + 1), out vialNo))
            {
                vialNo = 1;
            }
            if (colonIndex > 0) // '0:1' is vial no=1
            {
                if (!int.TryParse(vial.Substring(0, colonIndex), out trayNo))
                {
                    trayNo = 1;
                }
            }
            else // ':1' is vial no=1
            {
                trayNo = 1;
            }
            
            // Tray 0 is handled as tray 20
            if (trayNo == 0)
            {
                // Tray 0 is numbered 20, so "0:5" gives 20005.
                trayNo = 20;
            }

            // The device number is the tray × 1000 plus the vial: "2:15" gives 2015, "7" gives
            // 1007 and ":3" gives 1003.
            return vialNo + (trayNo * 1000);
        }

        private bool ParseTrayVial(string vial, out int trayNo, out int vialNo)
        {
            // This is stricter than GetVialNumber. ":3" and "2:" fail, "2:15" gives tray 2 and
            // vial 15, and a bare "12" gives tray 1 and vial 12. A negative tray or a vial of zero
            // or less fails, but tray 0 is accepted here.
            trayNo = 0;
            vialNo = 0;

            int colonIndex = vial.IndexOf(':');

            if (colonIndex >= 0)
            {
                if (colonIndex < 1 || vial.Length <= colonIndex + 1)
                {
                    return false;
                }
                if (!int.TryParse(vial.Substring(0, colonIndex), out trayNo))
                {
                    return false;
                }
                if (!int.TryParse(vial.Substring(colonIndex + 1), out vialNo))
                {
                    return false;
                }
            }
            else
            {
                trayNo = 1;
                if (!int.TryParse(vial, out vialNo))
                {
                    return false;
                }
            }
            if (trayNo < 0)
            {
                return false;
            }
            if (vialNo <= 0)
            {
                return false;
            }
            return true;
        }

        private bool CheckRack(int trayNo)
        {
            // When rack checking is off, every tray passes; tray 0 passes before any rack lookup.
            if (!_methodData.CheckRackInAnalysis)
            {
                return true;
            }
            if (trayNo == 0)
            {
                // Rinse vial
                return true;
            }
            return CheckRack_LC2030(trayNo);
        }

        private bool CheckRack_LC2030(int trayNo)
        {
            // When the rack code read from status is the no-rack ID, the check passes.
            int rackCode = GetRackCode(trayNo);
            if (rackCode == (int)SILRack.RACKID_LC2030_NONE)
            {
                return true;
            }

            EnumPlateType prmRackType = GetPlateTypeFromRackID(rackCode);
            EnumPlateType methodRackType = EnumPlateType.None;
            // Trays map to a side by the rack order: column-major puts 1 and 2 on the left and 3
            // and 4 on the right; row-major puts 1 and 3 on the left and 2 and 4 on the right. The
            // installed rack's plate type must equal the method's plate for that side. An unknown
            // rack ID becomes None.
            if (_configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        methodRackType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        methodRackType = _methodData.InjectionSettings.RackPlateR;
                        break;
                    default:
                        break;
                }
            }
            else // EnumRackOrder.RowMajor
            {
                switch (trayNo)
                {
                    case 1:
                    case 3:
                        methodRackType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 4:
                        methodRackType = _methodData.InjectionSettings.RackPlateR;
                        break;
                    default:
                        break;
                }
            }
            if (prmRackType != methodRackType)
            {
                return false;
            }

            return true;
        }

        private EnumPlateType GetPlateTypeFromRackID(int rackID)
        {
            // Unknown rack IDs give None, so they differ from any plate type the method sets other
            // than None.
            EnumPlateType trayPlateType = EnumPlateType.None;
            switch (rackID)
            {
                case (int)SILRack.RACKID_LC2030_1ML:
                    trayPlateType = EnumPlateType.Vial_1mL;
                    break;
                case (int)SILRack.RACKID_LC2030_4ML:
                    trayPlateType = EnumPlateType.Vial_4mL;
                    break;
                case (int)SILRack.RACKID_LC2030_1P5ML:
                    trayPlateType = EnumPlateType.Vial_1p5mL;
                    break;
                case (int)SILRack.RACKID_LC2030_MTP96:
                    trayPlateType = EnumPlateType.MTP_96;
                    break;
                case (int)SILRack.RACKID_LC2030_MTP384:
                    trayPlateType = EnumPlateType.MTP_384;
                    break;
                case (int)SILRack.RACKID_LC2030_DWP96:
                    trayPlateType = EnumPlateType.DWP_96;
                    break;
                case (int)SILRack.RACKID_LC2030_DWP384:
                    trayPlateType = EnumPlateType.DWP_384;
                    break;
                default:
                    break;
            }

            return trayPlateType;
        }

        private int GetRackIDFromPlateType(EnumPlateType plateType)
        {
            // This is the reverse of GetPlateTypeFromRackID; any plate type without a case gives
            // the no-rack ID.
            int rackID = (int)SILRack.RACKID_LC2030_NONE;
            switch (plateType)
            {
                case EnumPlateType.Vial_1mL:
                    rackID = (int)SILRack.RACKID_LC2030_1ML;
                    break;
                case EnumPlateType.Vial_4mL:
                    rackID = (int)SILRack.RACKID_LC2030_4ML;
                    break;
                case EnumPlateType.Vial_1p5mL:
                    rackID = (int)SILRack.RACKID_LC2030_1P5ML;
                    break;
                case EnumPlateType.MTP_96:
                    rackID = (int)SILRack.RACKID_LC2030_MTP96;
                    break;
                case EnumPlateType.MTP_384:
                    rackID = (int)SILRack.RACKID_LC2030_MTP384;
                    break;
                case EnumPlateType.DWP_96:
                    rackID = (int)SILRack.RACKID_LC2030_DWP96;
                    break;
                case EnumPlateType.DWP_384:
                    rackID = (int)SILRack.RACKID_LC2030_DWP384;
                    break;
                default:
                    break;
            }

            return rackID;
        }

        private int GetRackCode(int trayNo)
        {
            // The rack code comes from status data using the same side mapping. Trays outside 1 to
            // 4 give 0.
            int rackCode = 0;
            if (_configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackCode = _statusData.RackL_Code;
                        break;
                    case 3:
                    case 4:
                        rackCode = _statusData.RackR_Code;
                        break;
                    default:
                        break;
                }
            }
            else // EnumRackOrder.RowMajor
            {
                switch (trayNo)
                {
                    case 1:
                    case 3:
                        rackCode = _statusData.RackL_Code;
                        break;
                    case 2:
                    case 4:
                        rackCode = _statusData.RackR_Code;
                        break;
                    default:
                        break;
                }
            }

            return rackCode;
        }

        private bool ValidateVial(string vial)
        {
            // The vial string is parsed first, and a parse failure rejects it before the tray and
            // rack checks.
            int trayNo;
            int vialNo;
            if (!ParseTrayVial(vial, out trayNo, out vialNo))
            {
                return false;
            }
            return ValidateVial(trayNo, vialNo);
        }

        private bool ValidateVial(int trayNo, int vialNo)
        {
            // Only trays 1 to 4 are valid here, so tray 0, accepted by ParseTrayVial and
            // CheckRack, fails at this point.
            if (trayNo < 1 || 4 < trayNo)
            {
                return false;
            }

            int rackCode = 0;
            EnumPlateType plateType = EnumPlateType.None;
            if (_configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackCode = _statusData.RackL_Code;
                        plateType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        rackCode = _statusData.RackR_Code;
                        plateType = _methodData.InjectionSettings.RackPlateR;
                        break;
                    default:
                        break;
                }
            }
            else // EnumRackOrder.RowMajor
            {
                switch (trayNo)
                {
                    case 1:
                    case 3:
                        rackCode = _statusData.RackL_Code;
                        plateType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 4:
                        rackCode = _statusData.RackR_Code;
                        plateType = _methodData.InjectionSettings.RackPlateR;
                        break;
                    default:
                        break;
                }
            }

            // No rack (Check Rack in Anlysis is Off.)
            if (rackCode == (int)SILRack.RACKID_LC2030_NONE)
            {
                // With no rack reported, the method's plate for that side is used when rack
                // checking is on; otherwise MTP384 is assumed. Example: checking off, no rack and
                // vial 400 is compared against the maximum for MTP384.
                if (_methodData.CheckRackInAnalysis)
                {
                    rackCode = GetRackCode_LC2030(plateType);
                }
                else
                {
                    rackCode = (int)SILRack.RACKID_LC2030_MTP384; // Set by default
                }
            }
            // The vial number must not exceed the maximum vial count SILRack gives for the chosen
            // rack code.
            if (vialNo > SILRack.GetMaxVial_LC2030(rackCode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get Rack Code depending on plate type.
        /// </summary>
        /// <param name="plateType">Rack Type</param>
        /// <returns>Rack Code</returns>
        private int GetRackCode_LC2030(EnumPlateType plateType)
        {
            // This maps the same seven plate types as GetRackIDFromPlateType, in a different case
            // order; any other plate type stays at the no-rack ID.
            int rackCode = (int)SILRack.RACKID_LC2030_NONE;
            switch (plateType)
            {
                case EnumPlateType.Vial_1p5mL:
                    rackCode = (int)SILRack.RACKID_LC2030_1P5ML;
                    break;
                case EnumPlateType.MTP_96:
                    rackCode = (int)SILRack.RACKID_LC2030_MTP96;
                    break;
                case EnumPlateType.MTP_384:
                    rackCode = (int)SILRack.RACKID_LC2030_MTP384;
                    break;
                case EnumPlateType.DWP_96:
                    rackCode = (int)SILRack.RACKID_LC2030_DWP96;
                    break;
                case EnumPlateType.DWP_384:
                    rackCode = (int)SILRack.RACKID_LC2030_DWP384;
                    break;
                case EnumPlateType.Vial_1mL:
                    rackCode = (int)SILRack.RACKID_LC2030_1ML;
                    break;
                case EnumPlateType.Vial_4mL:
                    rackCode = (int)SILRack.RACKID_LC2030_4ML;
                    break;
            }

            return rackCode;
        }

        private bool ValidateVolume(double volume)
        {
            // The helper gets the current config and mirrored method. Only the bool result is
            // used; the message is dropped.
            InjectionHelper helper = new InjectionHelper();
            helper.Config = _configData;
            helper.Method = _methodData;

            string message;
            return helper.ValidateInjectionVolume(volume, out message);
        }

        private void SetWaitRack(int trayNo)
        {
            // The left side maps to position 1 and the right to position 3, using the same
            // tray-to-side rules as CheckRack_LC2030. Trays outside 1 to 4 send nothing. Example:
            // row-major tray 2 requests position 3.
            int trayPos = -1;
            int rackID = -1;
            EnumPlateType plateType = EnumPlateType.None;
            if (_configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        trayPos = 1;
                        plateType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 3:
                    case 4:
                        trayPos = 3;
                        plateType = _methodData.InjectionSettings.RackPlateR;
                        break;
                    default:
                        break;
                }
            }
            else // EnumRackOrder.RowMajor
            {
                switch (trayNo)
                {
                    case 1:
                    case 3:
                        trayPos = 1;
                        plateType = _methodData.InjectionSettings.RackPlateL;
                        break;
                    case 2:
                    case 4:
                        trayPos = 3;
                        plateType = _methodData.InjectionSettings.RackPlateR;
                        break;
                    default:
                        break;
                }
            }
            if (trayPos >= 0)
            {
                // The rack ID stays -1 unless rack checking is on, in which case it is the ID for
                // the method's plate on that side.
                if (_methodData.CheckRackInAnalysis)
                {
                    rackID = GetRackIDFromPlateType(plateType);
                }
                _cbm.SetWaitRack(trayPos, rackID);
            }
        }

        private void OutputDataAuditTrail()
        {
            // Nothing is logged unless the device is ready for a run and the monitor shows a
            // positive vial number.
            if (!DeviceInitializedForRun) return;
            if (_methodData == null) return;

            int vial = _cbm.Mon.VIAL;
            if (vial <= 0) return;

            // The tray is the thousands part of the device vial number: 2015 gives 2, and 15 gives
            // 0, which becomes 1.
            int trayNo = vial / 1000;
            if (trayNo == 0) trayNo = 1;

            string message = Properties.Resources.DataAuditTrail_InstInfo;
            // Every text is built twice, once localized and once from invariant-culture resources,
            // and both go into the single log entry.
            string enMessage = GetEnString("DataAuditTrail_InstInfo");
            string rackMsg = string.Empty;
            string enRackMsg = string.Empty;
            string rackName;
            string enRackName;
            GetRackName_LC2030(trayNo, out rackName, out enRackName);
            int need = GetNeedelStroke_LC2030(trayNo);
            rackMsg = string.Format(Properties.Resources.DataAuditTrailFormat_RackInfo_MP, rackName, need);
            enRackMsg = string.Format(GetEnString("DataAuditTrailFormat_RackInfo_MP"), enRackName, need);
            string tvMessage = message + rackMsg;
            string tvEnMessage = enMessage + enRackMsg;

            // The audit text is sent through NotifyControlError with the audit-trail entry code,
            // not as an error.
            NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, tvMessage, tvEnMessage);
        }

        private void GetRackName_LC2030(int trayNo, out string rackName, out string enRackName)
        {
            rackName = string.Empty;
            enRackName = string.Empty;

            // Trays outside 1 to 4 leave both names empty.
            if (trayNo < 1 || 4 < trayNo)
            {
                return;
            }

            int rackID = (int)SILRack.RACKID_LC2030_NONE;
            // The rack ID is taken from the live monitor record, not from status data, using the
            // same side mapping.
            if (_configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackID = _cbm.Mon.LRACKID;
                        break;
                    case 3:
                    case 4:
                        rackID = _cbm.Mon.RRACKID;
                        break;
                    default:
                        break;
                }
            }
            else // EnumRackOrder.RowMajor
            {
                switch (trayNo)
                {
                    case 1:
                    case 3:
                        rackID = _cbm.Mon.LRACKID;
                        break;
                    case 2:
                    case 4:
                        rackID = _cbm.Mon.RRACKID;
                        break;
                    default:
                        break;
                }
            }

            // Rack IDs without a case leave both names empty, and the audit message then shows an
            // empty rack name.
            switch (rackID)
            {
                case (int)SILRack.RACKID_LC2030_1ML:
                    rackName = Properties.Resources.RackName_1ML;
                    enRackName = GetEnString("RackName_1ML");
                    break;
                case (int)SILRack.RACKID_LC2030_4ML:
                    rackName = Properties.Resources.RackName_4ML;
                    enRackName = GetEnString("RackName_4ML");
                    break;
                case (int)SILRack.RACKID_LC2030_1P5ML:
                    rackName = Properties.Resources.RackName_1P5ML;
                    enRackName = GetEnString("RackName_1P5ML");
                    break;
                case (int)SILRack.RACKID_LC2030_MTP96:
                    rackName = Properties.Resources.RackName_MTP96;
                    enRackName = GetEnString("RackName_MTP96");
                    break;
                case (int)SILRack.RACKID_LC2030_MTP384:
                    rackName = Properties.Resources.RackName_MTP384;
                    enRackName = GetEnString("RackName_MTP384");
                    break;
                case (int)SILRack.RACKID_LC2030_DWP96:
                    rackName = Properties.Resources.RackName_DWP96;
                    enRackName = GetEnString("RackName_DWP96");
                    break;
                case (int)SILRack.RACKID_LC2030_DWP384:
                    rackName = Properties.Resources.RackName_DWP384;
                    enRackName = GetEnString("RackName_DWP384");
                    break;
                default:
                    break;
            }
        }

        private int GetNeedelStroke_LC2030(int trayNo)
        {
            // Trays outside 1 to 4 give a stroke of 0.
            if (trayNo < 1 || 4 < trayNo)
            {
                return 0;
            }

            byte rackDef = 0;
            if (_configData.RackOrder == ConfigData.EnumRackOrder.ColumnMajor)
            {
                switch (trayNo)
                {
                    case 1:
                    case 2:
                        rackDef = _cbm.Mon.LRACKDEF;
                        break;
                    case 3:
                    case 4:
                        rackDef = _cbm.Mon.RRACKDEF;
                        break;
                    default:
                        break;
                }
            }
            else // EnumRackOrder.RowMajor
            {
                switch (trayNo)
                {
                    case 1:
                    case 3:
                        rackDef = _cbm.Mon.LRACKDEF;
                        break;
                    case 2:
                    case 4:
                        rackDef = _cbm.Mon.RRACKDEF;
                        break;
                    default:
                        break;
                }
            }

            int needle = 0;
            // The side's rack definition byte is looked up in the connection's rack table. The
            // first matching ID gives the needle stroke; no match leaves 0.
            foreach (RckDef rack in _cbm.Rck.Rack)
            {
                if (rackDef == rack.ID)
                {
                    needle = rack.NDLSTK;
                    break;
                }
            }

            return needle;
        }

        private void SetEnvPar()
        {
            // Config booleans become 1 or 0 bytes on the connection; the volume becomes a float
            // and the needle stroke a byte.
            _cbm.SyncInj = _configData.SynchronizeInjectionWithExternalInput;
            _cbm.DelayVol = (float)_configData.DelayCorrectionVolume;
            _cbm.UseSVial = (byte)(_configData.UseSmallVialMode ? 1 : 0);
            _cbm.SVialNdstk = (byte)(_configData.DepressurizationNeedleStroke);
            _cbm.Silent = (byte)(_configData.UseSilentMode ? 1 : 0);
            _cbm.FastInj = (byte)(_configData.UseFastInjectionMode ? 1 : 0);
        }

        private void SetSystemCheckParameters()
        {
            // Copies the system-check limits from config into the connection's check parameter
            // block.
            _cbm.ChkPar.SILNINJ = (uint)_configData.SystemCheck_MaxNumberOfNeedleSeal;
            _cbm.ChkPar.SILNINJ = (uint)_configData.SystemCheck_MaxNumberOfUsingNeedle;
            _cbm.ChkPar.SILNLPV = (uint)_configData.SystemCheck_MaxNumberOfSampleLoop;
            _cbm.ChkPar.SILNVLR = (uint)_configData.SystemCheck_HighPressureValveRotations;
            _cbm.ChkPar.SILNVLRST = (uint)_configData.SystemCheck_HighPressureValveStatorUsed;
            _cbm.ChkPar.SILNLPV = (uint)_configData.SystemCheck_LowPressureValveRotations;
            _cbm.ChkPar.SILNLPVST = (uint)_configData.SystemCheck_LowPressureValveStatorUsed;
        }

        #endregion

        #region Resource Control

        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Every write through the method resources is refused; method values change only
            // through the direct-control path below.
            return UCResourceResult.AccessDenied; // The method parameters cannot be write through Analytical Solution.
        }

        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // A busy device refuses before the resource ID is checked. A missing connection passes
            // here but is refused as Unavailable in SetMethodProperty.
            if (_cbm != null && _cbm.IsBusy)// The direct control panel cannot control the device in busy state
            {
                return UCResourceResult.AccessDenied;
            }

            // Only the "method" resource can be written; any other resource ID gets Unavailable.
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }
            return SetMethodProperty(value);
        }

        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // Checks run in order: property whitelist, then the connection, then the key lock, so
            // a non-whitelisted ID is refused even while offline.
            IUCResourceResult result = CheckDirectControlProperty(value.ID);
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

            // The change is applied to a clone, so a failed SetValue leaves _methodData untouched.
            // The old value is read before the change for the audit entry.
            MethodData md = (MethodData)_methodData.Clone();

            IUCKeyValue oldValue;
            IUCKeyIdentification keyInfo = _methodManager.GetDescription(value.ID);
            _methodManager.GetValue(md, value.ID, out oldValue);
            IUCResourceResult retGetValue = _methodManager.SetValue(md, value);
            if (retGetValue.ResourceResult != EResourceResult.OK)
            {
                return retGetValue;
            }

            // The whole SIL list is rebuilt from the clone and sent, though only one property
            // changed. Only the SIL-backed fields are then copied into _methodData through
            // SetSilPar.
            List<SilPar> parList = CreateSilPar(md);
            _cbm.SetSilPar(parList);
            SetSilPar(_methodData, parList);

            //Data Audit Trail
            if (NeedsOutoputAuditLog(value.ID))
            {
                // The audit entry is written only while the connection is up and the system is
                // ready for a run.
                OutputAuditLog(GetLabel(), GetEnLabel(), keyInfo, oldValue, value, _resourceManager);
            }

            return UCResourceResult.OK;
        }

        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Reads accept the same resource and property whitelist as writes, and return the
            // mirrored value rather than querying the device.
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            IUCResourceResult result = CheckDirectControlProperty(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        private IUCResourceResult CheckDirectControlProperty(string id)
        {
            // Only the cooler temperature and the two rack temperature-control switches are open
            // to direct control.
            if (id == "CoolerTemperature" ||
                id == "RackL_UseTemperatureControl" ||
                id == "RackR_UseTemperatureControl")
            {
                return UCResourceResult.OK;
            }
            else
            {
                return UCResourceResult.Unavailable;
            }
        }
        private bool NeedsOutoputAuditLog(string id)
        {
            // The property ID is not used; the decision rests only on the connection and
            // readiness, and the caller has already checked that _cbm is not null.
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
            return ComponentName.SAMPLER;
        }

        private string GetEnLabel()
        {
            // The sampler name is fetched with the invariant culture, giving the resource's
            // neutral text next to the localized label.
            return ComponentName.ResourceManager.GetString("SAMPLER", System.Globalization.CultureInfo.InvariantCulture);
        }

        private string GetEnString(string name, System.Resources.ResourceManager manager = null)
        {
            // Without a manager, the invariant text comes from this assembly's Resources.
            if (manager == null) manager = Properties.Resources.ResourceManager;
            return manager.GetString(name, System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region Action Control

        internal bool Purge()
        {
            // The purge bit is read before the command. If a purge is already running, the same
            // Purge call is logged as an abort, otherwise as a start.
            bool purgeAbort = (_cbm.Mon.STATUS1 & (uint)SIL_STATUS1.PUREXEC) == (uint)SIL_STATUS1.PUREXEC;

            if (_cbm.Purge())
            {
                if (purgeAbort)
                {
                    AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "PurgeAbort");
                }
                else
                {
                    AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "PurgeStart");
                }

                return true;
            }

            return false;
        }

        internal bool Rinse()
        {
            // While a forced rinse is running, Rinse returns false with no command and no log
            // entry.
            if ((_cbm.Mon.SILST & ((int)SIL_SILST.FORCE_RINSE)) == ((int)SIL_SILST.FORCE_RINSE))
            {
                return false;
            }

            if (_cbm.Rinse())
            {
                AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "RinseStart");
                return true;
            }

            return false;
        }
        #endregion

        #region Implementation of UCIFBase (Serializer)

        /// <summary>
        /// This method must be overridden in the inheritance class to construct the serializer for the configuration object.
        /// </summary>
        /// <returns>configuration data serializer</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Each serializer is the static one on its data class.
            return ConfigData.Serializer;
        }

        /// <summary>
        /// This method must be overridden in the inheritance class to construct the serializer for the method object.
        /// </summary>
        /// <returns>method data serializer</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>
        /// This method must be overridden in the inheritance class to construct the serializer for the status object.
        /// </summary>
        /// <returns>status data serializer</returns>
        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }
        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Implementation of IDisposable.Dispose
        /// </summary>
        /// <param name="disposing">whether also dispose managed area</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached and the connection dropped before base disposal, so a later
            // monitor event no longer reaches UpdateStatusData.
            if (_cbm != null)
            {
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.MonitorDataReceived -= UpdateStatusData;
                _cbm = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Fields

        private ConfigResources _configResources;

        private MethodResources _methodResources;

        private StatusResources _statusResources;

        private ResourceRequestHandler _resourceRequestHandler;

        private ActionRequestHandler _actionRequestHandler;

        private TraceRunInfo _traceInfo;

        private StatusParams _statusParams;

        /// <summary>
        /// This is the LC2030 connection set by SetCbm and cleared by Dispose; most device paths
        /// use it without a null check.
        /// </summary>
        private ICbmConnection_LC2030 _cbm;

        /// <summary>
        /// The module's configuration number from ConnectModule, -1 until then; it is used by StInf
        /// and SetProgram.
        /// </summary>
        private int _cnfNo;

        private EDeviceRunStates _systemRunState;

        /// <summary>
        /// This manager is passed to OutputAuditLog for direct-control audit entries.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager = Resources.NamedStrings.ResourceManager;

        /// <summary>
        /// Holds status-log slots indexed by trace number - 1, so only traces 1 and 2 are valid in
        /// GetStatusLogIndex.
        /// </summary>
        private static readonly int[] STLOGTABLE = new int[] { 5, 12 };

        /// <summary>
        /// Holds monitor buffer indexes for traces 1 and 2, read by GetMonitorTraceIndex.
        /// </summary>
        private static readonly int[] MONITORTABLE = new int[] { MDBufMon.INDEX_MONITOR_SILT, MDBufMon.INDEX_MONITOR_RSILT };
        #endregion
    }
}
