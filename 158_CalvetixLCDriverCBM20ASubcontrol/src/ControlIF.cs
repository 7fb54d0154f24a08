/*
 * Drives a subcontroller module over a CBM connection by adapting the universal-control base class
 * to it. The constructor ties the config, method and status resource objects to the base class's
 * property managers. It also routes method property sets through CheckSetMethodProperty and
 * SetMethodProperty. SetCbm needs config data to be present, because it registers the module using
 * the config's type and unit ID and then subscribes to comm-error and monitor events; monitor
 * updates then map status bits and parameters into status data. Downloads and single-property sets
 * convert method values to LCPAR lists, send them, and copy them back into the held method data.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CbmNet;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CBM20A.Subcontroller.Resources;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData
        , ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        /// <summary>
        /// Monitor index read as an unsigned 32-bit word in UpdateStatusData, where its bits 0x40
        /// and 0x04 set the error and run states.
        /// </summary>
        const int IDX_MON_STATUS1 = 587;

        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private ResourceRequestHandler _resourceRequestHandler;
        private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        private ICbmConnection _cbm;

        private MethodParams _methodParams;
        private StatusParams _statusParams;
        /// <summary>
        /// Module number returned by ConnectModule in SetCbm; it stays -1 until then and is passed
        /// to SetProgram when a time program is downloaded.
        /// </summary>
        private int _cnfNo;

        public ControlIF()
        {
            // Status resources are bound to _statusData here, while config and method resources
            // get their data source only when that data changes.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            _methodResources.CheckSetValueHandle = CheckSetMethodProperty;
            _methodResources.SetValueHandle = SetMethodProperty;
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;

            // The direct get and set delegates given here serve the property requests dispatched
            // by OnDoRequestResponse.
            _resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
            _methodParams = new MethodParams();
            _statusParams = new StatusParams();
            _cnfNo = -1;
        }

        #region Implements of UCControlIF

        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Config data is accepted only when it carries a device config.
            return configData.HasDeviceConfig;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Descriptions reload only on first load or when the model differs; resending the same
            // model reuses the loaded ones.
            if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
            {
                _configManager.Model = data.Model;
                _configManager.LoadPropertyDescription();
            }
            _methodParams.SVModel = _configData.SolenoidValve_Model;
            // Initialize runs after SVModel is assigned, so both helpers are prepared with the
            // current valve model.
            _methodParams.Initialize();
            _statusParams.SVModel = _configData.SolenoidValve_Model;
            _statusParams.Initialize();
        }

		protected override void OnConfigDataChanged()
		{
			_configResources.DataSource = _configData;
            // The valve and degassing models are assigned before LoadPropertyDescription because
            // they choose which optional description sets get loaded.
            _methodManager.SolenoidValveModel = _configData.SolenoidValve_Model;
            _methodManager.DegassingUnitModel = _configData.DegassingUnit_Model;
            _methodManager.LoadPropertyDescription();
            _statusManager.LoadPropertyDescription();
        }

		protected override void OnMethodDataChanged()
		{
			_methodResources.DataSource = _methodData;

			// In demo mode with a connection attached, any method change also signals
			// ready-for-run.
			if (this.DemoMode && _cbm != null)
				OnReadyForRun();
		}

		protected override bool CanDownloadMethod()
		{
			// Demo mode allows a download whatever the base class's check would say.
			if (DemoMode)
				return true;

			return base.CanDownloadMethod();
		}

		protected override bool OnDownloadMethod(MethodData data, bool newMethod)
		{
			// Returns false with no connection, or when overlap injection is on and the method is
			// not new.
			if (_cbm == null || (_cbm.EnableOverlapInjection && !newMethod))
				return false;
			var lcpar = _methodParams.GetLCParams(data);
			_cbm.SetParameters(lcpar);
			// Sent parameters are mirrored into _methodData, so held data matches what went to the
			// connection.
			_methodParams.SetLCParams(_methodData, lcpar);
			
			if(data.TimeProgram != null)
			{
				// The time program is converted for the configured flow channel valve and stored
				// under this module's number _cnfNo.
				var program = LPRGHelper.CreateSubconAProgram(data.TimeProgram, _configData.FlowChannelValve);
				_cbm.SetProgram(_cnfNo, program);
				_methodData.TimeProgram = data.TimeProgram;
			}
			return true;
		}

        /// <summary>
        /// Direct control strings are ignored here; property access arrives through
        /// OnDoRequestResponse instead.
        /// </summary>
        protected override void OnDoDirectControl(string xmlDirectInfo)
		{
		}

        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer xs = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            // CanDeserialize checks the root element; deserialization then reads from a fresh
            // reader over the same string.
            if (!xs.CanDeserialize(reader))
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);

            ControlRequest request = xs.Deserialize(new StringReader(xmlRequest)) as ControlRequest;
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return _resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else//UNKNOWN
            {
                // Any command other than the two enum names yields an UnknownID result under the
                // command name that was sent.
                var result = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                return ResponseStringCreator.CreateResultString(request.Command, result);
            }
        }

        protected override IUCResources ConfigResources { get { return _configResources; } }

        protected override IUCResources MethodResources { get { return _methodResources; } }

        protected override IUCResources StatusResources { get { return _statusResources; } }

		protected override void OnSystemStopTimeChanged()
		{
            // Does nothing when method stop time is enabled or the system stop time is nonzero.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
                return;
            if (Math.Abs(this.SystemStopTime - 0.0d) < LC_Constant.DoubleEpsilon)
            {
                var time = GetUpdatingStopTime();
                // The stop time is only raised here: if the last event time plus the default,
                // converted, is below the connection's current StopTime, it stays.
                if (UnitConverter.MIN2CMIN(time) < _cbm.StopTime)
                    return;
                _cbm.StopTime = UnitConverter.MIN2CMIN(time);
            }
		}

        private double GetUpdatingStopTime()
        {
            // A missing or empty time program yields just the default stop time.
            if(_methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0)
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }

        #endregion

        #region Implements ICbmModule

        public void SetCbm(ICbmConnection cbm)
        {
            // Needs config data set; the number returned for the type and unit ID is kept before
            // the sign check.
            _cnfNo = cbm.ConnectModule(_configData.Type, 0, new[] { _configData.UnitID });

			// A negative module number aborts with an illegal-config exception before any event
			// handler is moved.
			if (_cnfNo < 0)
				throw ExceptionHelper.CreateUCControlException(
					UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
			// Handlers leave a previous connection before attaching, so events from the old one
			// stop reaching this instance.
			if (_cbm != null)
			{
				_cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.MonitorDataReceived -= UpdateStatusData;
			}
			_cbm = cbm;
			_cbm.CbmCommErrorEvent += OnCbmCommError;
            _cbm.MonitorDataReceived += UpdateStatusData;
        }

        public bool IsSyscon
        {
            get { return false; }
        }

        public string Address
        {
            get
            {
                // Each connection property returns null when config or its connection info is
                // missing.
                if (_configData != null && _configData.ConnectionInfo != null)
                    return _configData.ConnectionInfo.Address;
                return null;
            }
        }

        public string SubAddress
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                    return _configData.ConnectionInfo.SubAddress;
                return null;
            }
        }

        public string ConnectionType
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                    return _configData.ConnectionInfo.Type;
                return null;
            }
        }

        #endregion
        private void OnCbmCommError(Int32 code)
        {
            // Every communication error takes the device offline, whatever the code.
            OfflineDevice();
        }

        public bool DemoMode
        {
            get
            {
                // Demo mode is off while no config data is set.
                if (_configData == null)
                    return false;
                return _configData.DemoMode;
            }
        }

		private void UpdateStatusData()
		{
			// Monitor updates are ignored until the device is initialized.
			if (!DeviceInitialized)
				return;

			DeviceConnectionState = EDeviceConnectionStates.eOnline;
			DeviceReadyState = EDeviceReadyStates.eReady;
			var monStatus1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
            // E.g. status 0x44 gives error and running, 0x40 gives error and idle, and 0 gives no
            // error and idle.
            DeviceErrorState = ((monStatus1 & 0x00000040) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            DeviceRunState = ((monStatus1 & 0x00000004) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

			// Status parameters are refreshed before the flags are copied from the connection.
			_statusParams.UpdateValues(_statusData, _cbm);

			_statusData.IsReady = _cbm.IsReady;
			_statusData.IsBusy = _cbm.IsBusy;
			_statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;
		}

        /// <summary>
        /// Setコマンドでの実装を変更する場合、DirectControl側も検討が必要となる。
        /// </summary>
        private IUCResourceResult CheckSetMethodProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            return CheckMethodPropertyAvailable(value.ID);
		}

        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // A property is available only when the method params map its ID to an LCPAR.
            var lcpar = _methodParams.GetLCParam(id, _methodData);
            if (lcpar == null)
                return UCResourceResult.Unavailable;
            return UCResourceResult.OK;
            
        }
        
        /// <summary>
        /// Setコマンドでの実装を変更する場合、DirectControl側も検討が必要となる。
        /// </summary>
        private IUCResourceResult SetMethodProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
        {
            // Sets are rejected when the connection is down or the key lock is on.
            if (!_cbm.Connected)
                return UCResourceResult.Unavailable;
            if (_cbm.KeyLock)
                return UCResourceResult.AccessDenied;

            // The change is applied to a clone, so _methodData is updated only after the parameter
            // has been sent; the old value is captured first for the audit log.
            var method = (MethodData)_methodData.Clone();
            var key = _methodManager.GetDescription(value.ID);
            IUCKeyValue before;
            _methodManager.GetValue(method, value.ID, out before);

            var result = _methodManager.SetValue(method, value);
            // A failed property-manager set returns its own result and leaves _methodData
            // unchanged.
            if (result.ResourceResult != EResourceResult.OK)
                return result;

            var item = _methodParams.GetLCParam(value.ID, method);
            if (item == null)
                return UCResourceResult.Unavailable;
            List<LCPAR> items = new List<LCPAR>();
            items.Add(item);
            // Only the one changed parameter is sent, then mirrored back into _methodData.
            _cbm.SetParameters(items);
            
            _methodParams.SetLCParams(_methodData, items);

            // Audit entries are written only while connected and the system is ready for run.
            if (NeedsOutoputAuditLog(value.ID))
                OutputAuditLog(GetLabel(), GetEnLabel(), key, before, value, _resourceManger);
            return UCResourceResult.OK;
        }

        private bool NeedsOutoputAuditLog(string id)
        {
            if (!_cbm.Connected)
                return false;
            if (_statusData.SystemIsReadyForRun)
                return true;
            return false;
        }

        /// <summary>
        /// Directコマンドの処理
        /// primitive typeを変更する場合はSetMethodProperty、CheckSetMethodPropertyも合わせて変更を検討すること。
        /// </summary>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // Direct sets first require the ID to map to a parameter; resourceID is not consulted.
            var result = CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK)
                return result;
            return SetMethodProperty(value);
        }

        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Direct gets serve only the "method" resource; others return Unavailable with a null
            // value.
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            var result = CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            // Reads from the held _methodData, not from the device.
            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        private string GetLabel()
        {
            return ComponentName.SUBCON;
        }
        private string GetEnLabel()
        {
            // The English label comes from resources under the invariant culture and is paired
            // with the localized label in audit logs.
            return ComponentName.ResourceManager.GetString("SUBCON", CultureInfo.InvariantCulture);
        }

        #region XML Serializer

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

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached so the connection no longer calls into the disposed instance.
            if (_cbm != null)
            {
                _cbm.CbmCommErrorEvent -= OnCbmCommError;
                _cbm.MonitorDataReceived -= UpdateStatusData;
                _cbm = null;
            }
            base.Dispose(disposing);
        }

    }
}
