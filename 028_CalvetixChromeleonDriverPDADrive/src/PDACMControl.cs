using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
	/// <summary>
	/// Wraps one photodiode-array detector behind the RapidControl config and control interfaces.
	/// The DDK-side connection state in _ddkConnectionState is driven by Connect and Disconnect
	/// plus the device connection events, not by the calls alone.
	/// </summary>
	internal class PDACMControl : IPDACMControl, CMDriver.SystemCheck.ISystemCheckControl
	{
		#region event

		/// <summary>
		/// This event will be fired when device lost communication.
		/// </summary>
		public event LostCommunicationEventHandler LostCommunication;

		/// <summary>
		/// Raises LostCommunication with the lost-communication message. Does nothing when no
		/// handler is attached.
		/// </summary>
		private void NotifyDissconnect()
		{
			if (this.LostCommunication == null)
			{
				return;
			}

			this.LostCommunication(Message.ERROR_LostCommunication);
		}

		#endregion

		#region private field
		/// <summary>
		/// Instrument name.
		/// </summary>
		private readonly string _instrumnentName;

		/// <summary>
		/// Config file.
		/// </summary>
		private readonly DDKConfig _config;

		/// <summary>
		/// Config interface.
		/// </summary>
		private readonly IUCConfigIFBase _configIF;

		/// <summary>
		/// Control interface.
		/// </summary>
		private readonly IUCControlIFBase _controlIF;


		/// <summary>
		/// Logger.
		/// </summary>
		private readonly DriverLogger _logger;

		/// <summary>
		/// Holds exactly four entries: Run, Prime, Status and SystemCheck, each fetched once at
		/// construction.
		/// </summary>
		private readonly Dictionary<RCResourceIdentifier, IUCResources> _resourcesMap;

		private DDKConnectionState _ddkConnectionState;

		/// <summary>
		/// Stores the instrument connection state.
		/// </summary>
		private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;

		/// <summary>
		/// Stores the instrument error state.
		/// </summary>
		private EDeviceErrorStates _deviceErrorState;

		/// <summary>
		/// Stores the instrument ready state.
		/// </summary>
		private EDeviceReadyStates _deviceReadyState;

		/// <summary>
		/// Stores the instrument run state.
		/// </summary>
		private EDeviceRunStates _deviceRunState;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PDACMControl"/> class.
		/// </summary>
		/// <param name="instrumentName">Name of the instrument.</param>
		/// <param name="configuration">The configuration.</param>
		/// <param name="logger">The logger.</param>
		public PDACMControl(string instrumentName, string configuration, DriverLogger logger)
		{
			this._instrumnentName = instrumentName;
		    this._logger = logger;
            // Order matters here. The control interface needs the config interface for its
            // connection info, and the resource map needs the control interface.
            this._config = new DDKConfig(configuration);
		    // When the CBM configuration is empty, both interfaces come back null. Later calls
		    // that use them will then throw.
		    this._configIF = this.CreateConfigIF(this._config);
            this._controlIF = this.CreateControlIF(this._config, this._configIF);
		    this._ddkConnectionState = DDKConnectionState.Offline;
		    // The run state starts as Ready. Connect and Disconnect also reset it to Ready.
		    this.DDKRunState = DDKRunState.Idle;

		    // The resource map is built from the control interface, so it needs a non-null
		    // _controlIF.
		    this._resourcesMap = this.CreateResources(this._controlIF);
		}

		/// <summary>
		/// Creates the config interface.
		/// </summary>
		/// <param name="config">config file.</param>
		/// <returns>Object of <see cref="IRCConfigIFBase"/></returns>
		private IUCConfigIFBase CreateConfigIF(DDKConfig config)
		{
			string cbmConfiguration = config.DeviceSettings.CBMConfiguration;

			if (string.IsNullOrEmpty(cbmConfiguration))
			{
				this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_InvalidDDKConfig);
				return null;
			}

			RCCreator creator = new RCCreator(config.PackageKey);
            // The results of the as-casts are used without a null check. A module ID that yields
            // no interface of this type throws here.
            IUCConfigIFBase configIF = creator.CreateConfigIF(config.DeviceSettings.ModuleID) as IUCConfigIFBase;
			configIF.SetConfigSettings(cbmConfiguration);

			return configIF;
		}

		/// <summary>
		/// Creates the control interface.
		/// </summary>
		/// <param name="config">config file.</param>
		/// <param name="configIF">config interface.</param>
		/// <returns>Object of <see cref="IRCControlIFBase"/></returns>
		private IUCControlIFBase CreateControlIF(DDKConfig config, IUCConfigIFBase configIF)
		{
			string cbmConfiguration = config.DeviceSettings.CBMConfiguration;

			if (string.IsNullOrEmpty(cbmConfiguration))
			{
				this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_InvalidDDKConfig);
				return null;
			}

			RCCreator creator = new RCCreator(config.PackageKey);
			IUCControlIFBase controlIF = creator.CreateControlIF(config.DeviceSettings.ModuleID) as IUCControlIFBase;

			controlIF.SetConfigSettings(cbmConfiguration);
			// The instrument info and connection info must be set before any InitializeDevice call
			// from Connect.
			controlIF.SetInstrumentInfo(CMDriverSetting.ProgramDataDirectoryPath, _instrumnentName);

			IUCConnectionInfo connectionInfo;
			configIF.GetConnectionInfo(out connectionInfo);
			controlIF.SetConnectionInfo(connectionInfo);

			// The state handlers are attached before the constructor returns. Device events can
			// therefore update state from the first InitializeDevice on.
			IUCControlIFBaseEvents baseEvents = controlIF;

			baseEvents.LogError += OnLogError;

			IUCControlBasicRunStatesEvents basicRunStatesEvents = (controlIF as IUCControlBasicRunStatesEvents);

			basicRunStatesEvents.SetDeviceConnectionState += this.OnSetDeviceConnectionState;
			basicRunStatesEvents.SetDeviceErrorState += this.OnSetDeviceErrorState;
			basicRunStatesEvents.SetDeviceReadyState += this.OnSetDeviceReadyState;
			basicRunStatesEvents.SetDeviceRunState += this.OnSetDeviceRunState;

			return controlIF;
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="PDACMControl" /> class.
		/// </summary>
		~PDACMControl()
		{
		      // The finalizer unhooks every handler attached in CreateControlIF and disposes both
		      // interfaces. When _controlIF is null, only the config interface is disposed.
		      if (this._configIF is IDisposable)
			      {
				      IDisposable disposable = this._configIF as IDisposable;
				      disposable.Dispose();
			      }

			      if (this._controlIF == null)
			      {
				      return;
			      }

                  IUCControlIFBaseEvents baseEvents = this._controlIF;
				      baseEvents.LogError -= OnLogError;

				      IUCControlBasicRunStatesEvents basicRunStatesEvents = (this._controlIF as IUCControlBasicRunStatesEvents);
                  
			          basicRunStatesEvents.SetDeviceConnectionState -= this.OnSetDeviceConnectionState;
					  basicRunStatesEvents.SetDeviceErrorState -= this.OnSetDeviceErrorState;
					  basicRunStatesEvents.SetDeviceReadyState -= this.OnSetDeviceReadyState;
					  basicRunStatesEvents.SetDeviceRunState -= this.OnSetDeviceRunState;

				      if (this._controlIF is IDisposable)
				      {
					      IDisposable disposable = this._controlIF as IDisposable;
					      disposable.Dispose();
				      }
		}

		/// <summary>
		/// Called when on log error.
		/// </summary>
		/// <param name="nErrorCode">The n error code.</param>
		/// <param name="strErrorMessage">The STR error message.</param>
		/// <param name="strENErrorMessage">The STR EN error message.</param>
		private void OnLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
		{
			this._logger.Trace(string.Format("OnLogError {0} called. Message: {1}", nErrorCode, strENErrorMessage));
			this._logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
		}

		/// <summary>
		/// Called when on set device connection state.
		/// </summary>
		/// <param name="eState">The connect state.</param>
		private void OnSetDeviceConnectionState(EDeviceConnectionStates eState)
		{
			// The raw device state is stored before any transition logic runs, so the ready checks
			// always see the latest report, even when no DDK transition happens.
			_deviceConnectionState = eState;
			this._logger.Trace(string.Format("OnSetDeviceConnectionState: state = {0}", eState));

			// A drop to eNotInitialized or eOffline counts as a lost link only once the DDK side
			// is Connected. Drops seen while Initializing or Disconnecting fall through to the
			// transitions below.
			if (this._ddkConnectionState == DDKConnectionState.Online)
			{
				if (eState == EDeviceConnectionStates.eNotInitialized ||
					eState == EDeviceConnectionStates.eOffline)
				{
					this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_DeviceDisconnected);

					// Handlers run before the state moves to Disconnected, so a handler that reads
					// ConnectionState still sees Connected.
					this.NotifyDissconnect();
					this._ddkConnectionState = DDKConnectionState.Offline;
					return;
				}
			}

			// Connect only moves the state to Initializing. This event is what finishes the move
			// to Connected, once the device reports eOnline.
			if (this._ddkConnectionState == DDKConnectionState.Connecting
			    && eState == EDeviceConnectionStates.eOnline)
			{
				this._ddkConnectionState = DDKConnectionState.Online;
				return;
			}

			// Disconnect only moves the state to Disconnecting. The state becomes Disconnected
			// only after the device confirms eDisconnected.
			if (this._ddkConnectionState == DDKConnectionState.Disconnecting
			    && eState == EDeviceConnectionStates.eOffline)
			{
				this._ddkConnectionState = DDKConnectionState.Offline;
				return;
			}
		}

		/// <summary>
		/// Called when on set device error state.
		/// </summary>
		/// <param name="eState">The error state.</param>
		private void OnSetDeviceErrorState(EDeviceErrorStates eState)
		{
			_deviceErrorState = eState;
			this._logger.LogMessage(EAuditLevel.Message, string.Format("DeviceErrorState changed -> {0}.", eState));
		}

		/// <summary>
		/// Called when on set device ready state.
		/// </summary>
		/// <param name="eState">The ready state.</param>
		private void OnSetDeviceReadyState(EDeviceReadyStates eState)
		{
			_deviceReadyState = eState;
			this._logger.Trace(string.Format("DeviceReadyState changed -> {0}", eState));
		}

		/// <summary>
		/// Called when on set device run state.
		/// </summary>
		/// <param name="eState">The Device run state.</param>
		private void OnSetDeviceRunState(EDeviceRunStates eState)
		{
			// Repeated reports of the same run state are dropped, so only real changes are traced.
			if (_deviceRunState == eState)
			{
				return;
			}
			_deviceRunState = eState;
			this._logger.Trace(string.Format("OnSetDeviceRunState changed -> {0} ", eState));
		}

		/// <summary>
		/// Create resources.
		/// </summary>
		/// <param name="_controlIF">control interface</param>
		/// <returns>Resources map</returns>
		private Dictionary<RCResourceIdentifier, IUCResources> CreateResources(IUCControlIFBase _controlIF)
		{
			// The Prime entry is fetched here, but SetProperty sends Prime through
			// DirectControlHelper instead of this map.
			IUCResourcesProvider provider = _controlIF as IUCResourcesProvider;

			IUCResources Run;
			provider.GetResourceInterface(RCResourceIdentifier.Method.ToStringExt(), out Run);

			IUCResources Prime;
			provider.GetResourceInterface(RCResourceIdentifier.Pretreatment.ToStringExt(), out Prime);

			IUCResources Status;
			provider.GetResourceInterface(RCResourceIdentifier.Status.ToStringExt(), out Status);

			IUCResources SystemCheck;
			provider.GetResourceInterface(RCResourceIdentifier.SystemCheck.ToStringExt(), out SystemCheck);

			return new Dictionary<RCResourceIdentifier, IUCResources>
			{
				{ RCResourceIdentifier.Method, Run },
				{ RCResourceIdentifier.Pretreatment, Prime },
				{ RCResourceIdentifier.Status, Status },
				{ RCResourceIdentifier.SystemCheck, SystemCheck }
			};
		}

		#region Implementation of IPDACMControl

		/// <summary>
		/// Connect DDK.
		/// </summary>
		/// <returns>When the connecting complete, it returns True, otherwise False.</returns>
		public bool Connect()
		{
			try
			{
				this._controlIF.InitializeDevice();
			}
			catch (UCControlException e)
			{
				this._logger.LogMessage(EAuditLevel.Error, e.Message);
				return false;
			}

			// The state is set only after InitializeDevice returns without throwing. On an
			// UCControlException the state stays unchanged and false is returned.
			this._ddkConnectionState = DDKConnectionState.Connecting;
			this.DDKRunState = DDKRunState.Idle;
			return true;
		}

		/// <summary>
		/// Disconnect DDK.
		/// </summary>
		public void Disconnect()
		{
			this._controlIF.TerminateDevice();

			// If TerminateDevice throws, the state is left unchanged.
			this._ddkConnectionState = DDKConnectionState.Disconnecting;
			this.DDKRunState = DDKRunState.Idle;
		}

		/// <summary>
		/// Gets the DDK connect state.
		/// </summary>
		/// <value>The DDK connect state.</value>
		public DDKConnectionState ConnectionState
		{
			get { return this._ddkConnectionState; }
		}

		public EDeviceRunStates DeviceRunState
		{
			get { return _deviceRunState; }
		}

		/// <summary>
		/// Gets or sets the DDK state.
		/// </summary>
		/// <value>The DDK state.</value>
		public DDKRunState DDKRunState
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this PDADDKController is manual run.
		/// </summary>
		/// <value>
		/// true if this PDADDKController is manual run; otherwise, false.
		/// </value>
		public bool IsManualRun
		{
			get;
			set;
		}

		/// <summary>
		/// Downloads the method settings from XML.
		/// </summary>
		/// <param name="methodXml">The method XML string.</param>
		/// <param name="downloadInformation">The download information.</param>
		/// <returns>True if the download request will accept, otherwise false.</returns>
		public bool DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;

			try
			{
				runIF.DownloadSettings(methodXml, downloadInformation);
				return true;
			}
			catch (Exception e)
			{
				this._logger.LogMessage(EAuditLevel.Message, "Download method settings is fail.", e);
				return false;
			}
		}

		/// <summary>
		/// Start the instrument's run.
		/// </summary>
		/// <remarks>After start this method, instrument will prepare for run, then status will switch to Run.</remarks>
		/// <param name="isManualRun">True if manually Run.</param>
		public void StartRun(bool isManualRun)
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;
			runIF.StartRun();
			runIF.RunHasBeenTriggered();
		}

		/// <summary>
		/// Abort the run.
		/// </summary>
		public void AbortRun()
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;
			runIF.AbortRun();
		}

        /// <summary>
        /// Gets chrom trace data.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="time">Time data.</param>
        /// <param name="chromData">Chromatogram data.</param>
        /// <param name="traceDataInfo">Trace data information.</param>
        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            IUCControlChromTraces chromeTraceIf = this._controlIF as IUCControlChromTraces;
            chromeTraceIf.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }

		/// <summary>
		/// Gets UV spectrum run trace data.
		/// </summary>
		/// <param name="traceNumber">The trace number.</param>
		/// <param name="uvSpectraArray">Spectrum run data.</param>
		/// <param name="traceDataInfo">Trace data information.</param>
		public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
		{
			IUCControlUVSpectrumTraces uvSpectraTraceIf = this._controlIF as IUCControlUVSpectrumTraces;
			uvSpectraTraceIf.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
		}

		/// <summary>
		/// Sets the property of resource.
		/// </summary>
		/// <param name="resourceID">The resource ID.</param>
		/// <param name="value">The property.</param>
		/// <returns> Whether the setting was successful. </returns>
		public bool SetProperty(RCResourceIdentifier resourceID, IUCKeyValue value)
		{
			// Writes are refused unless the DDK side is Connected and the run state is Ready. In
			// that case false is returned and nothing is logged.
			if (_ddkConnectionState != DDKConnectionState.Online)
			{
				return false;
			}

			if (this.DDKRunState != DDKRunState.Idle)
			{
				return false;
			}

			IUCResourceResult resourceResult;

            if (resourceID == RCResourceIdentifier.Pretreatment)
            {
                resourceResult = DirectControlHelper.SetProperty(_controlIF, resourceID, value);
            }
            else
            {
                // The map indexer throws KeyNotFoundException for any ID outside the four mapped
                // resources.
                IUCResources resource = _resourcesMap[resourceID];
                resourceResult = resource.SetResourceProperty(value);
            }

            if (resourceResult.ResourceResult != EResourceResult.OK)
			{
				this._logger.LogMessage(EAuditLevel.Message, resourceResult.ResultString);
			}

			return resourceResult.ResourceResult == EResourceResult.OK ? true : false;
		}

		/// <summary>
		/// Gets the property of resource.
		/// </summary>
		/// <param name="resourceID">The resource ID.</param>
		/// <param name="rcKey">The RC key.</param>
		/// <returns> The setting value. </returns>
		public IUCKeyValue GetProperty(RCResourceIdentifier resourceID, string rcKey)
		{
			// An ID that is not in the map returns null instead of throwing. Callers must handle a
			// null result.
			if (!_resourcesMap.ContainsKey(resourceID))
			{
				return null;
			}

			IUCKeyValue rcProperty;
			var resourceResult = _resourcesMap[resourceID].GetResourceProperty(rcKey, out rcProperty);

			if (resourceResult.ResourceResult != EResourceResult.OK)
			{
				// A busy resource logs an extra warning, and null is still returned as for any
				// other failure.
				if (resourceResult.ResourceResult == EResourceResult.Unavailable)
				{
					this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_GetPropertyUnavailableNow);
				}

				this._logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_FailedToGetProperty, rcKey));
				return null;
			}

			return rcProperty;
		}

		/// <summary>
		/// Gets the status.
		/// </summary>
		/// <returns>The status.</returns>
		public StatusDescriptions GetStatus()
		{
			try
			{
				IUCControlDeviceControl deviceControlIF = this._controlIF as IUCControlDeviceControl;

				// The request is a ControlRequest element with Command GetStatusType and an empty
				// Data element. The reply's Data text is itself XML, so it is parsed a second time
				// to reach ResultString.
				XElement request = new XElement("ControlRequest", new XElement("Command", "GetStatusType"), new XElement("Data", ""));

				string resultString;

				deviceControlIF.DoRequestResponse(request.ToString(), out resultString);

				XElement result = XElement.Parse(resultString);

				// ResultString must hold an integer. It is cast to StatusDescriptions without a
				// range check, so an unknown number gives an unnamed enum value.
				return (StatusDescriptions)int.Parse(
                    XElement.Parse(result.Element("Data").Value).Element("ResultString").Value);
			}
			catch (UCControlException e)
			{
				this._logger.LogMessage(EAuditLevel.Warning, e.Message, e);
				return StatusDescriptions.Error;
			}
			catch (Exception e)
			{
				this._logger.LogMessage(EAuditLevel.Error, e.Message, e);
				return StatusDescriptions.FatalError;
			}
		}

        /// <summary>
        /// Checks the instrument is ready for run.
        /// </summary>
        /// <returns>Object of <see cref="bool"/> when instrument is ready for run, true, otherwise false.</returns>
        public bool IsReadyForRun()
        {
            if (this._ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }

            if (this._deviceConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            if (this.DDKRunState != DDKRunState.Idle)
            {
                return false;
            }

            // GetProperty can return null, and the as-cast gives null for a value of another type.
            // Either case throws NullReferenceException at .Value.
            IUCKeyValueBool keyLock = this.GetProperty(RCResourceIdentifier.Status, "KeyLock") as IUCKeyValueBool;

            // A set key lock blocks a run.
            if (keyLock.Value)
            {
                return false;
            }

            IUCKeyValueInt lightStatus = this.GetProperty(RCResourceIdentifier.Status, "LightStatus") as IUCKeyValueInt;

            // The run is refused only when the D2 lamp state is Off. Any other lamp state passes.
            SignleLampState d2State = LightStatus.GetD2State(lightStatus.Value);

            if (d2State == SignleLampState.Off)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Is ready for injection.
        /// </summary>
        /// <returns>Boolean.</returns>
        public bool IsReadyForInjection()
        {
            if (this._ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }

            if (this._deviceConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            IUCControlRun runIF = this._controlIF as IUCControlRun;

            // Only eInject counts as ready. Every other reply means not ready.
            return runIF.IsDeviceReadyForInjection() == EDeviceReadyForInjection.eDeviceReady;
        }

		/// <summary>
		/// Systems is ready for run.
		/// </summary>
		public void SystemIsReadyForRun()
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;
			runIF.SystemIsReadyForRun();
		}

		/// <summary>
		/// Acquisitions is complete.
		/// </summary>
		public void AcquisitionIsComplete()
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;

			runIF.AcquisitionIsComplete();
		}

		/// <summary>
		/// Initializes the device for run.
		/// </summary>
		/// <param name="initializeDeviceFlags">The initialize device fLags.</param>
		public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;

			runIF.InitializeDeviceForRun(initializeDeviceFlags);
		}

		/// <summary>
		/// Determines whether [is device initialized for run].
		/// </summary>
		/// <returns>True if device initialized for run, otherwise False.</returns>
		public bool IsDeviceInitializedForRun()
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;
			return runIF.IsDeviceInitializedForRun();
		}

		/// <summary>
		/// Determines whether [is device run complete].
		/// </summary>
		/// <returns>True if device run complete, otherwise False.</returns>
		public bool IsDeviceRunComplete()
		{
			IUCControlRun runIF = this._controlIF as IUCControlRun;
			return runIF.IsDeviceRunComplete();
		}

		/// <summary>
		/// Initializes the device for pre sequence phase.
		/// </summary>
		public void InitializeDeviceForPreSequencePhase()
		{
			// Devices without pre-sequence support skip the phase. The matching checks return
			// true, so callers waiting on them don't stall.
			IUCControlPreSequencePhase preSequencePhaceIF = this._controlIF as IUCControlPreSequencePhase;

			if (preSequencePhaceIF == null)
			{
				return;
			}

			preSequencePhaceIF.InitializeDeviceForPreSequencePhase();
		}

		/// <summary>
		/// Determines whether [is device initialized for pre sequence phase].
		/// </summary>
		/// <returns>True if device initialized for pre sequence phase, otherwise False.</returns>
		public bool IsDeviceInitializedForPreSequencePhase()
		{
			IUCControlPreSequencePhase preSequencePhaceIF = this._controlIF as IUCControlPreSequencePhase;

			if (preSequencePhaceIF == null)
			{
				return true;
			}

			return preSequencePhaceIF.IsDeviceInitializedForPreSequencePhase();
		}

		/// <summary>
		/// Performs the pre sequence phase.
		/// </summary>
		public void PerformPreSequencePhase()
		{
			IUCControlPreSequencePhase preSequencePhaceIF = this._controlIF as IUCControlPreSequencePhase;

			if (preSequencePhaceIF == null)
			{
				return;
			}

			preSequencePhaceIF.PerformPreSequencePhase();
		}

		/// <summary>
		/// Determines whether [is pre sequence phase complete].
		/// </summary>
		/// <returns> True if pre sequence phase complete, otherwise False. </returns>
		public bool IsPreSequencePhaseComplete()
		{
			IUCControlPreSequencePhase preSequencePhaceIF = this._controlIF as IUCControlPreSequencePhase;

			if (preSequencePhaceIF == null)
			{
				return true;
			}

			return preSequencePhaceIF.IsPreSequencePhaseComplete();
		}

		/// <summary>
		/// Initializes the device for post sequence phase.
		/// </summary>
		public void InitializeDeviceForPostSequencePhase()
		{
			// Same as the pre-sequence phase: when post-sequence is unsupported, the actions do
			// nothing and the checks report done.
			IUCControlPostSequencePhase postSequencePhaceIF = this._controlIF as IUCControlPostSequencePhase;

			if (postSequencePhaceIF == null)
			{
				return;
			}

			postSequencePhaceIF.InitializeDeviceForPostSequencePhase();
		}

		/// <summary>
		/// Determines whether [is device initialized for post sequence phase].
		/// </summary>
		/// <returns> True if device initialized for post sequence phase, otherwise False. </returns>
		public bool IsDeviceInitializedForPostSequencePhase()
		{
			IUCControlPostSequencePhase postSequencePhaceIF = this._controlIF as IUCControlPostSequencePhase;

			if (postSequencePhaceIF == null)
			{
				return true;
			}

			return postSequencePhaceIF.IsDeviceInitializedForPostSequencePhase();
		}

		/// <summary>
		/// Performs the post sequence phase.
		/// </summary>
		public void PerformPostSequencePhase()
		{
			IUCControlPostSequencePhase postSequencePhaceIF = this._controlIF as IUCControlPostSequencePhase;

			if (postSequencePhaceIF == null)
			{
				return;
			}

			postSequencePhaceIF.PerformPostSequencePhase();
		}

		/// <summary>
		/// Determines whether [is post sequence phase complete].
		/// </summary>
		/// <returns> True if post sequence phase complete, otherwise False. </returns>
		public bool IsPostSequencePhaseComplete()
		{
			IUCControlPostSequencePhase postSequencePhaceIF = this._controlIF as IUCControlPostSequencePhase;

			if (postSequencePhaceIF == null)
			{
				return true;
			}

			return postSequencePhaceIF.IsPostSequencePhaseComplete();
		}

		/// <summary>
		/// Clear the DDK error.
		/// </summary>
		public void ClearError()
		{
			try
			{
				IUCControlDeviceControl deviceControlIF = this._controlIF as IUCControlDeviceControl;

				XElement request = new XElement("ControlRequest", new XElement("Command", "ClearError"), new XElement("Data", ""));

				string resultString;

				deviceControlIF.DoRequestResponse(request.ToString(), out resultString);

				XElement result = XElement.Parse(resultString);

				// The status in ResourceResult is compared as text against the name of eOK.
				string commandResult = XElement.Parse(result.Element("Data").Value).Element("ResourceResult").Value;

				if (commandResult != EResourceResult.OK.ToString())
				{
					string cmdRetString = XElement.Parse(result.Element("Data").Value).Element("ResultString").Value;
					this._logger.LogMessage(EAuditLevel.Message, string.Format("Failed to clear error: {0}", cmdRetString));
					this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_ClearErrorUnavailableNow);
				}
			}
			catch (UCControlException e)
			{
				this._logger.LogMessage(EAuditLevel.Message, e.Message, e);
				this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_ClearErrorUnavailableNow);
			}
			catch (Exception e)
			{
				this._logger.LogMessage(EAuditLevel.Message, e.Message, e);
				this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FaileClearError);
			}
		}

		/// <summary>
		/// Flushs the monitor trace.
		/// </summary>
		public void FlushMonitorTrace()
		{
			IUCConfigIFMonitorTrace monitorTraceIF = this._configIF as IUCConfigIFMonitorTrace;
			IUCControlMonitorTrace monitorTrace = this._controlIF as IUCControlMonitorTrace;

			if (monitorTraceIF == null || monitorTrace == null)
			{
				return;
			}

            int totalNumberOfMonitorTraces = monitorTraceIF.GetTotalNumberOfMonitorTraces();

			// Monitor traces are numbered from 1 up to the total, inclusive. The data read here is
			// thrown away. Reading it is the whole point of the flush.
			for (int traceNo = 1; traceNo <= totalNumberOfMonitorTraces; traceNo++)
			{
				double[] chromData;
				IUCMonitorTraceDataInfo traceDataInfo;
				double[] time;
				monitorTrace.GetMonitorTraceData(traceNo, out traceDataInfo, out chromData, out time);
			}
		}

		/// <summary>
		/// Starts the system check.
		/// </summary>
		public void StartSystemCheck()
		{
			var result = DirectControlHelper.DoRequestResponse(this._controlIF, "DoSystemCheck");

			// DirectControlHelper returns the result as a string, so it is compared against the
			// name of eOK.
			if (result.ResourceResult != EResourceResult.OK.ToString())
			{
				this._logger.LogMessage(EAuditLevel.Message, string.Format(
                    "DoSystemCheck result is not eOK. result = {0}", result.ResourceResult));
				this._logger.LogMessage(EAuditLevel.Message, result.ResultString);
				this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToStartSystemCheck);
			}
		}

		/// <summary>
		/// Aborts the system check.
		/// </summary>
		public void AbortSystemCheck()
		{
			var result = DirectControlHelper.DoRequestResponse(this._controlIF, "CancelSystemCheck");

            if (result.ResourceResult != EResourceResult.OK.ToString())
			{
				this._logger.LogMessage(EAuditLevel.Message, string.Format(
                    "CancelSystemCheck result is not eOK. result = {0}", result.ResourceResult));
				this._logger.LogMessage(EAuditLevel.Message, result.ResultString);
				this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToStopSystemCheck);
			}
		}

		/// <summary>
		/// Gets the state of the system check.
		/// </summary>
		/// <returns>System check state.</returns>
		public SystemCheckState GetSystemCheckState()
		{
			IUCKeyValueString checkStateStr = this.GetProperty(RCResourceIdentifier.Status, "SystemCheckRunState") as IUCKeyValueString;

			// A null or empty value returns Idle. Any other text must match a SystemCheckState
			// name exactly, or Enum.Parse throws.
			if (checkStateStr == null || string.IsNullOrEmpty(checkStateStr.Value))
			{
				this._logger.LogMessage(EAuditLevel.Message, "SystemCheckRunState is invalid");
				return SystemCheckState.Idle;
			}

			return (SystemCheckState)Enum.Parse(typeof(SystemCheckState), checkStateStr.Value);
		}

		/// <summary>
		/// Determines whether [is ready for system check].
		/// </summary>
		/// <returns>Object of <see cref="bool"/> when is ready for run,true, otherwise false.</returns>
		public bool IsReadyForSystemCheck()
		{
			if (this._ddkConnectionState != DDKConnectionState.Online)
			{
				return false;
			}

			if (this._deviceConnectionState != EDeviceConnectionStates.eOnline)
			{
				return false;
			}

			if (this.DDKRunState != DDKRunState.Idle)
			{
				return false;
			}

			// As in IsReadyForRun, a null KeyLock result throws. The lamp state is not checked
			// before a system check.
			IUCKeyValueBool boolKey = this.GetProperty(RCResourceIdentifier.Status, "KeyLock") as IUCKeyValueBool;

			if (boolKey.Value)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Sets the system check option.
		/// </summary>
		/// <param name="option">Object of <see cref="CMSystemCheckOptionData"/> including option data.</param>
		public void SetSystemCheckOption(CMSystemCheckOptionData option)
		{
			// The options are written through SetProperty, so they are silently refused unless the
			// DDK side is Connected and Ready.
			IUCKeyValueString checkMode = new RCKeyValueString("CheckMode", option.GetRCCheckMode()).GetInterface();
			IUCKeyValueInt reportType = new RCKeyValueInt("ReportType", option.GetRCReportType()).GetInterface();

			// Both options are always attempted. A failed CheckMode write does not stop the
			// ReportType write.
			bool result = this.SetProperty(RCResourceIdentifier.SystemCheck, checkMode);

			if (!result)
			{
				this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
			}

			result = this.SetProperty(RCResourceIdentifier.SystemCheck, reportType);

			if (!result)
			{
				this._logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
			}
		}

		/// <summary>
		/// Gets the system check status.
		/// </summary>
		/// <returns>Object of <see cref="CMSystemCheckStatusData"/>.</returns>
		public CMSystemCheckStatusData GetSystemCheckStatus()
		{
			IUCKeyValueString timeTableStr = this.GetProperty(RCResourceIdentifier.Status, "SystemCheckTimeTable") as IUCKeyValueString;
			IUCKeyValueString progressStr = this.GetProperty(RCResourceIdentifier.Status, "SystemCheckProgress") as IUCKeyValueString;

			// Both properties are read before either is checked. A missing value returns null, so
			// callers must handle null.
			if (timeTableStr == null)
			{
				this._logger.LogMessage(EAuditLevel.Message, "SystemCheckTimeTable is invalid");
				return null;
			}

			if (progressStr == null)
			{
				this._logger.LogMessage(EAuditLevel.Message, "SystemCheckProgress is invalid");
				return null;
			}

			return new CMSystemCheckStatusData(timeTableStr.Value, progressStr.Value);
		}

		/// <summary>
		/// Gets the system check result.
		/// </summary>
		/// <returns>The system check result.</returns>
		public string GetSystemCheckResult()
		{
			IUCKeyValueString result = this.GetProperty(RCResourceIdentifier.SystemCheck, "Result") as IUCKeyValueString;

			// An empty result is treated as missing and returned as null.
			if (result == null || string.IsNullOrEmpty(result.Value))
			{
				this._logger.LogMessage(EAuditLevel.Message, "System check result is invalid");
				return null;
			}

			return result.Value;
		}

		#endregion
	}
}
