/*
 * Connects one detector module, on port A or B of a shared connection, to a generic control
 * framework. Configuration, method and status data are held in the base class. Method edits are
 * checked, applied to a copy of the method data, sent to the device one parameter at a time, and
 * then copied back. When the lamp, the wavelength mode or one of the two wavelengths changes, the
 * other wavelength is moved to a band default if it would fall outside the allowed band. `SetCbm`
 * must run before any device traffic, because `_cbm` stays null until then and the trace, download
 * and status paths all read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using UC = Calvetix.UniversalControl;
using MessageString = Calvetix.LCDriver.CommonData.Resources.MessageString;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
	public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
	{
		/// <summary>
		/// Data buffer indices for chromatogram traces 1 and 2. Port A uses 0 and 1 and port B uses
		/// 2 and 3, so the two ports on one connection never share a buffer.
		/// </summary>
		private static readonly int[] BUFFERTABLE_A = new int[] { 0, 1 };
		private static readonly int[] BUFFERTABLE_B = new int[] { 2, 3 };
		/// <summary>
		/// Three monitor trace indices for each port, in trace-number order. Trace n reads element
		/// n-1.
		/// </summary>
		private static readonly int[] MONITORTABLE_A = new int[] { MDBufMon.INDEX_MONITOR_DET1_CH1, MDBufMon.INDEX_MONITOR_DET1_CH2, MDBufMon.INDEX_MONITOR_ACELLT };
		private static readonly int[] MONITORTABLE_B = new int[] { MDBufMon.INDEX_MONITOR_DET2_CH1, MDBufMon.INDEX_MONITOR_DET2_CH2, MDBufMon.INDEX_MONITOR_BCELLT };
		/// <summary>
		/// Three inclusive wavelength bands in nm: 190-370, 371-700 and 701-900. The 1 nm gaps
		/// between them mean a value such as 370.5 belongs to no band.
		/// </summary>
		private static readonly double D2_MIN_WAVELENGTH = 190.0;
		private static readonly double D2_MAX_WAVELENGTH = 370.0;
		private static readonly double VIS_SHORT_MIN_WAVELENGTH = 371.0;
		private static readonly double VIS_SHORT_MAX_WAVELENGTH = 700.0;
		private static readonly double VIS_LONG_MIN_WAVELENGTH = 701.0;
		private static readonly double VIS_LONG_MAX_WAVELENGTH = 900.0;
		/// <summary>
		/// One default wavelength for each band. It is used when a wavelength has to be moved into
		/// a band.
		/// </summary>
		private static readonly double D2_DEFAULT = 254.0;
		private static readonly double VIS_SHORT_DEFAULT = 500.0;
		private static readonly double VIS_LONG_DEFAULT = 800.0;
		/// <summary>
		/// Matches the description ID of the lamp property. `OutputAuditLog` uses it to route lamp
		/// changes to the named-value log.
		/// </summary>
		private static readonly string LAMP_ID = "Lamp";

		private const int IDX_MON_STATUS1 = 587;
		
		private ConfigResources _configResources;
		private MethodResources _methodResources;
		private StatusResources _statusResources;

		/// <summary>
		/// Serves GetProperty and SetProperty requests through the direct-control delegates given
		/// in the constructor.
		/// </summary>
		private ResourceRequestHandler _resourceRequestHandler;
		private ActionRequestHandler _actionRequestHandler;

		/// <summary>
		/// Holds the trace counts, acquire flags, monitor trace names and stop time. It is fed from
		/// the config and method data whenever they change.
		/// </summary>
		private TraceRunInfo _traceInfo;

		private ICbmConnection _cbm;

		private MethodParams _methodParams;
		private StatusParams _statusParams;
		/// <summary>
		/// Configuration number returned by `ConnectModule`, and later used for `SetProgram`. It
		/// stays -1 until `SetCbm` succeeds.
		/// </summary>
		private int _cnfNo;

		internal ICbmConnection CbmConnection
		{
			get { return this._cbm; }
		}

		private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;
		/// <summary>
		/// Binds each resource object to its property manager from the base class. Method resources
		/// also get the check and set delegates, so every method edit from outside passes through
		/// `CheckSetMethodProperty` and `SetMethodProperty`.
		/// </summary>
		public ControlIF()
		{
			this._configResources = new ConfigResources();
			this._configResources.PropertyManager = this._configManager;

			this._methodResources = new MethodResources();
			this._methodResources.PropertyManager = this._methodManager;
			this._methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(CheckSetMethodProperty);
			this._methodResources.SetValueHandle = new UCResourcesSetValueDelegate(SetMethodProperty);

			this._statusResources = new StatusResources();
			this._statusResources.PropertyManager = this._statusManager;
			this._statusResources.DataSource = this._statusData;

			this._resourceRequestHandler = new ResourceRequestHandler(
				new UCDirectControlSetValueDelegate(SetDirectControlProperty),
				new UCDirectControlGetValueDelegate(GetDirectControlProperty)
			);

			this._actionRequestHandler = new ActionRequestHandler(this);

			this._traceInfo = new TraceRunInfo();

			this._methodParams = new MethodParams();
			this._statusParams = new StatusParams();
			this._cnfNo = -1;
		}

		/// <summary>
		/// Reads the current parameter values from the device into `_methodData`, then runs the
		/// method-change handler so the resources and trace info see them.
		/// </summary>
		protected override void OnInitializeDevice()
		{
			this.UploadMethodData();

			this.OnMethodDataChanged();
		}

		protected override bool OnValidateConfigData(ConfigData configData)
		{
			return configData.HasDeviceConfig;
		}

		/// <summary>
		/// Reloads property descriptions only on first use or when the model changes, so repeated
		/// config updates for the same model skip the reload. The parameter helpers are always set
		/// up again for the current port.
		/// </summary>
		protected override void OnSetConfigData(ConfigData data)
		{
			if (this._configManager.DescriptionLoaded == false ||
				data.Model != _configManager.Model)
			{
				this._configManager.Model = data.Model;
				this._configManager.LoadPropertyDescription();
			}

			this._methodParams.ModulePort = this._configData.ModulePort;
			this._methodParams.Initialize();

			this._statusParams.ModulePort = this._configData.ModulePort;
			this._statusParams.Initialize();
		}

		/// <summary>
		/// Model, port, recycle-valve use, lamp and wavelength mode are copied to the method
		/// manager before `LoadPropertyDescription` runs, so the reload sees the current values.
		/// The lamp and mode are copied only when method data exists. The call ends by setting up
		/// monitor buffering, which does nothing until a connection is attached.
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			this._configResources.DataSource = this._configData;
			this._methodManager.Model = this._configData.Model;
			this._methodManager.ModulePort = this._configData.ModulePort;
			this._methodManager.UseRecycleValve = this._configData.UseRecycleValve;
			if (_methodData != null)
			{
				this._methodManager.Lamp = this._methodData.Lamp;
				this._methodManager.WavelengthMode = this._methodData.WavelengthMode;
			}
			this._methodManager.LoadPropertyDescription();
			this._statusManager.LoadPropertyDescription();

			this._traceInfo.Config = this._configData;
			this._traceInfo.NotifyConfigChange();

			SetupMonitorTrace();
		}

		/// <summary>
		/// Turns on monitor buffering for every monitor trace of this port. It is called both after
		/// a config change and after `SetCbm`, because either one may happen first.
		/// </summary>
		private void SetupMonitorTrace()
		{
			if (this._cbm == null) return;

			for (int traceNumber = 1; traceNumber <= this._traceInfo.NumMonitorTraces; traceNumber++)
			{
				this._cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(traceNumber), true);
			}
		}

		/// <summary>
		/// Rebinds the method resources and trace info to the current method data, and refreshes
		/// the property descriptions for its lamp and mode.
		/// </summary>
		protected override void OnMethodDataChanged()
		{
			this._methodResources.DataSource = this._methodData;
			this._methodManager.Lamp = this._methodData.Lamp;
			this._methodManager.WavelengthMode = this._methodData.WavelengthMode;
			this._methodManager.UpdatePropertyDescription();

			this._traceInfo.Method = this._methodData;
			this._traceInfo.NotifyMethodChange();

			this._statusData.DataAcquisition = this._methodData.DataAcquisition;

			// LDアプリの初期起動時には最後に使用したメソッドデータが
			// 用意されないため、DemoModeではここで先行起動しておく
			// OnReadyForRunはCBM単位で動作するため、
			// 各モジュール内での動作を抑止することは無い
			if (this.DemoMode == true && this._cbm != null)
			{
				this.OnReadyForRun();
			}
		}

		protected override void OnNotfyMethodPropertyChanged(string id)
		{
			this._methodManager.UpdatePropertyDescription(id);
		}

		/// <summary>
		/// In demo mode a download is always allowed, whatever the base class would decide.
		/// </summary>
		protected override bool CanDownloadMethod()
		{
			if (this.DemoMode == true)
			{
				return true;
			}

			return base.CanDownloadMethod();
		}

		/// <summary>
		/// Fails when there is no connection, or when overlap injection is on and this is not a new
		/// method. Otherwise it sends auto-zero, the full parameter list and the time program, if
		/// any, with the configuration number from `SetCbm`. `SetLCParams` copies into
		/// `_methodData` only the parameters that were sent. The remaining fields are then copied
		/// one by one, so `_methodData` reflects what the device received.
		/// </summary>
		protected override bool OnDownloadMethod(MethodData data, bool newMethod)
		{
			if (this._cbm == null || (this._cbm.EnableOverlapInjection && (newMethod == false)))
			{
				return false;
			}

			this._cbm.EnableAutoZero(this._configData.ModulePortNumber, data.AutoZero);

			List<LCPAR> lcpars = this._methodParams.GetLCParams(data);
			this._cbm.SetParameters(lcpars);
			this._methodParams.SetLCParams(this._methodData, lcpars);

			if (data.TimeProgram != null)
			{
				LPRG lprg = LPRGHelper.CreateProgram(data.TimeProgram);
				this._cbm.SetProgram(this._cnfNo, lprg);
				this._methodData.TimeProgram = data.TimeProgram;
			}

			this._methodData.AutoZero = data.AutoZero;
			this._methodData.DataAcquisition = data.DataAcquisition;
			this._methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
			this._methodData.AcquisitionStopTime = data.AcquisitionStopTime;
			this._methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
			this._methodData.SamplingRate = data.SamplingRate;

			return true;
		}

		/// <summary>
		/// Stop time in minutes for acquisition. It is the method's own stop time when that is
		/// enabled, and otherwise the system stop time. Callers convert it with `MIN2CMIN` before
		/// sending.
		/// </summary>
		private double AcquisitionStopTime
		{
			get
			{
				if(this._methodData.UseAcquisitionStopTime == true)
				{
					return this._methodData.AcquisitionStopTime;
				}

				return this.SystemStopTime;
			}
		}

		/// <summary>
		/// Prepares the device buffers for a run. Each chromatogram trace gets its acquire flag,
		/// the sampling period derived from the method's sampling rate, and the stop time. Each aux
		/// trace gets status logging. `_cbm` must be set, since it is used without a null check.
		/// </summary>
		protected override void OnReadyForRun()
		{
			for (int traceNumber = 1; traceNumber <= this._traceInfo.NumChromTraces; traceNumber++)
			{
				this._cbm.SetupBuffering(
					this.GetDataBufferIndex(traceNumber),
					this._traceInfo.GetChromTraceAcquire(traceNumber),
					CommonData.SamplingRate.GetPeriod(this._methodData.SamplingRate),
					UnitConverter.MIN2CMIN(this.AcquisitionStopTime)
					);
			}

			for (int traceNumber = 1; traceNumber <= this._traceInfo.NumAuxTraces; traceNumber++)
			{
				this._cbm.SetupStatusLog(this.GetStatusLogIndex(traceNumber), true);
			}
		}

		protected override void OnDoDirectControl(string xmlDirectInfo)
		{

		}

		/// <summary>
		/// `CanDeserialize` only checks that the reader starts on the expected root element. The
		/// real deserialization then reads a fresh `StringReader` over the same text, because the
		/// first reader has already advanced. GetProperty and SetProperty go to the resource
		/// handler, and any other command name goes to the action handler.
		/// </summary>
		protected override string OnDoRequestResponse(string xmlRequest)
		{
			XmlSerializer serialzer = ControlRequest.Serializer;
			XmlReader xmlReader = XmlReader.Create(new StringReader(xmlRequest));
			if (serialzer.CanDeserialize(xmlReader) == false)
			{
				throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
			}

			var request = serialzer.Deserialize(new StringReader(xmlRequest)) as ControlRequest;
			if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
			{
				return this._resourceRequestHandler.GetPropertyAction(request.Data);
			}
			else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
			{
				return this._resourceRequestHandler.SetPropertyAction(request.Data);
			}
			else
			{
				return this._actionRequestHandler.ExecuteAction(request.Command);
			}
		}

		protected override int NumChromTraces
		{
			get
			{
				return this._traceInfo.NumChromTraces;
			}
		}

		protected override int NumAuxTraces
		{
			get
			{
				return this._traceInfo.NumAuxTraces;
			}
		}

		/// <summary>
		/// When the trace is not being acquired, it returns empty arrays with `endOfData` set to
		/// true, so the caller sees a finished trace instead of touching a buffer that was never
		/// set up.
		/// </summary>
		protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
		{
			if(this._traceInfo.GetChromTraceAcquire(traceNumber) == true)
			{
				this._cbm.GetDataBuffer(this.GetDataBufferIndex(traceNumber)).GetTraceData(out time, out chromData, out endOfData);
			}
			else
			{
				time = new double[0];
				chromData = new double[0];
				endOfData = true;
			}
		}

		protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
		{
			this._cbm.GetStLogBuffer(this.GetStatusLogIndex(traceNumber)).
				GetTraceData(out time, out data, out endOfData);
		}

		protected override int NumMonitorTraces
		{
			get { return this._traceInfo.NumMonitorTraces; }
		}

		/// <summary>
		/// Trace names are refreshed from the current status data on every call. `traceNumber` is
		/// 1-based, so 1 returns element 0.
		/// </summary>
		protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
		{
			this._traceInfo.UpdateMonitorTraceName(this._statusData);
			return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
		}

		protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
		{
			this._cbm.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber)).
				GetTraceData(out time, out monitorData, out containsStart, out startIndex);
		}

		/// <summary>
		/// Maps a 1-based trace number to this port's monitor index. It returns -1 when the port is
		/// neither A nor B. A trace number above 3 makes the array lookup throw.
		/// </summary>
		private int GetMonitorTraceIndex(int traceNumber)
		{
			int index = -1;
			switch (this._configData.ModulePort)
			{
				case EnumModulePort.A: index = MONITORTABLE_A[traceNumber - 1]; break;
				case EnumModulePort.B: index = MONITORTABLE_B[traceNumber - 1]; break;
			}
			return index;
		}

		/// <summary>
		/// When the method stop time option is on, the system stop time is passed through as is. A
		/// system stop time of zero is replaced by the last time-program step plus the default stop
		/// time. The device stop time is only ever raised, never lowered: if the computed value, in
		/// `MIN2CMIN` units, is below `_cbm.StopTime`, only the trace stop time changes. Otherwise
		/// the device value is raised to match.
		/// </summary>
		protected override void OnSystemStopTimeChanged()
		{
			if (OptionalSettings.Settings.MethodStopTimeEnabled == true)
			{
				this._traceInfo.StopTime = this.SystemStopTime;
				return;
			}

			if  (Math.Abs(this.SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon)
			{
				// SystemStopTime = 0.0が通知された場合は、プログラム中のStep Timeをもとに計算した値で更新する
				double updatingStopTime = this.GetUpdatingStopTime();
				if (UnitConverter.MIN2CMIN(updatingStopTime) < this._cbm.StopTime)
				{
					this._traceInfo.StopTime = updatingStopTime;
					return;
				}
				else
				{
					this._cbm.StopTime = UnitConverter.MIN2CMIN(updatingStopTime);
				}

				this._traceInfo.StopTime = updatingStopTime;
				return;
			}

			this._traceInfo.StopTime = this.SystemStopTime;
		}

		/// <summary>
		/// With no time program, or an empty one, this returns the default stop time alone.
		/// Otherwise it adds the default to the time of the last step in the list.
		/// </summary>
		private double GetUpdatingStopTime()
		{
			if(this._methodData.TimeProgram == null || this._methodData.TimeProgram.Count == 0)
			{
				return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
			}
			return this._methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
		}

		/// <summary>
		/// An empty or null identifier returns null without asking the base class.
		/// </summary>
		protected override IUCResources GetResources(string identifier)
		{
			if (string.IsNullOrEmpty(identifier))
			{
				return null;
			}

			return base.GetResources(identifier);
		}

		protected override UC.ResourceInterfaces.IUCResources ConfigResources
		{
			get { return this._configResources; }
		}

		protected override UC.ResourceInterfaces.IUCResources MethodResources
		{
			get { return this._methodResources; }
		}

		protected override UC.ResourceInterfaces.IUCResources StatusResources
		{
			get { return this._statusResources; }
		}
		#region ICbmControlIF member
		/// <summary>
		/// `ConnectModule` registers this port and unit and returns a configuration number, and a
		/// negative number aborts with an illegal-config error. Handlers are removed from any
		/// previous connection before the new one is stored. This keeps a replaced connection from
		/// still driving this instance, and keeps a repeated call from subscribing twice. System
		/// check limits and monitor buffering are then sent for the new connection.
		/// </summary>
		public void SetCbm(ICbmConnection cbm)
		{
			this._cnfNo =  cbm.ConnectModule(EnumComponentID.UV,
				this._configData.ModulePortNumber, new[] { this._configData.UnitID });
			if (this._cnfNo < 0)
			{
				throw ExceptionHelper.CreateUCControlException(
					UCControlException.UCActions.LogAndAbortSequence,
					Calvetix.LCDriver.CommonData.Resources.MessageString.IllegalConfig, true);
			}

			if (this._cbm != null)
			{
				this._cbm.CbmCommErrorEvent -= this.OnCbmCommError;
				this._cbm.MonitorDataReceived -= this.UpdateStatusData;
			}
			this._cbm = cbm;
			this._cbm.CbmCommErrorEvent += this.OnCbmCommError;
			this._cbm.MonitorDataReceived += this.UpdateStatusData;

			SetSystemCheckParameters();

			SetupMonitorTrace();
		}
		#endregion

		#region ICbmModule member

		public bool IsSyscon => false;

		/// <summary>
		/// The connection properties return null while config data or its connection info is
		/// missing.
		/// </summary>
		public string Address
		{
			get
			{
				if (this._configData != null && this._configData.ConnectionInfo != null)
				{
					return this._configData.ConnectionInfo.Address;
				}
				return null;
			}
		}

		public string SubAddress
		{
			get
			{
				if (this._configData != null &&
					this._configData.ConnectionInfo != null)
				{
					return this._configData.ConnectionInfo.SubAddress;
				}
				return null;
			}
		}

		public string ConnectionType
		{
			get
			{
				if (this._configData != null && this._configData.ConnectionInfo != null)
				{
					return this._configData.ConnectionInfo.Type;
				}
				return null;
			}
		}

		public bool DemoMode
		{
			get
			{
				if (this._configData == null)
				{
					return false;
				}
				return this._configData.DemoMode;
			}
		}
		#endregion

		/// <summary>
		/// Any communication error reported by the connection takes the device offline, whatever
		/// the code.
		/// </summary>
		private void OnCbmCommError(int code)
		{
			this.OfflineDevice();
		}

		private void UploadMethodData()
		{
			this._methodParams.UpdateValues(this._methodData, this._cbm);
		}

		/// <summary>
		/// Runs on each monitor packet but does nothing until the device is initialized. Each
		/// packet marks the device online and ready. Error and run states come from status word 1,
		/// and each counts as set only when all bits of its mask are set.
		/// </summary>
		private void UpdateStatusData()
		{
			if (this.DeviceInitialized == false)
			{
				return;
			}

			this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
			this.DeviceReadyState = EDeviceReadyStates.eReady;
			uint status1 = this._cbm.Mon.GetUI4(IDX_MON_STATUS1);
			this.DeviceErrorState = ((status1 & (uint)LMON.STATUS1_ERROR) == (uint)LMON.STATUS1_ERROR) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
			this.DeviceRunState = ((status1 & (uint)LMON.STATUS1_RUN) == (uint)LMON.STATUS1_RUN) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

			this._statusParams.UpdateValues(this._statusData, this._cbm);

			this._statusData.IsReady = this._cbm.IsReady;
			this._statusData.IsBusy = this._cbm.IsBusy;
			this._statusData.IsError = this._cbm.IsError;
			this._statusData.KeyLock = this._cbm.KeyLock;
		}

		internal int GetModulePortNumber()
		{
			return this._configData.ModulePortNumber;
		}

		/// <summary>
		/// Maps a 1-based chromatogram trace number to this port's data buffer, for example port B
		/// with trace 2 gives 3. It returns -1 for any other port.
		/// </summary>
		private int GetDataBufferIndex(int traceNumber)
		{
			int index = -1;
			switch (_configData.ModulePort)
			{
				case EnumModulePort.A: index = BUFFERTABLE_A[traceNumber - 1]; break;
				case EnumModulePort.B: index = BUFFERTABLE_B[traceNumber - 1]; break;
			}
			return index;
		}

		/// <summary>
		/// The status log index is fixed for each port, 6 for A and 7 for B, whatever the trace
		/// number.
		/// </summary>
		private int GetStatusLogIndex(int traceNumber)
		{
			int index = -1;
			switch (_configData.ModulePort)
			{
				case EnumModulePort.A: index = 6; break;
				case EnumModulePort.B: index = 7; break;
			}
			return index;
		}

		/// <summary>
		/// Copies the four lamp system-check values from config to the port's own fields, cast to
		/// `uint`. Any port other than A or B sends nothing.
		/// </summary>
		private void SetSystemCheckParameters()
		{
			switch (this._configData.ModulePort)
			{
				case EnumModulePort.A:
					this._cbm.ChkPar.ASPDD2OT = (uint)this._configData.SystemCheck_D2LampChangeInterval;
					this._cbm.ChkPar.ASPDD2LE = (uint)this._configData.SystemCheck_MinimumD2LampEnergy;
					this._cbm.ChkPar.ASPDWOT = (uint)this._configData.SystemCheck_WLampChangeInterval;
					this._cbm.ChkPar.ASPDWLE = (uint)this._configData.SystemCheck_MinimumWLampEnergy;
					break;
				case EnumModulePort.B:
					this._cbm.ChkPar.BSPDD2OT = (uint)this._configData.SystemCheck_D2LampChangeInterval;
					this._cbm.ChkPar.BSPDD2LE = (uint)this._configData.SystemCheck_MinimumD2LampEnergy;
					this._cbm.ChkPar.BSPDWOT = (uint)this._configData.SystemCheck_WLampChangeInterval;
					this._cbm.ChkPar.BSPDWLE = (uint)this._configData.SystemCheck_MinimumWLampEnergy;
					break;
			}
		}

		#region メソッドリソースのset処理

		private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
		{
			return this.CheckMethodPropertyAvailable(value.ID);
		}

		/// <summary>
		/// CellTemperature is available only with temperature control on, and RecycleThresholdLevel
		/// only in recycle-drain mode. AutoZero is always available because it is sent through
		/// `EnableAutoZero` and has no parameter entry. Any other ID is available only when the
		/// parameter helper can build a parameter for it.
		/// </summary>
		private IUCResourceResult CheckMethodPropertyAvailable(string id)
		{
			switch (id)
			{
				case "CellTemperature":
					if (this._methodData.UseTemperatureControl == false)
					{
						return UCResourceResult.Unavailable;
					}
					break;
				case "RecycleThresholdLevel":
					if (this._methodData.RecycleMode != MethodData.EnumRecycleMode.RecycleDrain)
					{
						return UCResourceResult.Unavailable;
					}
					break;
				case "AutoZero":
					return UCResourceResult.OK;
				default:
					break;
			}

			if (this._methodParams.GetLCParam(id, this._methodData) == null)
			{
				return UCResourceResult.Unavailable;
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// It refuses when the device is disconnected (Unavailable) or key-locked (AccessDenied).
		/// The edit is applied to a clone, so a value rejected by the manager leaves `_methodData`
		/// untouched. The old value is read from the clone before `SetValue` so it can go into the
		/// audit log. Lamp, mode and wavelength edits return through their own handlers, which
		/// write their own audit entries.
		/// </summary>
		private IUCResourceResult SetMethodProperty(IUCKeyValue value)
		{
			if(this._cbm.Connected == false)
			{
				return UCResourceResult.Unavailable;
			}

			if (this._cbm.KeyLock == true)
			{
				return UCResourceResult.AccessDenied;
			}

			MethodData data = (MethodData)(this._methodData.Clone());
			IUCKeyValue oldValue;
			IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);
			this._methodManager.GetValue(data, value.ID, out oldValue);

			IUCResourceResult result = this._methodManager.SetValue(data, value);
			if (result.ResourceResult != EResourceResult.OK)
			{
				return result;
			}

			switch (value.ID)
			{
				case "AutoZero":
					this._cbm.EnableAutoZero(this._configData.ModulePortNumber, data.AutoZero);
					this._methodData.AutoZero = data.AutoZero;
					break;
				case "Lamp":
					return SetLampPropertyWithAdjustWavelength(oldValue, value, data);
				case "WavelengthMode":
					return SetModePropertyWithAdjustWavelength(oldValue, value, data);
				case "Wavelength1":
				case "Wavelength2":
					return SetWavelengthPropertyWithAdjustWavelength(oldValue, value, data);
				default:
					IUCResourceResult setResult = SetMethodParam(value, data);
					if (setResult != UCResourceResult.OK)
					{
						return setResult;
					}
					break;
			}

			if (this.NeedsOutoputAuditLog(value.ID) == true)
			{
				this.OutputAuditLog(
					this.GetLabel(),
					this.GetEnLabel(),
					description,
					oldValue,
					value,
					this._resourceManger
				);
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// `data` already holds the new lamp, while mode and wavelengths are taken before any
		/// adjustment. The lamp is sent and logged first. Any wavelengths moved afterwards are sent
		/// without audit entries of their own. `wavelength1` is updated after its adjustment so the
		/// Wavelength2 check uses the new value. Example: lamp 1 to 2 with Wavelength1 254 and
		/// Wavelength2 254 moves Wavelength1 to 500, and then Wavelength2 to 500.
		/// </summary>
		private IUCResourceResult SetLampPropertyWithAdjustWavelength(
			IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
		{
			IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);

			// Both old and new lamp values are read as integer key values, so the Lamp property
			// must use that key-value type.
			int mode = data.WavelengthMode;
			double wavelength1 = data.Wavelength1;
			double wavelength2 = data.Wavelength2;
			int oldLamp = (oldValue as IUCKeyValueInt).Value;
			int newLamp = (value as IUCKeyValueInt).Value;

			IUCResourceResult setResult = SetMethodParam(value, data);
			if (setResult != UCResourceResult.OK)
			{
				return setResult;
			}

			if (NeedsOutoputAuditLog(value.ID) == true)
			{
				this.OutputAuditLog(
					this.GetLabel(),
					this.GetEnLabel(),
					description,
					oldValue,
					value,
					this._resourceManger
				);
			}

			if (NeedsAdjustWavelength1ByChangingLamp(oldLamp, newLamp, mode, wavelength1) == true)
			{				
				KeyValueDouble newWavelength1 = new KeyValueDouble();
				newWavelength1.ID = "Wavelength1";
				newWavelength1.Value = GetAdjustedWavelength1(newLamp);				
				IUCResourceResult result1 = _methodManager.SetValue(data, newWavelength1);
				if (result1.ResourceResult != EResourceResult.OK)
				{
					return result1;
				}

				IUCResourceResult setResult1 = SetMethodParam(newWavelength1, data);
				if (setResult1 != UCResourceResult.OK)
				{
					return setResult1;
				}

				wavelength1 = newWavelength1.Value;
			}

			if(NeedsAdjustWavelength2ByChangingLamp(newLamp, mode, wavelength1, wavelength2) == true)
			{
				KeyValueDouble newWavelength2 = new KeyValueDouble();
				newWavelength2.ID = "Wavelength2";
				newWavelength2.Value = GetAdjustedWavelengthDual(mode, newLamp, wavelength1);
				IUCResourceResult result2 = _methodManager.SetValue(data, newWavelength2);
				if (result2.ResourceResult != EResourceResult.OK)
				{
					return result2;
				}

				IUCResourceResult setResult2 = SetMethodParam(newWavelength2, data);
				if (setResult2 != UCResourceResult.OK)
				{
					return setResult2;
				}
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// Returns true when Wavelength1 must move after a lamp change. An SPD20A and lamps 0 or 3
		/// never need it. Going from lamp 0 or 3 to lamp 1 keeps 190-370, and to lamp 2 keeps
		/// 371-900. Any other real change, such as 1 to 2, always resets it.
		/// </summary>
		private bool NeedsAdjustWavelength1ByChangingLamp(
			int oldLamp, int newLamp, int mode, double wavelength)
		{
			// UVは常に254nmで動作するため波長は調整不要
			if(this._configData.Model == EnumUvdType.SPD20A)
			{
				return false;
			}

			// Blankの場合は波長制限が無いのでは調整不要
			if (newLamp == 0 || newLamp == 3)
			{
				return false;
			}

			if(oldLamp == newLamp)
			{
				return false;
			}

			// Coming from lamp 0 or 3, the current wavelength is kept if it is already valid for
			// the new lamp. For lamp 2 the check covers both visible bands together, 371-900.
			if(oldLamp == 0 || oldLamp == 3)
			{
				if(newLamp == 1)
				{
					if(IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength))
					{
						return false;
					}
					return true;
				}

				if(newLamp == 2)
				{
					if(IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength))
					{
						return false;
					}
					return true;
				}
			}

			return true;
		}

		/// <summary>
		/// Wavelength2 must share a band with Wavelength1 for the given lamp. Lamp 1 allows only
		/// 190-370, except on the SPD20A, where 371-700 is also allowed. Lamp 2 allows 371-700 or
		/// 701-900, and lamp 3 allows all three bands. Example: lamp 2, Wavelength1 800,
		/// Wavelength2 600 gives true.
		/// </summary>
		private bool NeedsAdjustWavelength2ByChangingLamp(int lamp, int mode, double wavelength1, double wavelength2)
		{
			if (lamp == 0)
			{
				return false;
			}

			if (lamp == 1)
			{
				if (this._configData.Model == EnumUvdType.SPD20A)
				{
					if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
					{
						if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
						{
							return false;
						}
						return true;
					}
					else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
					{
						if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
						{
							return false;
						}
						return true;
					}
					return true;
				}

				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
				{
					return false;
				}
				return true;
			}

			if (lamp == 2)
			{
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				else if(IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				return true;
			}

			if (lamp == 3)
			{
				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
			}
			// Lamp 3 with a Wavelength1 outside all bands, and any lamp value above 3, also lead
			// here and return true.
			return true;
		}

		/// <summary>
		/// Wavelength2 is fixed and sent before the mode itself, so the new mode goes to the device
		/// after the pair already agrees. The audit entry records only the mode change.
		/// </summary>
		private IUCResourceResult SetModePropertyWithAdjustWavelength(
			IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
		{
			IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);

			int lamp = data.Lamp;
			double wavelength1 = data.Wavelength1;
			double wavelength2 = data.Wavelength2;

			int oldMode = (oldValue as IUCKeyValueInt).Value;
			int newMode = (value as IUCKeyValueInt).Value;

			
			if(NeedsAdjustByChangingMode(oldMode, newMode, lamp, wavelength1, wavelength2) == true)
			{
				KeyValueDouble newWavelength2 = new KeyValueDouble();
				newWavelength2.ID = "Wavelength2";				
				newWavelength2.Value = GetAdjustedWavelengthDual(newMode, lamp, wavelength1);
				IUCResourceResult result2 = _methodManager.SetValue(data, newWavelength2);
				if (result2.ResourceResult != EResourceResult.OK)
				{
					return result2;
				}

				IUCResourceResult setResult2 = SetMethodParam(newWavelength2, data);
				if (setResult2 != UCResourceResult.OK)
				{
					return setResult2;
				}
			}

			IUCResourceResult setResult = SetMethodParam(value, data);
			if (setResult != UCResourceResult.OK)
			{
				return setResult;
			}

			if (NeedsOutoputAuditLog(value.ID) == true)
			{
				this.OutputAuditLog(
					this.GetLabel(),
					this.GetEnLabel(),
					description,
					oldValue,
					value,
					this._resourceManger
				);
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// Only a change from mode 1 to mode 2 can require a move, and then the band rules match
		/// `NeedsAdjustWavelength2ByChangingLamp`. Example: lamp 2, mode 1 to 2, Wavelength1 800
		/// and Wavelength2 600 gives true, and Wavelength2 becomes 800.
		/// </summary>
		private bool NeedsAdjustByChangingMode(int oldMode, int newMode, int lamp, double wavelength1, double wavelength2)
		{
			if (oldMode != 1 || newMode != 2)
			{
				return false;
			}

			if (lamp == 0)
			{
				return false;
			}

			if (lamp == 1)
			{
				if (this._configData.Model == EnumUvdType.SPD20A)
				{
					if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
					{
						if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
						{
							return false;
						}
						return true;
					}
					else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
					{
						if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
						{
							return false;
						}
						return true;
					}
					return true;
				}

				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
				{
					return false;
				}
				return true;
			}

			if (lamp == 2)
			{
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				return true;
			}

			if (lamp == 3)
			{
				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
				else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
				{
					if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
					{
						return false;
					}
					return true;
				}
			}
			return true;
		}

		private IUCResourceResult SetWavelengthPropertyWithAdjustWavelength(
			IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
		{
			IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);

			int lamp = data.Lamp;
			int mode = data.WavelengthMode;
			double newWavelength = (value as IUCKeyValueDouble).Value;
			// The wavelength not being edited is read from `data`, which already holds the new
			// value for the edited one.
			double otherWavelength = value.ID == "Wavelength1" ? data.Wavelength2 : data.Wavelength1;

			// Only in dual mode (mode other than 1) with a lamp on: if the new wavelength falls in
			// a different band than the other wavelength, the other wavelength is moved to that
			// band's default before the edited one is sent. Example: lamp 3, Wavelength1 250,
			// Wavelength2 set to 600; 600 lies in 371-700 and 250 does not, so Wavelength1 becomes
			// 500.
			if(NeedsAdjustByChangingWavelength(newWavelength, mode, lamp, otherWavelength))
			{
				KeyValueDouble otherWavelength2 = new KeyValueDouble();
				// The adjusted channel is always the opposite of the one being edited.
				otherWavelength2.ID = value.ID == "Wavelength1" ? "Wavelength2" : "Wavelength1";				
				otherWavelength2.Value = GetAdjustedWavelengthDual(mode, lamp, newWavelength);
				IUCResourceResult result2 = _methodManager.SetValue(data, otherWavelength2);
				if (result2.ResourceResult != EResourceResult.OK)
				{
					return result2;
				}

				IUCResourceResult setResult2 = SetMethodParam(otherWavelength2, data);
				if (setResult2 != UCResourceResult.OK)
				{
					return setResult2;
				}
			}

			IUCResourceResult setResult = SetMethodParam(value, data);
			if (setResult != UCResourceResult.OK)
			{
				return setResult;
			}

			if (NeedsOutoputAuditLog(value.ID) == true)
			{
				this.OutputAuditLog(
					this.GetLabel(),
					this.GetEnLabel(),
					description,
					oldValue,
					value,
					this._resourceManger
				);
			}

			return UCResourceResult.OK;
		}

		/// <summary>
		/// Both bands are checked against the wavelength passed in as wavelength1, which is the
		/// other channel's wavelength, whichever of the two is edited. Lamp 0 or single mode needs no
		/// change, and a wavelength outside 190-900 returns false.
		/// </summary>
		private bool NeedsAdjustByChangingWavelength(double newWavelength, int mode, int lamp, double wavelength1)
		{
			if (lamp == 0)
			{
				return false;
			}

			if (mode == 1)
			{
				return false;
			}

			if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, newWavelength))
			{
				if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
				{
					return false;
				}
				return true;
			}
			else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, newWavelength))
			{
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
				{
					return false;
				}
				return true;
			}
			else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, newWavelength))
			{
				if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
				{
					return false;
				}
				return true;
			}

			return false;
		}

		/// <summary>
		/// Lamp 2 gets 500 nm and every other lamp gets 254 nm. This is reached only for lamps that
		/// `NeedsAdjustWavelength1ByChangingLamp` lets through, which excludes 0 and 3.
		/// </summary>
		private double GetAdjustedWavelength1(int lamp)
		{
			if (lamp == 2)
			{
				return VIS_SHORT_DEFAULT;
			}
			return D2_DEFAULT;
		}

		/// <summary>
		/// Picks the default of the band that the other wavelength is in: 254 for D2, 500 for
		/// 371-700, 800 for 701-900. Lamp 1 returns 500 only on the SPD20A with a visible
		/// Wavelength1. Example: lamp 3, wavelength 750, gives 800.
		/// </summary>
		private double GetAdjustedWavelengthDual(int mode, int lamp, double wavelength)
		{
			if(lamp == 1)
			{
				if(this._configData.Model == EnumUvdType.SPD20A && IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength))
				{
					return VIS_SHORT_DEFAULT;
				}
				return D2_DEFAULT;
			}

			if(lamp == 2)
			{
				if(IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength))
				{
					return VIS_LONG_DEFAULT;
				}
				return VIS_SHORT_DEFAULT;
			}

			if(lamp == 3)
			{
				if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength))
				{
					return VIS_SHORT_DEFAULT;
				}

				if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength))
				{
					return VIS_LONG_DEFAULT;
				}

				return D2_DEFAULT;
			}
			return D2_DEFAULT;
		}

		/// <summary>
		/// Both ends are inclusive, so 370 is in the first band and 371 in the second.
		/// </summary>
		private bool IsInRange(double min, double max, double wavelength)
		{
			if (wavelength < min)
			{
				return false;
			}

			if (max < wavelength)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds the single parameter for this ID from the edited clone and sends it. Only after
		/// sending is it copied into `_methodData`, so `_methodData` changes only for values that
		/// reached the device. It returns Unavailable, without sending, when no parameter exists
		/// for the ID.
		/// </summary>
		private IUCResourceResult SetMethodParam(IUCKeyValue value, MethodData data)
		{
			LCPAR lcpar = this._methodParams.GetLCParam(value.ID, data);
			if(lcpar == null)
			{
				return UCResourceResult.Unavailable;
			}

			List<LCPAR> lcpars = new List<LCPAR>();
			lcpars.Add(lcpar);

			this._cbm.SetParameters(lcpars);
			this._methodParams.SetLCParams(this._methodData, lcpars);

			return UCResourceResult.OK;
		}
		#endregion

		#region ログ取得処理
		/// <summary>
		/// Lamp changes are logged through named value strings rather than raw numbers. All other
		/// properties go to the base logger with the field resource manager.
		/// </summary>
		protected override void OutputAuditLog(
			string instrumentLabel,
			string enInstrumentLabel,
			IUCKeyIdentification description,
			IUCKeyValue oldValue, 
			IUCKeyValue newValue,
			ResourceManager resourceManger)
		{
			if (description.ID == LAMP_ID)
			{
				OutputLampAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
				return;
			}

			base.OutputAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue, this._resourceManger);
		}

		/// <summary>
		/// The two helpers differ only in their last flag and give the localized and English value
		/// names for the old and new lamp. The property label comes from the "DESC_" plus ID key,
		/// read once for the current UI culture and once for the invariant culture.
		/// </summary>
		private void OutputLampAuditLog(
			string instrumentLabel,
			string enInstrumentLabel,
			IUCKeyIdentification description,
			IUCKeyValue oldValue,
			IUCKeyValue newValue)
		{
			NamedValueResoucreHelper valueResourceHelper = new NamedValueResoucreHelper(
				Resources.NamedValues.ResourceManager, null, false);
			NamedValueResoucreHelper valueResourceHelperEnUS = new NamedValueResoucreHelper(
				Resources.NamedValues.ResourceManager, null, true);

			IUCKeyValueInt oldKeyValueInt = oldValue as IUCKeyValueInt;
			IUCKeyValueInt newKeyValueInt = newValue as IUCKeyValueInt;
			string oldValueString = valueResourceHelper.GetStringValue(LAMP_ID, oldKeyValueInt.Value);
			string newValueString = valueResourceHelper.GetStringValue(LAMP_ID, newKeyValueInt.Value);

			string oldValueStringEnUS = valueResourceHelperEnUS.GetStringValue(LAMP_ID, oldKeyValueInt.Value);
			string newValueStringEnUS = valueResourceHelperEnUS.GetStringValue(LAMP_ID, newKeyValueInt.Value);

			string label = Resources.NamedStrings.ResourceManager.GetString("DESC_" + description.ID);
			string enLabel = Resources.NamedStrings.ResourceManager.GetString("DESC_" + description.ID, System.Globalization.CultureInfo.InvariantCulture);

			base.AddAuditLog(instrumentLabel, enInstrumentLabel, label, enLabel, oldValueString, newValueString, oldValueStringEnUS, newValueStringEnUS);
		}

		/// <summary>
		/// Audit entries are written only while connected and while the system is ready for a run.
		/// </summary>
		private bool NeedsOutoputAuditLog(string id)
		{
			if (this._cbm.Connected == false)
			{
				return false;
			}
			if (this._statusData.SystemIsReadyForRun)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region ダイレクトコントロール処理
		/// <summary>
		/// Runs the same availability check as method resources, then the full method set path, so
		/// direct-control edits also get wavelength adjustment and audit logging.
		/// </summary>
		private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
		{
			IUCResourceResult availableResult = this.CheckMethodPropertyAvailable(value.ID);
			if (availableResult.ResourceResult != EResourceResult.OK)
			{
				return availableResult;
			}

			return this.SetMethodProperty(value);
		}

		/// <summary>
		/// Only the "method" resource is served. Other resources, and properties that fail the
		/// availability check, return a null value with the failing result.
		/// </summary>
		private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
		{
			if (resourceID != "method")
			{
				value = null;
				return UCResourceResult.Unavailable;
			}

			IUCResourceResult availableResult = this.CheckMethodPropertyAvailable(propertyID);
			if (availableResult.ResourceResult != EResourceResult.OK)
			{
				value = null;
				return availableResult;
			}

			return this._methodManager.GetValue(this._methodData, propertyID, out value);
		}
		#endregion

		#region 追加IF関数
		/// <summary>
		/// An activity log entry is written only when the device reports that the zero adjustment
		/// succeeded.
		/// </summary>
		internal bool DetZero()
		{
			if (this._cbm.DetZero(this.GetModulePortNumber()))
			{
				this.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "InstrumentZeroAdjust");
				return true;
			}
			return false;
		}
		#endregion

		#region 外部クラス提供
		/// <summary>
		/// Both labels combine the detector component name with the port name. The English one
		/// reads the "DET" name with the invariant culture.
		/// </summary>
		private string GetLabel()
		{
			return string.Format("{0} {1}", ComponentName.DET, this._configData.ModulePortName);
		}

		private string GetEnLabel()
		{
			return string.Format("{0} {1}", ComponentName.ResourceManager.GetString("DET", System.Globalization.CultureInfo.InvariantCulture), this._configData.ModulePortName);
		}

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
		/// Handlers are detached and the connection reference dropped before the base dispose, so
		/// the connection no longer calls into this instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this._cbm != null)
			{
				this._cbm.CbmCommErrorEvent -= this.OnCbmCommError;
				this._cbm.MonitorDataReceived -= this.UpdateStatusData;
				this._cbm = null;
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
