#region Using directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Xml.Serialization;
using System.Linq;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
#endregion Using directives

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// The Control Interface for CO20A Oven Thermo Kit device.
    /// </summary>
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData,
        ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        #region Private field and properties
        #region Delegate field
        /// <summary>
        /// User Control Resources for "config"
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// User Control Resources for "method"
        /// </summary>
        private MethodResources _methodResources;

        /// <summary>
        /// User Control Resources for "status"
        /// </summary>
        private StatusResources _statusResources;

        /// <summary>
        /// Resource Request handler for "direct_control"
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;

        /// <summary>
        /// Action Request handler for "direct_control"
        /// </summary>
        private ActionRequestHandler _actionRequestHandler;
        #endregion Delegate field

        #region Module common field and property
        /// <summary>
        /// Module trace information
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// Cbm connection
        /// </summary>
        private ICbmConnection _cbm;
        internal ICbmConnection CbmConnection
        {
            get { return _cbm; }
        }

        /// <summary>
        /// ResourceManager
        /// </summary>
        private ResourceManager _resourceManager = Resources.NamedStrings.ResourceManager;
        #endregion Module common field and property

        #region Device parameter
        /// <summary>
        /// Method parameters
        /// </summary>
        private MethodParams _methodParams;

        /// <summary>
        /// Status parameters
        /// </summary>
        private StatusParams _statusParams;
        #endregion Device parameter

        #region Etc field
        /// <summary>
        /// timetable No. of module parameter
        /// </summary>
        private int _cnfNo;

        /// <summary>
        /// Action code reported when the module configuration is not correct.
        /// </summary>
        private const UCControlException.UCActions CONFIG_ERROR_ACTION =
            unchecked((UCControlException.UCActions)0x8A001001);
        #endregion
        #endregion Private field and properties

        #region ControlIF Constructor
        /// <summary>
        /// Initialize a new instance of the ControlIF class. 
        /// </summary>
        public ControlIF()
        {
            // Delegate field.
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;
            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            this._methodResources.CheckSetValueHandle = this.CheckSetMethodProperty;
            this._methodResources.SetValueHandle = this.SetMethodProperty;
            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            this._statusResources.DataSource = this._statusData;
            this._resourceRequestHandler =
                new ResourceRequestHandler(this.SetDirectControlProperty, this.GetDirectControlProperty);
            this._actionRequestHandler = new ActionRequestHandler(this);

            // Module common field and property
            this._traceInfo = new TraceRunInfo();

            // Device parameter
            this._methodParams = new MethodParams();
            this._statusParams = new StatusParams();

            // Etc field
            this._cnfNo = -1;
        }
        #endregion ControlIF Constructor

        #region Implementation of UCControlBase
        /// <summary>
        /// Can override this method if responsive process need when start initialization.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            this.CheckDeviceConfig();
        }
        #endregion Implementation of UCControlBase

        #region Overrides of UCControlIFBase
        /// <summary>
        /// Performs additional responses when the config property is assigned a value. 
        /// If no modifications are necessary, this method can be deleted.
        /// </summary>
        /// <param name="data">The value assigned to the config property.</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // Reload the configuration property description when the model is changed.
            if (!(this._configManager.DescriptionLoaded) || 
                data.Model != this._configManager.Model)
            {
                // The model is stored before the description is loaded, because the loaded
                // description depends on the model; the reload also happens on the first call,
                // when nothing has been loaded yet.
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }

            // This reads the stored config field rather than the argument, so it relies on the
            // base class having already assigned the new data before calling this override.
            this._methodParams.Model = this._configData.Model;
            this._methodParams.Initialize();
            this._statusParams.Initialize();
        }

        /// <summary>
        /// Performs additional responses when the config property is changed. 
        /// If no modifications are necessary, this method can be deleted.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            this._configResources.DataSource = this._configData;
            // Model and valve flag are set before the method description is loaded, so that the
            // method properties offered match the configured hardware.
            this._methodManager.Model = this._configData.Model;
            this._methodManager.Valve_Installed = this._configData.Valve_Installed;
            this._methodManager.LoadPropertyDescription();

            this._statusManager.LoadPropertyDescription();

            // The trace info needs the new config before it is notified, and monitor buffering is
            // set up again afterwards so that the device buffers follow the trace count.
            this._traceInfo.Config = this._configData;
            // trace callback
            this._traceInfo.NotifyConfigChange();

            this.SetupMonitorTrace();
        }

        /// <summary>
        /// Performs additional responses when the method property is changed. 
        /// If no modifications are necessary, this method can be deleted.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Set UCResouce again because a method object is changed.
            _methodResources.DataSource = this._methodData;

            // SetTraceInfo().
            this._traceInfo.Method = this._methodData;
            // Trace callback.
            this._traceInfo.NotifyMethodChange();
        }

        /// <summary>
        /// Can check the config registered in the device.
        /// </summary>
        private void CheckDeviceConfig()
        {
            // The configured valve setting must match what the device itself reports; a nonzero
            // valve value from the device counts as installed, and any mismatch stops
            // initialization with a configuration error rather than running with a wrong valve
            // setup.
            LcnfOp moduleInfo = _cbm.Cnf.OpInf;
            bool devValveInstalled = (moduleInfo.OvenA_valveL != 0);
            if (devValveInstalled != _configData.Valve_Installed)
            {
                string errMessage = Properties.Resources.ErrorMessage_DifferentRvSetting;
                string message = string.Format("{0} ({1})", 
                    Calvetix.LCDriver.CommonData.Resources.MessageString.ConfigNotCorrect, errMessage);
                // The configuration error action code is reused here so that callers see the same
                // action for a valve mismatch as for a failed module connection in SetCbm.
                throw ExceptionHelper.CreateUCControlException(CONFIG_ERROR_ACTION, message, true);
            }
        }

        /// <summary>
        /// A request to write the method data to the device is made.
        /// If there a constraint by the module (Status managerment etc.),
        /// return the processing result of the genuine request according to it.
        /// </summary>
        /// <param name="data">The value assigned to the method property.</param>
        /// <param name="newMethod">The flag which indicates new method whether work.</param>
        /// <returns>true when the method is downloaded; otherwise, false.</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // In an overlap injection, the Method is an invariable.
            if (_cbm.EnableOverlapInjection && !newMethod) {
                // With overlap injection enabled, only a new method may be downloaded; a resend of
                // the current method is refused and reported as not downloaded.
                return false;
            }

            // Set LCParams.
            var paramList = _methodParams.GetLCParams(data);
            // Parameters go to the device first and are only then written back into the driver's
            // method copy, so the driver state reflects what was sent.
            _cbm.SetParameters(paramList);
            _methodParams.SetLCParams(_methodData, paramList);

            // Without a time program only the parameters are sent, and the driver keeps whatever
            // time program it held before.
            if (data.TimeProgram != null)
            {
                // Create program tables.
                LPRG prog = LPRGHelper.CreateProgram(data.TimeProgram);
                // The program is written under the table number returned by ConnectModule; until
                // SetCbm has succeeded that number stays -1.
                _cbm.SetProgram(_cnfNo, prog);
                // Register the defining table of the time program.
                _methodData.TimeProgram = data.TimeProgram;
            }

            return true;
        }

        /// <summary>
        /// Performs the waiting preparations to start the run.
        /// For the oven, setup status logging buffers.
        /// </summary>
        protected override void OnReadyForRun()
        {
            // Trace numbers are 1-based, so the loop runs from 1 up to and including the count,
            // and each number is mapped to a status log buffer index.
            for (int no = 1; no <= this._traceInfo.NumAuxTraces; no++)
            {
                _cbm.SetupStatusLog(GetStatusLogIndex(no), true);
            }
        }

        /// <summary>
        /// Can realize the response corresponding to the custom request.
        /// </summary>
        /// <param name="xmlRequest">The custom request.</param>
        /// <returns>The custom response in XML format string.</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            #region [Obtain request.]
            // (Check input xml can be deserialized.)
            var dataSerializer = ControlRequest.Serializer;
            // CanDeserialize moves the reader forward, so a second reader is created below for the
            // real deserialization.
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlRequest));
            if (!dataSerializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            // (Obtain request.)
            ControlRequest request
                = dataSerializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(xmlRequest))) as ControlRequest;
            #endregion [Obtain request.]

            #region [Response]
            // [ResourceRequest RM_GET ] (optional)
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                // The control if overrides autometically if present a property set in user control resources.
                // The control if fowards the request to the that of it's parent module form if
                // does not have the filed type(defines as "false" in ucresource.config AllowCustomFields).
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            // [ResourceRequest RM_SET ] (optional)
            if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                // The control if overrides autometically if execute those tasks
                // and the settled method pass validation of the Check method in the UCResourceSet class.
                // The control if fowards the request to the that of it's parent module form if
                // does not have the filed type(defines as "false" in ucresource.config AllowCustomFields).
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            // [ResourceRequest SetOvenTemperature] (optional)
            if (request.Command == EnumActionCommand.SetOvenTemperature.ToString())
            {
                // A command with no payload is rejected with the same invalid request error as
                // malformed XML.
                if (string.IsNullOrEmpty(request.Data))
                {   // request dose not have method data.
                    throw ExceptionHelper.CreateArgumentException(
                        Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
                }

                // Check data.
                var argSerializer = SetOvenTempRequest.Serializer;
                var argReader = System.Xml.XmlReader.Create(new System.IO.StringReader(request.Data));
                if (!argSerializer.CanDeserialize(argReader))
                {   // Can not deserialize argument.
                    throw ExceptionHelper.CreateArgumentException(
                        Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
                }
                // Obtain data.
                SetOvenTempRequest data =
                    argSerializer.Deserialize(argReader) as SetOvenTempRequest;

                // The control if overrides autometically if execute those tasks
                // and the settled method pass validation of the Check and Set methods in the OvenActionRequest class.
                // The control if fowards the request to the that 
                // of it's parent module form if does not have any functions.
                return this._actionRequestHandler.SetOvenTemperature(data);
            }
            // [ResourceRequest SetMaximumTemperature] (optional)
            if (request.Command == EnumActionCommand.SetMaximumTemperature.ToString())
            {
                if (string.IsNullOrEmpty(request.Data))
                {   // request dose not have method data.
                    throw ExceptionHelper.CreateArgumentException(
                        Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
                }

                // Check data.
                var argSerializer = SetMaxTempRequest.Serializer;
                var argReader = System.Xml.XmlReader.Create(new System.IO.StringReader(request.Data));
                if (!argSerializer.CanDeserialize(argReader))
                {   // Can not deserialize argument.
                    throw ExceptionHelper.CreateArgumentException(
                        Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
                }
                // Obtain data.
                SetMaxTempRequest data =
                    argSerializer.Deserialize(argReader) as SetMaxTempRequest;

                // The control if overrides autometically if execute those tasks
                // and the settled method pass validation of the Check and Set methods in the OvenActionRequest class.
                // The control if fowards the request to the that 
                // of it's parent module form if does not have any functions.
                return this._actionRequestHandler.SetMaxTemperature(data);
            }
            // [ResourceRequest SetValvePosition] (optional)
            if (request.Command == EnumActionCommand.SetValvePosition.ToString())
            {
                if (string.IsNullOrEmpty(request.Data))
                {   // request dose not have method data.
                    throw ExceptionHelper.CreateArgumentException(
                        Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
                }

                // Check data.
                var argSerializer = SetValvePositionRequest.Serializer;
                var argReader = System.Xml.XmlReader.Create(new System.IO.StringReader(request.Data));
                if (!argSerializer.CanDeserialize(argReader))
                {   // Can not deserialize argument.
                    throw ExceptionHelper.CreateArgumentException(
                        Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
                }
                // Obtain data.
                SetValvePositionRequest data =
                    argSerializer.Deserialize(argReader) as SetValvePositionRequest;

                // The control if overrides autometically if execute those tasks
                // and the settled method pass validation of the Check and Set methods in the OvenActionRequest class.
                // The control if fowards the request to the that 
                // of it's parent module form if does not have any functions.
                return this._actionRequestHandler.SetValvePosition(data);
            }
            // No list commands
            {   
                // Return an "unknown request" error.
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                // Any command not matched above gets an unknown ID result instead of an exception.
                return ResponseStringCreator.CreateResultString(request.Command, result);
            }
            #endregion [Response]
        }
        #endregion Overrides of UCControlIFBase

        #region Overrides of UCControlIFBase (Aux trace process)
        /// <summary>
        /// Notify to the user control the total count of monitor trace.
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return this._traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// Returns the no.(traceNumber) monitor trace info to the user control.
        /// </summary>
        /// <param name="traceNumber">The serial number of the trace. (1-n)</param>
        /// <returns></returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers start at 1 while the list starts at 0; trace 1 maps to element 0.
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// Notify the user control the monitor trace data.
        /// </summary>
        /// <param name="traceNumber">The serial number of the trace. (1-n)</param>
        /// <param name="time">The time data.</param>
        /// <param name="monitorData">The monitor data.</param>
        /// <param name="containsStart">Indicates if this trace contains a GLP start timing.</param>
        /// <param name="startIndex">Specifies the index in time and auxData of the point at which the GLP start timing occurs.</param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData,
            out bool containsStart, out int startIndex)
        {
            // Get curve data. In demo no CBM link is handed to the module: it has no monitor data then (empty traces).
            if (_cbm == null) { time = new double[0]; monitorData = new double[0]; containsStart = false; startIndex = 0; return; }
            _cbm.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, 
                out containsStart, out startIndex);
        }

        /// <summary>
        /// Convert traceNumber to the index of monitor trace.
        /// </summary>
        /// <param name="traceNumber">The serial number of the trace. (1-n)</param>
        /// <returns>Monitor trace index.</returns>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            // Trace 1 is the oven temperature buffer and trace 2 the room temperature buffer; a
            // trace number above the table length throws.
            return MONITORTABLE_A[traceNumber - 1];
        }

        /// <summary>
        /// Eanble monitor buffering.
        /// </summary>
        private void SetupMonitorTrace()
        {
            // Config may arrive before a connection is set; SetCbm calls this again once the
            // connection exists.
            if (_cbm == null)
            {
                return;
            }

            for (int no = 1; no <= this._traceInfo.NumMonitorTraces; no++)
            {
                _cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(no), true);
            }
        }

        /// <summary>
        /// Notify to the user control the total count of auxilary trace.
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// Notify the user control the auxilary trace data.
        /// </summary>
        /// <param name="traceNumber">The serial number of the trace. (1-n)</param>
        /// <param name="time">The time data.</param>
        /// <param name="data">The aux data.</param>
        /// <param name="endOfData"> The aux data given to this parameter orders the user control to stop plotting the curve.</param>
        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            _cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
        }

        /// <summary>
        /// Convert traceNumber to the index of status log buffer.
        /// </summary>
        /// <param name="traceNumber">The serial number of the trace. (1-n)</param>
        /// <returns>Status log index</returns>
        private int GetStatusLogIndex(int traceNumber)
        {
            // Trace 1 uses status log buffer 3 and trace 2 uses buffer 4.
            return STLOGTABLE_A[(traceNumber - 1)];
        }

        /// <summary>
        /// Will be called when the system stop time is changed.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _traceInfo.StopTime = SystemStopTime;
            }
            else
            {
                // A zero system stop time means none was given, so the stop time is derived from
                // the time program instead.
                if (Math.Abs(SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon)
                {
                    // For example, if the last program step is at 10 minutes, the result is 10
                    // plus the default stop time.
                    double updatedStopTime = GetUpdatingStopTime();

                    // The device keeps stop time in different units from minutes, hence the
                    // conversion; the device value is only raised here and never lowered.
                    if (UnitConverter.MIN2CMIN(updatedStopTime) < _cbm.StopTime)
                    {
                        _traceInfo.StopTime = updatedStopTime;
                    }
                    else
                    {
                        _cbm.StopTime = UnitConverter.MIN2CMIN(updatedStopTime);
                        _traceInfo.StopTime = updatedStopTime;
                    }
                }
                else
                {
                    _traceInfo.StopTime = SystemStopTime;
                }
            }
        }

        /// <summary>
        /// Updating StopTime to the user control.
        /// </summary>
        /// <returns>Updated StopTime value.</returns>
        private double GetUpdatingStopTime()
        {
            // With no time program at all, the default stop time is used as it stands.
            if (_methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0)
            {
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }

            return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }
        #endregion Overrides of UCControlIFBase (Aux trace process)

        #region [Communication processing.]
        #region UCControlIFBase abstract members (Implementation UCResource)
        /// <summary>
        /// Get the UCResouce object for use by config.
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        /// <summary>
        /// Get the UCResouce object for use by method.
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

        /// <summary>
        /// Get the UCResouce object for use by status.
        /// </summary>
        protected override IUCResources StatusResources
        {
            get { return this._statusResources; }
        }
        #endregion UCControlIFBase abstract members (Implementation UCResource)

        #region Overrides of UCControlIFBase (Profile management)
        /// <summary>
        /// Returs the serializer object for ConfigData class.
        /// </summary>
        /// <returns>XmlSerializer object for ConfigData</returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Returns the serializer object for MethodData class.
        /// </summary>
        /// <returns>XmlSerializer object for MethodData</returns>
        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>
        /// Returs the serializer object for StatusData class.
        /// </summary>
        /// <returns>XmlSerializer object for StatusData</returns>
        protected override System.Xml.Serialization.XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }
        #endregion Overrides of UCControlIFBase (Profile management)
        #endregion [Communication processing.]

        #region [Direct Command]
        #region Set Direct Control
        /// <summary>
        /// Set Oven temperature to the module.
        /// </summary>
        /// <param name="ovenTempRequest"></param>
        /// <returns>Result to the user control.</returns>
        internal IUCResourceResult SetOvenTempeature(SetOvenTempRequest ovenTempRequest)
        {
            // [Check free]
            var resultList = new List<IUCResourceResult>();
            // Temperature control is switched first, because the temperature check reports the
            // value as unavailable while control is off.
            resultList.Add(this.SetUseTempeature(ovenTempRequest.UseTemperatureControl));
            // When control is turned off, no temperature value is sent at all.
            if (ovenTempRequest.UseTemperatureControl)
            {
                resultList.Add(this.SetOvenTempValue(ovenTempRequest.OvenTemp));
            }

            // [ResourceResult]
            IUCResourceResult result = UCResourceResult.OK;
            // One failing step fails the whole request, but a step that already succeeded is not
            // undone.
            if (resultList.Count(x => x.ResourceResult != EResourceResult.OK) != 0)
            {
                // Error
                string msg = string.Format(Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.SetOvenTemperature.ToString());
                result = UCResourceResult.Create(EResourceResult.Unavailable, msg);
            }
            else
            {
                // OK
                result = UCResourceResult.OK;
            }

            return result;
        }

        /// <summary>
        /// Set UseTempeature.
        /// </summary>
        /// <param name="useTemperature">UseTemperature value.</param>
        /// <returns>Result.</returns>
        private IUCResourceResult SetUseTempeature(bool useTemperature)
        {
            KeyValueBool valueId = new KeyValueBool();
            valueId.ID = "UseTemperatureControl";
            valueId.Value = useTemperature;

            return SetMethodProperty(valueId);
        }

        /// <summary>
        /// Set Oven temperature value.
        /// </summary>
        /// <param name="ovenTemp">Oven temperature value.</param>
        /// <returns>Result.</returns>
        private IUCResourceResult SetOvenTempValue(double ovenTemp)
        {
            KeyValueDouble valueId = new KeyValueDouble();
            valueId.ID = "Temperature";
            valueId.Value = ovenTemp;

            return SetMethodProperty(valueId);
        }

        /// <summary>
        /// Set Max temperature to the module.
        /// </summary>
        /// <param name="maxTemp"></param>
        /// <returns>Result.</returns>
        internal IUCResourceResult SetMaxTemp(double maxTemp)
        {
            // [Check free]

            // [ResourceResult]
            // (Save request temperature)
            KeyValueDouble valueId = new KeyValueDouble();
            valueId.ID = "MaximumTemperatureLimit";
            valueId.Value = maxTemp;

            return SetMethodProperty(valueId);
        }

        /// <summary>
        /// Set Valve Position.
        /// </summary>
        /// <param name="valvePosition">Valve position value.</param>
        /// <returns>Result.</returns>
        internal IUCResourceResult SetValvePosition(string valvePosition)
        {
            // [ResourceResult]
            // (Save request valve position)
            KeyValueString valueId = new KeyValueString();
            valueId.ID = "ValvePosition";
            valueId.Value = valvePosition;

            return SetMethodProperty(valueId);
        }
        #endregion Set Direct Control
        #endregion [Direct Command]

        #region [Etc]
        #region Dispose method
        /// <summary>
        /// Releases the unmanaged resources used by the System.ComponentModel.Component and
        /// optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resource;
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (_cbm != null)
            {
                // Handlers are detached so that the connection no longer calls into a disposed
                // control.
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.MonitorDataReceived -= UpdateStatusData;
                _cbm = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Array Index
        // Status logging buffer index.
        private static readonly int[] STLOGTABLE_A = new int[] 
        {
            3,
            4
        };
        // Monitor buffering buffer index.
        private static readonly int[] MONITORTABLE_A = new int[]
        {
            MDBufMon.INDEX_MONITOR_OVENT,
            MDBufMon.INDEX_MONITOR_ROOMT
        };
        #endregion Array Index
        #endregion [Etc]

        #region [Implementation ICbmModule]
        /// <summary>
        /// Sets the CBM connection object to this module.
        /// </summary>
        /// <param name="cbm">The connection to the CBM.</param>
        public void SetCbm(ICbmConnection cbm)
        {
            // LCParameter setting.
            _cnfNo = cbm.ConnectModule(EnumComponentID.OVEN, 0, new string[] {string.Empty});
            // A negative table number means the module could not be connected; the old connection
            // and its handlers are left unchanged in that case.
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(CONFIG_ERROR_ACTION, 
                    Calvetix.LCDriver.CommonData.Resources.MessageString.IllegalConfig, true);
            }

            // CbmConnection setting.
            if (this._cbm != null)
            {
                // Handlers are detached from the previous connection so that setting a connection
                // again does not deliver events twice.
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.MonitorDataReceived -= UpdateStatusData;
            }
            _cbm = cbm;
            _cbm.CbmCommErrorEvent += OnCbmCommError;
            _cbm.MonitorDataReceived += UpdateStatusData;

            // This reads the config data, so config must already be set before SetCbm is called.
            this.SetSystemCheckParameters();

            // Monitor buffering setting.
            this.SetupMonitorTrace();
        }

        /// <summary>
        /// Indicates whether or not this module is an instance of SYSCON module.
        /// </summary>
        public bool IsSyscon { get { return false; } }

        /// <summary>
        /// Connection address.
        /// </summary>
        public string Address
        {
            get 
            {
                if (this._configData != null && 
                    this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }
                else
                {
                    return null;
                }               
            }
        }

        /// <summary>
        /// Connection subaddress.
        /// </summary>
        public string SubAddress
        {
            get
            {
                if (this._configData != null &&
                    this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The type of connection (I2C/TCP).
        /// </summary>
        public string ConnectionType
        {
            get
            {
                if (this._configData != null &&
                    this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Indicates whether or not a demo mode.
        /// </summary>
        public bool DemoMode { get { return false; } }

        /// <summary>
        /// An event that clients can use to be notified whenn the
        /// communication error occurred (cbm port1).
        /// </summary>
        /// <param name="code">An error code.</param>
        private void OnCbmCommError(int code)
        {
            // Any communication error takes the device offline, whatever the error code.
            OfflineDevice();
        }
        #endregion [Implementation ICbmModule]

        #region [Monitor buffer handling]
        /// <summary>
        /// The monitor data update event handler.
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor updates that arrive before device initialization has finished are ignored,
            // so no state is reported too early.
            if (!DeviceInitialized)
            {
                return;
            }
            // Each monitor update marks the device online and ready, undoing an earlier offline
            // from a communication error.
            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            DeviceReadyState = EDeviceReadyStates.eReady;

            // DeviceErrorState;
            uint sys1 = _cbm.Mon.STATUS1;
            DeviceErrorState = ((sys1 & LMON.STATUS1_ERROR) != 0) ?
                                 EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;

            // DeviceRunState
            DeviceRunState = ((sys1 & LMON.STATUS1_RUN) != 0) ?
                                EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            // (Update)
            this._statusParams.UpdateValues(this._statusData, _cbm);


            // Ready for Run: Set the status according to the MODULE_STATUS flag.
            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsReady = _cbm.IsReady;
            _statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;
        }
        #endregion [Monitor buffer handling]

        #region Check and Set methods (Original)
        /// <summary>
        /// Set system check parameter to the module.
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // The cast to unsigned turns a negative configured rotation count into a very large
            // number.
            _cbm.ChkPar.ACTOLVLV = (uint)_configData.SystemCheck_RotaryValveRotations;
        }
        #endregion Check and Set methods (Original)

        #region Method for the direct control.
        /// <summary>
        /// The Check method of the set method (Direct control).
        /// </summary>
        /// <param name="value">The method value to set. (ID of the storage object is defined in the method to be set.)</param>
        /// <returns>UCResourceResult object.</returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Access denied (with an error dialog that describes the access denial).
            return UCResourceResult.AccessDenied;
        }

        /// <summary>
        /// Set the parameter with the Resource Request(RM_SET) for Direct Control
        /// </summary>
        /// <param name="resourceID">A target resource ID.</param>
        /// <param name="value">The data to set.</param>
        /// <returns>UCResourceResult object.</returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // [Check processing of sharing property]
            // During the injection action, GLP information devices, enables the operation 
            // only when a flow rate, oven temperature, pump parameters are settable.
            if (this._cbm != null && this._cbm.IsBusy)
            {   // Access denied
                return UCResourceResult.AccessDenied;
            }

            // [SetValue processing]
            switch (resourceID)
            {
                case "method":
                    return this.SetMethodProperty(value);
                default:
                    // Unknown resource ID.
                    value = null;
                    return UCResourceResult.Unavailable;
            }
        }

        /// <summary>
        /// Set the value with the ResourceRequest.
        /// </summary>
        /// <param name="value">The data to set.</param>
        /// <returns>UCResourceResult object.</returns>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // [Check processing]
            IUCResourceResult result = this.CheckDirectControlProperty(value.ID);
            // The check runs against the current method, so a change made in this same request is
            // not yet seen by it.
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // Option module is not connected. 
            if (_cbm == null || !_cbm.Connected) {
                return UCResourceResult.Unavailable;
            }

            // It locks by the key of the device.
            if (_cbm.KeyLock) {
                return UCResourceResult.AccessDenied;
            }

            // [SetValue processing]
            // (Clone method data)
            MethodData method = (MethodData)this._methodData.Clone();
            // (Set value)
            IUCKeyValue prevValue;
            IUCKeyIdentification propertyDesc = _methodManager.GetDescription(value.ID);
            // The previous value is read before the change so that the audit log can record both
            // old and new values.
            this._methodManager.GetValue(method, value.ID, out prevValue);
            result = this._methodManager.SetValue(method, value);
            if (result.ResourceResult != EResourceResult.OK) {
                return result;
            }
            // (Convert to LC parameter)
            LCPAR param = this._methodParams.GetLCParam(value.ID, method);
            // A property with no matching device parameter is refused here, after the clone was
            // changed but before anything is sent.
            if (param == null)
            {
                return UCResourceResult.Unavailable;
            }
            // (Update the module to set)
            var paramList = new List<LCPAR>();
            paramList.Add(param);
            _cbm.SetParameters(paramList);
            // (Update driver methoddata)
            _methodParams.SetLCParams(this._methodData, paramList);

            // Output Audit trail log
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(),
                    propertyDesc, prevValue, value, _resourceManager);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Get the value with the Resource Request (RM_GET).
        /// </summary>
        /// <param name="resourceID">A target resource ID.</param>
        /// <param name="propertyID">The ID of the target object.</param>
        /// <param name="value">The obtained result data set in the object.</param>
        /// <returns>Obtaining result information.</returns>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            if (resourceID == "method")
            {
                IUCResourceResult checkResult;
                checkResult = this.CheckDirectControlProperty(propertyID);
                if (checkResult.ResourceResult != EResourceResult.OK)
                {
                    value = null;
                    return checkResult;
                }
                return this._methodManager.GetValue(this._methodData, propertyID, out value);
            }
            else
            {
                // Unknown resource ID.
                value = null;
                return UCResourceResult.Unavailable;
            }
        }
        #endregion Method for the direct control.

        #region Check logic method.
        /// <summary>
        /// Checking for the Exist and method of the property included in the method.
        /// </summary>
        /// <param name="id">The ID of the method property.</param>
        /// <returns>UCResourceResult object.</returns>
        private IUCResourceResult CheckDirectControlProperty(string id)
        {
            // [Exist check of property]
            switch (id)
            {
                // The valve position skips the parameter lookup below and is always accepted by
                // this check.
                case "ValvePosition":
                    return UCResourceResult.OK;
                case "Temperature":
                    // Temperature is unavailable while temperature control is off in the current
                    // method.
                    if (!_methodData.UseTemperatureControl)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    break;
            }

            // (Convert to LCParam)
            LCPAR param = _methodParams.GetLCParam(id, _methodData);
            if (param == null)
            {
                return UCResourceResult.Unavailable;
            }

            return UCResourceResult.OK;
        }
        #endregion Check logic method.

        #region Audit Trail
        /// <summary>
        /// To correspond to Audit Trail.
        /// </summary>
        /// <param name="id">The ID of the method property.</param>
        /// <returns>true when need output audit trail log; otherwise, false.</returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // Not connected.
            if (!_cbm.Connected)
            {
                return false;
            }

            // Not during the analysis.
            if (_statusData.SystemIsReadyForRun)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get this module's name.
        /// </summary>
        /// <returns>The module's name.</returns>
        private string GetLabel()
        {
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.OVEN;
        }

        /// <summary>
        /// Get this module's name.
        /// </summary>
        /// <returns>The module's name.</returns>
        private string GetEnLabel()
        {
            // The invariant culture name goes into the audit log next to the localized label, so
            // entries stay the same in any language.
            return Calvetix.LCDriver.CommonData.Resources.ComponentName.ResourceManager.GetString("OVEN", 
                System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Audit Trail
    }
}
