using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using CommonData = Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	public class SubconbControlIF : RCControlIFBase<ConfigDataB, MethodDataB, StatusData, ConfigPropertyManagerB, MethodPropertyManagerB, StatusPropertyManagerB>, ICbmModule
	{
		/// <summary>
		/// Index into the monitor data block whose status word supplies the error bit and run bit
		/// read in UpdateStatusData.
		/// </summary>
		private const int IDX_MON_STATUS1 = 587;

		private ConfigResourcesB _configResources;
		private MethodResourcesB _methodResources;
		private StatusResourcesB _statusResources;
		private ResourceRequestHandler _resourceRequestHandler;             // Added for DirectControlType resources handling
		private ICbmConnection _cbm;

		//--------------------------
		//  Parameter converters
		//--------------------------
		private MethodParamsB _methodParams;
		private StatusParamsB _statusParams;

		/// <summary>
		/// Module number handed out by ConnectModule; -1 means not yet connected.
		/// </summary>
		private int _cnfNo;

		//--------------------------------------
		//    Constructor
		//--------------------------------------
		public SubconbControlIF()
		{
			_configResources = new ConfigResourcesB();
			// The resource objects share the managers from the base class, so these assignments
			// must follow base construction, which C# guarantees for field initialization before
			// this body runs.
			_configResources.PropertyManager = _configManager;

			_methodResources = new MethodResourcesB();
			_methodResources.PropertyManager = _methodManager;
			_methodResources.CheckSetValueHandle = CheckSetMethodProperty;
			_methodResources.SetValueHandle = SetMethodProperty;

			_statusResources = new StatusResourcesB();
			_statusResources.PropertyManager = _statusManager;
			_statusResources.DataSource = _statusData;

			_resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);

			_methodParams = new MethodParamsB();
			_statusParams = new StatusParamsB();

			_cbm = null;
			_cnfNo = -1;
		}


		//--------------------------------------------------------
		//    Implementation for RCControlIFBase
		//--------------------------------------------------------
		/// <summary>
		/// Called to validate the ConfigDataB.
		/// </summary>
		/// <param name="configData">Configuration data read from config.xml.</param>
		/// <returns>
		/// <para>false: Device is treated "Not installed" in RapidControl.</para>
		/// <para>true: Device is treated "Installed" in RapidControl. If opening "Setup Configuration" page in Method Configurator, Toolbar 
		/// in "Setup Configuration" page will be enabled and settings in config.xml would be showed if you open the page.</para>
		/// </returns>
		protected override bool OnValidateConfigData(ConfigDataB configData)
		{
			return configData.HasDeviceConfig;
		}

		/// <summary>
		/// Called after configData is set.
		/// </summary>
		/// <param name="data"></param>
		/// <remarks>This method is explicitly called in CbmBase.Initialize(), because we need to set module number (related to model and connection)
		/// to a method parameter.</remarks>
		protected override void OnSetConfigData(ConfigDataB data)
		{
			// The property description is reloaded only when nothing is loaded yet or the model
			// changed, so repeated calls with the same model keep the loaded description.
			if (_configManager.DescriptionLoaded == false || data.Model != _configManager.Model)
			{
				_configManager.Model = data.Model;
				_configManager.LoadPropertyDescription();
			}

			// We need to clear buffered data to refresh all properties
			_methodParams.Initialize();
			_statusParams.Initialize();
		}

		/// <summary>
		/// Called after configData has been changed.
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			_configResources.DataSource = _configData;
			_methodManager.LoadPropertyDescription();
			_statusManager.LoadPropertyDescription();
		}

		/// <summary>
		/// Called after methodData has been changed.
		/// </summary>
		protected override void OnMethodDataChanged()
		{
			_methodResources.DataSource = _methodData;

			// In demo mode a method change immediately reports ready, but only once a connection
			// has been assigned through SetCbm.
			if (DemoMode && _cbm != null) { OnReadyForRun(); }
		}

		/// <summary>
		/// Checks if this bean can download parameters to hardware but doesn't do download actions.
		/// </summary>
		/// <returns></returns>
		protected override bool CanDownloadMethod()
		{
			// Demo mode bypasses the base download check so methods can be downloaded without
			// hardware.
			if (DemoMode) { return true; }

			return base.CanDownloadMethod();
		}

		/// <summary>
		/// Called when Method.xml is downloaded.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="newMethod"></param>
		/// <returns></returns>
		protected override bool OnDownloadMethod(MethodDataB data, bool newMethod)
		{
			// With overlap injection enabled, only a new method is downloaded; a re-download of
			// the current method returns false and leaves the hardware untouched.
			if (_cbm == null || (_cbm.EnableOverlapInjection && newMethod == false)) { return false; }

			// All properties are converted and sent in one batch, then written back into
			// _methodData, so _methodData reflects what was sent rather than the incoming data
			// object.
			List<LCPAR> setParams = _methodParams.GetLCParams(data);    // Convert all property data to LCPAR list

			_cbm.SetParameters(setParams);  // Set LCPARs to hardware

			_methodParams.SetLCParams(_methodData, setParams);  // Set LCPARs to _methodData

			// A null time program leaves the hardware program and _methodData.TimeProgram
			// unchanged instead of clearing them.
			if (data.TimeProgram != null)
			{
				LPRG prg = LPRGHelper.CreateProgram(data.TimeProgram);
				// _cnfNo comes from SetCbm; before that it is -1, so downloading needs SetCbm to
				// have run first, and _cbm is also dereferenced above without a null check.
				_cbm.SetProgram(_cnfNo, prg);
				_methodData.TimeProgram = data.TimeProgram;
			}

			return true;
		}

		/// <summary>
		/// Called before the flow is started to prepare the device.
		/// </summary>
		/// <param name="flags"></param>
		/// <returns></returns>
		protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
		{
			// So far nothing to do here.
			return true;
		}

		/// <summary>
		/// Called when a run is starting.
		/// </summary>
		protected override void OnStartRun()
		{
			// So far nothing to do here.
		}

		protected override void OnReadyForRun()
		{
			// So far nothing to do here.
		}

		/// <summary>
		/// Called when Rapid Control is performing direct control with our resource IDs.
		/// </summary>
		/// <param name="xmlDirectInfo"></param>
		/// <remarks>
		/// <para>This functionality is intended to maintenance or special function.</para> 
		/// <para>In most cases, you neither need to implement this functionality nor care about this method.</para>
		/// <para>Please see msdn for detail. http://msdn.microsoft.com/en-us/library/dd486293.aspx </para>
		/// </remarks>
		protected override void OnDoDirectControl(string xmlDirectInfo)
		{
			// So far nothing to do here.
		}

		/// <summary>
		/// Called when Rapid Control is performing direct control with our resource IDs.
		/// </summary>
		/// <param name="xmlRequest"></param>
		/// <returns></returns>
		/// <remarks>
		/// <para>This functionality is intended to maintenance or special function.</para> 
		/// <para>In most cases, you neither need to implement this functionality nor care about this method.</para>
		/// <para>Please see msdn for detail. http://msdn.microsoft.com/en-us/library/dd486293.aspx </para>
		/// </remarks>
		protected override string OnDoRequestResponse(string xmlRequest)
		{
			XmlSerializer serializer = CommonData.ControlRequest.Serializer;

			XmlReader xmlReader = XmlReader.Create(new StringReader(xmlRequest));

			// The request XML is parsed twice: once to test that it matches the request schema,
			// and again from a fresh reader to deserialize it, because the first reader has
			// already been consumed.
			if (serializer.CanDeserialize(xmlReader) == false)
			{
				throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
			}

			CommonData.ControlRequest request = serializer.Deserialize(new StringReader(xmlRequest)) as CommonData.ControlRequest;

			if (request.Command == CommonData.EnumCommonActionCommand.GetProperty.ToString())
			{
				return _resourceRequestHandler.GetPropertyAction(request.Data);
			}

			if (request.Command == CommonData.EnumCommonActionCommand.SetProperty.ToString())
			{
				return _resourceRequestHandler.SetPropertyAction(request.Data);
			}

			// Any command other than GetProperty or SetProperty gets an UnknownID result instead
			// of an exception.
			CommonData.ResultData resultData = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
			return ResponseStringCreator.CreateResultString(request.Command, resultData);
		}



		//----------------------------------------------------------
		//    Implementation for RCIFBase
		//----------------------------------------------------------
		/// <summary>
		/// Should return the instance of <see cref="IRCResources"/> which is use for Config property handling.
		/// </summary>
		protected override IUCResources ConfigResources
		{
			get { return _configResources; }
		}

		/// <summary>
		/// Should return the instance of <see cref="IRCResources"/> which is use for Method property handling.
		/// </summary>
		protected override IUCResources MethodResources
		{
			get { return _methodResources; }
		}

		/// <summary>
		/// Should return the instance of <see cref="IRCResources"/> which is use for Status property handling.
		/// </summary>
		protected override IUCResources StatusResources
		{
			get { return _statusResources; }
		}



		//----------------------------------------------------------
		//    Implementation for ICbmModule
		//----------------------------------------------------------
		public void SetCbm(ICbmConnection cbm)
		{
			// ConnectModule returns a negative number when the type and unit ID are rejected; in
			// that case the connection is not kept and no events are subscribed.
			_cnfNo = cbm.ConnectModule(_configData.Type, 0, new string[] { _configData.UnitID });

			if (_cnfNo < 0)
				throw ExceptionHelper.CreateRCControlException(
					unchecked((UCControlException.UCActions)0x8A001001),	//-1979707391
					MessageString.IllegalConfig, true);

			// Event handlers are attached only after a valid module number, so status updates
			// never arrive for a rejected configuration.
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
			get { return _configData != null && _configData.ConnectionInfo != null ? _configData.ConnectionInfo.Address : null; }
		}

		public string SubAddress
		{
			get { return _configData != null && _configData.ConnectionInfo != null ? _configData.ConnectionInfo.SubAddress : null; }
		}

		public string ConnectionType
		{
			get { return _configData != null && _configData.ConnectionInfo != null ? _configData.ConnectionInfo.Type : null; }
		}

		public bool DemoMode
		{
			get { return (_configData == null) ? false : _configData.DemoMode; }
		}


		//----------------------------------------------------------
		//    Event handlers
		//----------------------------------------------------------
		private void OnCbmCommError(int code)
		{
			base.OfflineDevice();
		}

		private void UpdateStatusData()
		{
			// Monitor data can arrive before initialization completes; it is ignored until then so
			// no states are published early.
			if (!DeviceInitialized)
			{
				return;
			}

			DeviceConnectionState = EDeviceConnectionStates.eOnline;
			DeviceReadyState = EDeviceReadyStates.eReady;
			uint status1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
			// Bit 0x40 of the status word marks an error and bit 0x04 marks running; for example
			// 0x44 gives Error and Running, while 0x00 gives NoError and NotRunning.
			DeviceErrorState = ((status1 & 0x40) != 0) ? EDeviceErrorStates.eError: EDeviceErrorStates.eNoError;
			DeviceRunState = ((status1 & 0x04) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

			_statusParams.UpdateValues(_statusData, _cbm);
			_statusData.KeyLock = _cbm.KeyLock;
		}

		//--------------------------------------------
		//    Resource Handling Helper Methods
		//--------------------------------------------
		private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
		{
			return CheckMethodPropertyAvailable(value.ID);
		}

		private IUCResourceResult CheckMethodPropertyAvailable(string id)
		{
			LCPAR param = _methodParams.GetLCParam(id, _methodData);

			if (param == null)
			{
				return RCResourceResult.Unavailable;
			}

			return RCResourceResult.OK;
		}

		private IUCResourceResult SetMethodProperty(IUCKeyValue value)
		{
			// A disconnected unit reports Unavailable and a key-locked front panel reports
			// AccessDenied before any value is touched.
			if (_cbm == null || !_cbm.Connected)
			{
				return RCResourceResult.Unavailable;
			}
			else if (_cbm.KeyLock) {
				return RCResourceResult.AccessDenied;
			}
			// The change is applied to a clone first, so a rejected value or unmapped ID leaves
			// _methodData as it was.
			MethodDataB newMethod = (MethodDataB)_methodData.Clone();

			IUCKeyIdentification keyIdentification = _methodManager.GetDescription(value.ID);           // For auditTrail
			IUCKeyValue oldValue;
			// The old value is read before SetValue so the audit record can show both the previous
			// value and the new one.
			_methodManager.GetValue(newMethod, value.ID, out oldValue);                                 // For auditTrail


			IUCResourceResult result = _methodManager.SetValue(newMethod, value);

			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}

			LCPAR param = _methodParams.GetLCParam(value.ID, newMethod);

			if (param == null)
			{
				return RCResourceResult.Unavailable;
			}

			List<LCPAR> list = new List<LCPAR>();
			list.Add(param);
			_cbm.SetParameters(list);

			// _methodData is updated only after the parameter has been sent to the hardware.
			_methodParams.SetLCParams(_methodData, list);               // Set LCPARs to _methodData

			// Audit Trailの作成
			if (NeedsOutoputAuditLog(value.ID))
			{
				OutputAuditLog(GetLabel(), GetEnLabel(), keyIdentification, oldValue, value);
			}

			return RCResourceResult.OK;
		}

		/// <summary>
		/// An audit record is written only while connected and while the system reports ready for
		/// run.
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

		private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
		{
			// The availability check uses the ID of the value itself; resourceID is not consulted
			// here, unlike in GetDirectControlProperty.
			IUCResourceResult result = CheckMethodPropertyAvailable(value.ID);
			if (result.ResourceResult != EResourceResult.OK) return result;

			return SetMethodProperty(value);
		}

		private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
		{
			// Only the "method" resource is served; any other resource returns Unavailable with a
			// null value.
			if (resourceID != "method")
			{
				value = null;
				return RCResourceResult.Unavailable;
			}

			IUCResourceResult result = CheckMethodPropertyAvailable(propertyID);
			if (result.ResourceResult != EResourceResult.OK)
			{
				value = null;
				return result;
			}

			return _methodManager.GetValue(_methodData, propertyID, out value);
		}

		private string GetLabel()
		{
			return ComponentName.SUBCONB;
		}

		private string GetEnLabel()
		{
			// Invariant-culture label so audit records carry the same name whatever the UI
			// language.
			return ComponentName.ResourceManager.GetString("SUBCONB", System.Globalization.CultureInfo.InvariantCulture);

		}


		//-------------------------------
		//    Serializers
		//-------------------------------
		protected override XmlSerializer GetConfigDataSerializer()
		{
			return ConfigDataB.Serializer;
		}

		protected override XmlSerializer GetMethodDataSerializer()
		{
			return MethodDataB.Serializer;
		}

		protected override XmlSerializer GetStatusDataSerializer()
		{
			return StatusData.Serializer;
		}

	}


}
