/*
 * Adapts a device driver to a host control interface by holding config, method and status data
 * objects with typed property managers and tracking four device states: connection, error, ready
 * and run. Host calls are checked against those states and flags, then passed to protected virtual
 * hooks that subclasses override; most hooks do nothing by default. Configuration must be set once
 * through SetConfigSettings before InitializeDevice, and that step also creates a default method.
 * A run goes through DownloadSettings, InitializeDeviceForRun, SystemIsReadyForRun, StartRun and
 * AcquisitionIsComplete. State changes and log messages are queued under locks and sent out by two
 * background threads, so host events are raised on those threads rather than on the caller's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper.Properties;

namespace Calvetix.BELRARO.DataHelper
{
	/// <summary>
	/// Each data type is paired with a property manager typed to it. All six type parameters need
	/// parameterless constructors, because the constructor and SetConfigData create instances with
	/// new().
	/// </summary>
	public abstract class RCControlIFBase<TConfigData, TMethodData, TStatusData, TConfigPropertyManager, TMethodPropertyManager, TStatusPropertyManager> : IUCControlDeviceStatus, IUCControlRun, IUCControlBasicRunStatesEvents, IUCControlChromTraces, IUCControlAuxTraces, IUCControlMonitorTrace, IUCControlDeviceGroupRuntime, IUCResourcesProvider, IUCControlDeviceControl, IUCControlMethodUpload, IUCControlPreSequencePhase, IUCControlPostSequencePhase, IUCControlIFBase, IUCControlIFBaseEvents, Calvetix.UniversalControl.IUCIFBase, IDisposable
		where TConfigData : class,ICloneable, new()
		where TMethodData : class,ICloneable, new()
		where TStatusData : RCStatusDataBase,ICloneable,new()
		where TConfigPropertyManager : RCPropertiyManager<TConfigData>, new()
		where TMethodPropertyManager : RCPropertiyManager<TMethodData>, new()
		where TStatusPropertyManager : RCPropertiyManager<TStatusData>, new()
	{
		protected TConfigData _configData;
		protected TMethodData _methodData;
		protected TStatusData _statusData;

		protected TConfigPropertyManager _configManager;
		protected TMethodPropertyManager _methodManager;
		protected TStatusPropertyManager _statusManager;

		private bool _deviceInitialized;
		private bool _sequenceRunning;
		private EDeviceConnectionStates _deviceConnectionState;
		private EDeviceErrorStates _deviceErrorState;
		private EDeviceReadyStates _deviceReadyState;
		private EDeviceRunStates _deviceRunState;

		private System.Threading.Thread _logErrorThread;
		private System.Threading.AutoResetEvent _logErrorThreadEvent;
		private System.Collections.Generic.Queue<ControlError> _logErrorQueue;
		private System.Threading.Thread _notifyRunStateThread;
		private System.Threading.AutoResetEvent _notifyRunStateThreadEvent;
		private System.Collections.Generic.Queue<ControlRunState> _notifyRunStateQueue;

		private bool _deviceInitializedForRun;
		private bool _deviceInitializedForPreview;
		private bool _deviceRunComplete;
		private string _lastDownloadedMethod;
		private string _injectionLocation;

		protected string _address;

		private double _systemStopTime;

		#region [IUCControlBase]

		public void AbortRun()
		{
			// Unlike StartRun, abort is passed to the hook without checking any state or flag.
			OnAbortRun();
		}

		public void DownloadConfigSettings(string xmlConfigSettings)
		{
		}

		public void InitializeDevice()
		{
			// Configuration must have come through SetConfigSettings first. Without it, the hook
			// is not called and DeviceInitialized stays false.
			if (_configData == null)
			{
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
			}

			OnInitializeDevice();
			// The flag is set only after the hook returns, so an exception from OnInitializeDevice
			// leaves DeviceInitialized false.
			_deviceInitialized = true;
		}

		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Configuration can be set once per instance. A second call throws even with identical
			// XML, and TerminateDevice does not clear _configData.
			if (_configData != null)
			{
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_ConfigAlreadySet, true);
			}

			TConfigData data = null;
			StringReader reader = new StringReader(xmlConfigSettings);
			// A subclass may supply its own serializer. A null return falls back to a default
			// serializer built from TConfigData.
			XmlSerializer serializer = GetConfigDataSerializer();

			if (serializer == null)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCControlIFBase.SetConfigSettings. type:" + typeof(TConfigData).ToString());
				serializer = new XmlSerializer(typeof(TConfigData));
			}

			try
			{
				// An XmlException is rethrown as a control exception with the
				// LogAndAbortCurrentRunOnly action. Other exceptions propagate unchanged.
				data = (TConfigData)serializer.Deserialize(reader);
			}
			catch (XmlException ex)
			{
				throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortCurrentRunOnly, ex, true);
			}
			// A null deserialization result is rejected as an argument error.
			if (data == null)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			// The check goes through OnValidateConfigData, which accepts everything unless
			// overridden.
			if (!ValidateConfigData(data))
			{
				throw ExceptionHelper.CreateArgumentException(Properties.Resources.Message_InvalidConfigSettings, true);
			}

			// Data is stored only after parsing and validation pass. A rejected call therefore
			// leaves _configData null, and SetConfigSettings can be called again.
			SetConfigData(data);
		}

		public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
		{
			// The address is stored before the hook, so OnSetConnectionInfo can read _address.
			_address = connectionInfo.Address;
			OnSetConnectionInfo();
		}

		public void SetInstrumentInfo(string tempPath, string instID)
		{
		}

		public void StartRun()
		{
			// The call is ignored unless InitializeDeviceForRun succeeded and
			// AcquisitionIsComplete has not cleared the flag since.
			if (!_deviceInitializedForRun)
				return;

			OnStartRun();
		}

		public void TerminateDevice()
		{
			// The flag is cleared before the hook, so DeviceInitialized is already false while
			// OnTerminateDevice runs.
			_deviceInitialized = false;
			OnTerminateDevice();

			// Resets all four states. Each state that actually changes queues a notification for
			// the host.
			OfflineDevice();
		}

		public event DeviceNotificationEventHandler DeviceNotification;

		public event DriverRequestEventHandler DriverRequest;

		private void FireDriverRequest(string[] identifier, IUCDriverRequest[] driverRequestList)
		{
			// The handler receives the array by ref and may replace it, but the replacement stays
			// local to this method.
			if (DriverRequest != null)
			{
				DriverRequest(identifier, ref driverRequestList);
			}
		}

		private void FireDeviceNotification(EDeviceNotification notifyID, string xmlNotify)
		{
			if (DeviceNotification != null)
			{
				DeviceNotification(notifyID, xmlNotify);
			}
		}

		public event LogErrorEventHandler LogError;

		#endregion

		#region [IUCControlBasicRunStatesEvents]

		public event ConnectionStateEventHandler SetDeviceConnectionState;

		public event ErrorStateEventHandler SetDeviceErrorState;

		public event ReadyStateEventHandler SetDeviceReadyState;

		public event RunStateEventHandler SetDeviceRunState;

		#endregion

		#region [IUCControlDeviceStatus]

		public void GetDeviceStatus(out string xmlStatus)
		{
			// An empty string, not null, is returned when there is no status.
			xmlStatus = string.Empty;

			if (_statusData == null)
			{
				return;
			}

			// Status is serialized as TStatusData, so the host sees the same fields that
			// NotifyConnectionState and the other state notifiers write into _statusData.
			xmlStatus = XmlUtil.GetSerializedString(typeof(TStatusData), _statusData);
		}

		#endregion

		#region [IUCControlMethodUpload]

		public void DownloadSettings(string method, IUCDownloadInfo downloadInfo)
		{
			// Methods are accepted only while the device is online and idle, meaning Idle or
			// Standby. At any other time the call is ignored without an error.
			if (!CanDownloadMethod())
				return;

			// Null or empty method text is ignored without an error.
			if (string.IsNullOrEmpty(method))
				return;

			XmlSerializer serializer = GetMethodDataSerializer();
			if (serializer == null)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCControlIFBase.DownloadSettings. type:" + typeof(TMethodData).ToString());
				serializer = new XmlSerializer(typeof(TMethodData));
			}

			object result;
			// A parse failure throws an argument error. If the parse succeeds but yields another
			// type, the as cast below gives null, and that null is passed on to
			// DownloadMethodData.
			if (!XmlUtil.TryParse(method, serializer, out result))
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			TMethodData methodData = result as TMethodData;

			// "New" compares the raw XML text with the last stored text. An identical string gives
			// false, and any difference, even whitespace, gives true.
			bool newMethod = true;

			// InitializeDeviceForPreSequencePhase resets the stored text to empty, and empty
			// method text returns earlier, so the first download in a sequence always counts as
			// new.
			if (method == _lastDownloadedMethod)
			{
				newMethod = false;
			}

			// The injection location is kept for InjectionLocation. It is cleared again by every
			// InitializeDeviceForRun that gets past the state checks.
			_injectionLocation = downloadInfo.InjectionLocation;

			// OnDownloadMethod decides whether the method is accepted. OnMethodDataChanged is
			// raised only when the hook returns true.
			DownloadMethodData(methodData, newMethod, downloadInfo.DownloadOnly);

			// The text is recorded even when OnDownloadMethod returned false, but not when it
			// throws. GetLastDownloadedMethodData parses this text again.
			_lastDownloadedMethod = method;
		}

		#endregion

		#region [IUCControlRun]

		public void AcquisitionIsComplete()
		{
			// The hook runs first, then the run flags are cleared. The next StartRun needs a fresh
			// InitializeDeviceForRun. _statusData is never null here, because the constructor
			// creates it.
			OnEndAcquisition();
			_statusData.SystemIsReadyForRun = false;
			_deviceInitializedForRun = false;
			_deviceInitializedForPreview = false;
		}

		public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
		{
			// This repeats the CanDownloadMethod conditions, but it is not affected by an override
			// of CanDownloadMethod. An early return leaves the previous run and preview flags as
			// they were.
			if (this.DeviceConnectionState != EDeviceConnectionStates.eOnline)
			{
				return;
			}

			if (this.DeviceRunState != EDeviceRunStates.eRIdle &&
				this.DeviceRunState != EDeviceRunStates.eRStandby)
			{
				return;
			}

			// PrepareRun decides the outcome. For example, success with flags.Preview true sets
			// both flags true, success with Preview false sets only the run flag, and failure
			// clears both.
			if (PrepareRun(flags))
			{
				_deviceInitializedForRun = true;
				_deviceInitializedForPreview = flags.Preview;
			}
			else
			{
				_deviceInitializedForRun = false;
				_deviceInitializedForPreview = false;
			}
			// Cleared whenever the state checks pass, whatever PrepareRun returned.
			_injectionLocation = string.Empty;
		}

		public bool IsDeviceInitializedForRun()
		{
			// While IsWaitingStatus returns true, the answer is false whatever the flags are.
			if (IsWaitingStatus())
			{
				return false;
			}

			// Reads the fields directly. Either Standby or Idle is accepted, together with online
			// and no error.
			if (_deviceInitializedForRun &&
				_deviceConnectionState == EDeviceConnectionStates.eOnline &&
				_deviceErrorState == EDeviceErrorStates.eNoError &&
				(_deviceRunState == EDeviceRunStates.eRStandby || _deviceRunState == EDeviceRunStates.eRIdle))
			{
				return true;
			}

			return false;
		}

		public EDeviceReadyForInjection IsDeviceReadyForInjection()
		{
			// A waiting device is reported as not ready before any flag is looked at.
			if (IsWaitingStatus())
			{
				return EDeviceReadyForInjection.eDeviceNotReady;
			}

			// Injection needs the stricter Idle run state. Standby, which is enough for run
			// initialization, does not count here.
			if (_deviceInitializedForRun &&
				this.DeviceConnectionState == EDeviceConnectionStates.eOnline &&
				this.DeviceErrorState == EDeviceErrorStates.eNoError &&
				this.DeviceReadyState == EDeviceReadyStates.eReady &&
				this.DeviceRunState == EDeviceRunStates.eRIdle)
			{
				return EDeviceReadyForInjection.eDeviceReady;
			}

			return EDeviceReadyForInjection.eDeviceNotReady;
		}

		public bool IsDeviceRunComplete()
		{
			if (IsWaitingStatus())
			{
				return false;
			}

			// Any run state outside these four counts as complete, including eUnknown after
			// OfflineDevice.
			if (DeviceRunState == EDeviceRunStates.eRInjecting ||
				DeviceRunState == EDeviceRunStates.eRPostrun ||
				DeviceRunState == EDeviceRunStates.eRPrerun ||
				DeviceRunState == EDeviceRunStates.eRRun)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public void RunHasBeenTriggered()
		{
		}

		public void SystemIsReadyForRun()
		{
			// Ignored unless the device was initialized for a run.
			if (!_deviceInitializedForRun)
			{
				return;
			}

			OnReadyForRun();
			// Set after the hook returns. AcquisitionIsComplete clears it again.
			_statusData.SystemIsReadyForRun = true;
		}

		public void UploadSettings(out string xmlMethod)
		{
			// Returns whatever _methodData holds. This class assigns it only in SetConfigData,
			// where the default method is created; before that the result is empty.
			xmlMethod = string.Empty;

			if (_methodData == null)
			{
				return;
			}

			xmlMethod = XmlUtil.GetSerializedString(typeof(TMethodData), _methodData);
		}
		#endregion

		#region [IUCControlChromTraces]

		public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
		{
			// Trace numbers are 1-based. With NumChromTraces 2, numbers 1 and 2 pass and 0 or 3
			// throw. With the default count of 0, every number throws.
			if (traceNumber <= 0 || this.NumChromTraces < traceNumber)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			time = null;
			chromData = null;
			// The info object is created here; only its EndOfData is filled from the subclass
			// result.
			traceDataInfo = DataFactory.CreateChromTraceDataInfo();

			bool endOfData;
			// The default override returns null arrays with endOfData true.
			GetChromTraceData(traceNumber, out time, out chromData, out endOfData);

			traceDataInfo.EndOfData = endOfData;
		}

		public void GetChromTraceDataStartOffset(int traceNumber, out double offsetTime)
		{
			if (traceNumber <= 0 || this.NumChromTraces < traceNumber)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			// The default offset is 0.0.
			offsetTime = GetChromTraceDataStartOffset(traceNumber);
		}

		#endregion

		#region [IUCControlAuxTraces]

		public void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out IUCAuxTraceDataInfo traceDataInfo)
		{
			// Same 1-based range check as the chromatogram traces, against NumAuxTraces.
			if (traceNumber <= 0 || this.NumAuxTraces < traceNumber)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			time = null;
			data = null;
			traceDataInfo = DataFactory.CreateAuxTraceDataInfo();

			bool endOfData;
			GetAuxTraceData(traceNumber, out time, out data, out endOfData);

			traceDataInfo.EndOfData = endOfData;
		}

		public void SetCollectAuxTraceInfo(int traceNum, double auxRunTime)
		{
			// Only the trace number is checked here; an out-of-range number throws as in
			// GetAuxTraceData.
			if (traceNum <= 0 || this.NumAuxTraces < traceNum)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}
		}

		#endregion

		#region [IUCControlMonitorTrace]

		public void GetMonitorTraceData(int traceNumber, out IUCMonitorTraceDataInfo signalInfo, out double[] time, out double[] monitorData)
		{
			// Same 1-based check, against NumMonitorTraces.
			if (traceNumber <= 0 || this.NumMonitorTraces < traceNumber)
			{
				throw ExceptionHelper.CreateArgumentException(true);
			}

			time = null;
			monitorData = null;
			// The info comes from the virtual GetMonitorTraceDataInfo. Its ContainsStart and
			// StartIndex are then overwritten with the outputs of GetMonitorTraceData, which
			// default to false and 0.
			signalInfo = GetMonitorTraceDataInfo(traceNumber);

			bool containsStart;
			int startIndex;
			GetMonitorTraceData(traceNumber, out time, out monitorData, out containsStart, out startIndex);

			signalInfo.ContainsStart = containsStart;
			signalInfo.StartIndex = startIndex;
		}

		#endregion

		#region [IUCControlDeviceGroupRuntime]

		public void SetDeviceRuntime(double deviceRuntime)
		{
			// The runtime is divided by 60, so 90 becomes 1.5. SystemStopTime is therefore in a
			// unit 60 times larger than the value received.
			_systemStopTime = deviceRuntime / 60.0;
			OnSystemStopTimeChanged();
		}

		#endregion

		#region [IUCResourcesProvider]

		public void GetResourceInterface(string identifier, out IUCResources resources)
		{
			// The result may be null for any identifier GetResources does not recognize.
			resources = GetResources(identifier);
		}

		#endregion

		#region [IUCControlDeviceControl]

		public void DoDirectControl(string xmlDirectInfo)
		{
			// Only emptiness is checked here. How the XML is read is left to OnDoDirectControl.
			if (string.IsNullOrEmpty(xmlDirectInfo))
			{
				throw ExceptionHelper.CreateArgumentException(Properties.Resources.Exception_InvalidRequestXml, true);
			}

			OnDoDirectControl(xmlDirectInfo);
		}

		public void DoRequestResponse(string xmlRequest, out string xmlResponse)
		{
			if (string.IsNullOrEmpty(xmlRequest))
			{
				throw ExceptionHelper.CreateArgumentException(Properties.Resources.Exception_InvalidRequestXml, true);
			}

			// The default hook answers with an empty string.
			xmlResponse = OnDoRequestResponse(xmlRequest);
		}

		#endregion

		#region [IUCControlPreSequecePhase]

		public void InitializeDeviceForPreSequencePhase()
		{
			// The subclass hook runs before the method history is reset and the sequence flag is
			// set.
			InitializeForPreSequencePhase();
			_lastDownloadedMethod = string.Empty;
			_sequenceRunning = true;
		}

		public bool IsDeviceInitializedForPreSequencePhase()
		{
			// True from the pre-sequence initialization until IsPostSequencePhaseComplete is
			// queried.
			return _sequenceRunning;
		}

		public bool IsPreSequencePhaseComplete()
		{
			// The pre-sequence phase finishes immediately, since PerformPreSequencePhase does
			// nothing here.
			return true;
		}

		public void PerformPreSequencePhase()
		{
		}

		#endregion

		#region [RCControlPostSequencePhase]

		public void InitializeDeviceForPostSequencePhase()
		{
		}

		public bool IsDeviceInitializedForPostSequencePhase()
		{
			// Defaults to true.
			return IsInitializedForPostSequencePhase();
		}

		public bool IsPostSequencePhaseComplete()
		{
			// Querying completion also ends the sequence. Each call runs OnEndSequenceRun and
			// clears the flag, so repeated queries repeat the hook.
			OnEndSequenceRun();
			_sequenceRunning = false;

			return true;
		}

		public void PerformPostSequencePhase()
		{
		}

		#endregion

		public void Dispose()
		{
			// Explicit disposal stops the worker threads and skips the finalizer.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region [virtual methods]

		/// <summary>
		/// Config settings are valid ?
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool ValidateConfigData(TConfigData data)
		{
			// Delegates to the overridable hook, which accepts every value by default.
			return OnValidateConfigData(data);
		}

		/// <summary>
		/// Configsettings confirm
		/// </summary>
		/// <param name="data"></param>
		private void SetConfigData(TConfigData data)
		{
			// Order: store the data, run the config hooks, then replace any existing method with a
			// fresh default. Because SetConfigSettings allows one call, this runs at most once per
			// instance.
			_configData = data;
			OnSetConfigData(data);
			OnConfigDataChanged();

			// initialize & apply default method
			_methodData = new TMethodData();
			// The method manager is created in the constructor, so it is ready to fill the
			// defaults here.
			_methodManager.SetDefaultPropertyValue(_methodData);
			OnMethodDataChanged();
		}

		private void NotifyMethodPropertyChanged(string id)
		{
			// Reached through the PropertyChanged subscription made in the constructor. It
			// forwards the property id.
			OnNotfyMethodPropertyChanged(id);
		}

		protected virtual void OnTerminateDevice() { }
		protected virtual void OnInitializeDevice() { }
		protected virtual void OnSetConnectionInfo() { }

		protected virtual bool OnValidateConfigData(TConfigData data)
		{
			// By default every configuration is accepted.
			return true;
		}

		protected virtual void OnSetConfigData(TConfigData data) { }
		protected virtual void OnConfigDataChanged() { }
		protected virtual void OnMethodDataChanged() { }
		protected virtual void OnNotfyMethodPropertyChanged(string id) { }

		protected virtual void OnStartRun() { }
		protected virtual void OnAbortRun() { }

		#endregion

		#region [log error]

		private void LogErrorThreadProc()
		{
			// Several Set calls may release a single wait of the AutoResetEvent, so each wake
			// drains the whole queue. Any exception from the wait ends the loop.
			while (true)
			{
				try
				{
					_logErrorThreadEvent.WaitOne();
				}
				catch (Exception)
				{
					break;
				}

				List<ControlError> errorList = new List<ControlError>();
				// The items are copied out under the lock and raised outside it, so a slow handler
				// never blocks NotifyControlError callers.
				lock (_logErrorQueue)
				{
					while (_logErrorQueue.Count > 0)
					{
						errorList.Add(_logErrorQueue.Dequeue());
					}
				}

				foreach (var error in errorList)
				{
					// With no subscriber, the dequeued errors are dropped.
					if (LogError != null)
					{
						try
						{
							// Handler exceptions are swallowed, so one failure neither stops the
							// thread nor skips the rest of the batch.
							LogError(error.Code, error.Message, error.EnMessage);
						}
						catch (Exception) { }
					}
				}
			}
		}

		protected void NotifyControlError(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage)
		{
			// The English text goes to the driver log right away. The host event follows later on
			// the worker thread.
			DriverLogger.LogMessage(errorCode, ENerrorMessage);

			ControlError error = new ControlError(errorCode, errorMessage, ENerrorMessage);

			lock (_logErrorQueue)
			{
				_logErrorQueue.Enqueue(error);
			}

			// The event is set after the enqueue, so the woken worker finds the item.
			_logErrorThreadEvent.Set();
		}

		protected void AddActivityLog(string message, string enMassage)
		{
			// Each activity message becomes two queued entries with the same text: an information
			// message and an audit trail entry.
			NotifyControlError(ELogErrorCodes.eLogInformationMessage, message, enMassage);
			NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, message, enMassage);
		}

		protected void AddActivityLog(ResourceManager manager, string id)
		{
			// The localized text uses the current UI culture; the English text uses the invariant
			// culture.
			string message = manager.GetString(id);
			string enMessage = manager.GetString(id, System.Globalization.CultureInfo.InvariantCulture);
			AddActivityLog(message, enMessage);
		}

		protected void AddActivityLogWithLabel(ResourceManager manager, string label, string enLabel, string id)
		{
			// The label and the looked-up text are combined through the same format resource for
			// both languages.
			string message = string.Format(Properties.Resources.Format_ActivityLogWithLabel, label, manager.GetString(id));
			string enMessage = string.Format(Properties.Resources.Format_ActivityLogWithLabel, enLabel,
				manager.GetString(id, System.Globalization.CultureInfo.InvariantCulture));
			AddActivityLog(message, enMessage);
		}

		protected virtual void OutputAuditLog(string instrumentLabel, string enInstrumentLabel,IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue)
		{
			// Nothing is logged when the value type is unsupported or the two values do not match
			// the description type.
			String oldValueString, newValueString;
			if (!GetAuditValueString(description, oldValue, newValue, out oldValueString, out newValueString))
			{
				return;
			}

			// The description Name serves as the localized name and its ID as the English name.
			// The same value strings are used for both languages.
			AddAuditLog(instrumentLabel, enInstrumentLabel,
				description.Name, description.ID,
				oldValueString, newValueString,
				oldValueString, newValueString
			);
		}

		protected void AddAuditLog(string instrumentLabel, string enInstrumentLabel,
			string name, string enName,
			string oldValueString, string newValueString,
			string enOldValueString, string enNewValueString
			)
		{
			// The localized line uses the current-culture format; the English line reads the same
			// resource key with the invariant culture.
			string message = string.Format(Properties.Resources.Format_AuditLog,
				instrumentLabel, name, oldValueString, newValueString);
			string enMessage = string.Format(Properties.Resources.ResourceManager.GetString("Format_AuditLog", System.Globalization.CultureInfo.InvariantCulture),
				enInstrumentLabel, enName, enOldValueString, enNewValueString);

			AddActivityLog(message, enMessage);
		}

		private bool GetAuditValueString(IUCKeyIdentification description, IUCKeyValue oldValue,
			IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			// supported types: boolean, int, double, string
			if (description as IUCKeyIdentificationBool != null)
			{
				// The first matching interface wins. A description implementing more than one type
				// is formatted by the earliest check.
				return GetAuditValueStringBool(oldValue, newValue, out oldValueString, out newValueString);
			}
			else if (description as IUCKeyIdentificationInt != null)
			{
				return GetAuditValueStringInt(description, oldValue, newValue, out oldValueString, out newValueString);
			}
			else if (description as IUCKeyIdentificationDouble != null)
			{
				return GetAuditValueStringDouble(description, oldValue, newValue, out oldValueString, out newValueString);
			}
			else if (description as IUCKeyIdentificationString != null)
			{
				return GetAuditValueStringString(oldValue, newValue, out oldValueString, out newValueString);
			}

			// For an unsupported type, empty strings are returned and false stops the audit entry.
			oldValueString = string.Empty;
			newValueString = string.Empty;
			return false;
		}

		private bool GetAuditValueStringBool(IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueBool oldValueBool = oldValue as IUCKeyValueBool;
			IUCKeyValueBool newValueBool = newValue as IUCKeyValueBool;

			// Both values must be bool values, or no entry is written.
			if (oldValueBool == null || newValueBool == null)
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			// Resource labels are used instead of True/False, so the text follows the UI language.
			oldValueString = oldValueBool.Value ? Properties.Resources.AuditLog_TrueLabel : Properties.Resources.AuditLog_FalseLabel;
			newValueString = newValueBool.Value ? Properties.Resources.AuditLog_TrueLabel : Properties.Resources.AuditLog_FalseLabel;
			return true;
		}

		private bool GetAuditValueStringInt(IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueInt oldValueInt = oldValue as IUCKeyValueInt;
			IUCKeyValueInt newValueInt = newValue as IUCKeyValueInt;

			if (oldValueInt == null || newValueInt == null)
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			// The unit is optional. Without it, the plain number is used.
			IUCKeyIdentificationUnit unitDescription = description as IUCKeyIdentificationUnit;
			if (unitDescription == null)
			{
				// Integers are formatted with the current culture.
				oldValueString = oldValueInt.Value.ToString();
				newValueString = newValueInt.Value.ToString();
				return true;
			}

			oldValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit, oldValueInt.Value, unitDescription.Unit);
			newValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit, newValueInt.Value, unitDescription.Unit);
			return true;
		}

		private bool GetAuditValueStringDouble(IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueDouble oldValueDouble = oldValue as IUCKeyValueDouble;
			IUCKeyValueDouble newValueDouble = newValue as IUCKeyValueDouble;
			IUCKeyIdentificationFormattingDouble descriptionDouble = description as IUCKeyIdentificationFormattingDouble;

			// Doubles also need a formatting description that supplies the decimal places. Without
			// one, no entry is written.
			if (oldValueDouble == null || newValueDouble == null || descriptionDouble == null)
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			// With DecimalPlaces 2 the format is "F2", so 3.14159 is shown as "3.14".
			string format = "F" + descriptionDouble.DecimalPlaces.ToString();
			IUCKeyIdentificationUnit unitDescription = description as IUCKeyIdentificationUnit;
			if (unitDescription == null)
			{
				oldValueString = oldValueDouble.Value.ToString(format);
				newValueString = newValueDouble.Value.ToString(format);
				return true;
			}

			oldValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit,
				oldValueDouble.Value.ToString(format), unitDescription.Unit);
			newValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit,
				newValueDouble.Value.ToString(format), unitDescription.Unit);
			return true;
		}

		private bool GetAuditValueStringString(IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueString oldValueString2 = oldValue as IUCKeyValueString;
			IUCKeyValueString newValueString2 = newValue as IUCKeyValueString;

			if (oldValueString2 == null || newValueString2 == null)
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			// String values are logged as they are, without unit or format.
			oldValueString = oldValueString2.Value;
			newValueString = newValueString2.Value;
			return true;
		}

		#endregion

		#region [NotifyRunState]

		private void NotifyRunStateThreadProc()
		{
			// Same pattern as the error thread: wait, drain the whole queue under its lock, then
			// raise events outside it.
			while (true)
			{
				try
				{
					_notifyRunStateThreadEvent.WaitOne();
				}
				catch (Exception)
				{
					break;
				}

				List<ControlRunState> runStateList = new List<ControlRunState>();
				lock (_notifyRunStateQueue)
				{
					while (_notifyRunStateQueue.Count > 0)
					{
						runStateList.Add(_notifyRunStateQueue.Dequeue());
					}
				}

				foreach (var runState in runStateList)
				{
					try
					{
						// A failing handler is ignored so later state notifications still go out.
						NotifyControlRunState(runState);
					}
					catch (Exception) { }
				}
			}
		}

		private void NotifyControlRunState(ControlRunState state)
		{
			// Value holds a boxed enum of the kind named by Type. The ControlRunState constructors
			// always set the two together, so each cast matches.
			switch (state.Type)
			{
				case EnumControlRunStateType.ConnectionState:
					if (SetDeviceConnectionState != null)
						SetDeviceConnectionState((EDeviceConnectionStates)state.Value);
					break;
				case EnumControlRunStateType.ErrorState:
					if (SetDeviceErrorState != null)
						SetDeviceErrorState((EDeviceErrorStates)state.Value);
					break;
				case EnumControlRunStateType.ReadyState:
					if (SetDeviceReadyState != null)
						SetDeviceReadyState((EDeviceReadyStates)state.Value);
					break;
				case EnumControlRunStateType.RunState:
					if (SetDeviceRunState != null)
						SetDeviceRunState((EDeviceRunStates)state.Value);
					break;
			}
		}

		protected void NotifyConnectionState(EDeviceConnectionStates state)
		{
			// The status mirror is updated at once on the caller's thread; the host event is
			// raised later. The property setter assigns the field before calling, so the field
			// equals state here.
			_statusData.ConnectionState = _deviceConnectionState;
			ControlRunState runState = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(runState);
			}
			// Wakes the notification thread after the item is queued.
			_notifyRunStateThreadEvent.Set();
		}

		protected void NotifyErrorState(EDeviceErrorStates state)
		{
			_statusData.ErrorState = _deviceErrorState;
			ControlRunState runState = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(runState);
			}
			_notifyRunStateThreadEvent.Set();
		}

		protected void NotifyReadyState(EDeviceReadyStates state)
		{
			_statusData.ReadyState = _deviceReadyState;
			ControlRunState runState = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(runState);
			}
			_notifyRunStateThreadEvent.Set();
		}

		protected void NotifyRunState(EDeviceRunStates state)
		{
			_statusData.RunState = _deviceRunState;
			ControlRunState runState = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(runState);
			}
			_notifyRunStateThreadEvent.Set();
		}

		#endregion

		#region [virtual]

		protected virtual void OnEndAcquisition() { }

		protected virtual bool CanDownloadMethod()
		{
			// Overridable gate for DownloadSettings: online, and Idle or Standby.
			if (this.DeviceConnectionState != EDeviceConnectionStates.eOnline)
			{
				return false;
			}

			if (this.DeviceRunState != EDeviceRunStates.eRIdle &&
				this.DeviceRunState != EDeviceRunStates.eRStandby)
			{
				return false;
			}

			return true;
		}

		private void DownloadMethodData(TMethodData data, bool newMethod, bool downloadOnly)
		{
			// The hook's return value decides whether OnMethodDataChanged is raised.
			if (OnDownloadMethod(data, newMethod))
			{
				OnMethodDataChanged();
			}
		}

		protected virtual bool OnDownloadMethod(TMethodData data, bool newMethod)
		{
			return true;
		}

		protected virtual bool PrepareRun(IUCInitializeDeviceFlags flags)
		{
			return true;
		}

		protected virtual void OnReadyForRun()
		{
		}

		protected virtual bool IsWaitingStatus()
		{
			// By default the device never reports a waiting status.
			return false;
		}

		protected virtual int NumChromTraces
		{
			get
			{
				// With zero traces, every chromatogram trace request throws in the public getters.
				return 0;
			}
		}

		protected virtual int NumAuxTraces
		{
			get
			{
				return 0;
			}
		}

		protected virtual int NumMonitorTraces
		{
			get
			{
				return 0;
			}
		}

		protected virtual void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
		{
			time = null;
			chromData = null;
			endOfData = true;
		}

		protected virtual double GetChromTraceDataStartOffset(int traceNumber)
		{
			return 0.0;
		}

		protected virtual IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int taraceNumber)
		{
			return DataFactory.CreateMonitorTraceDataInfo();
		}

		protected virtual void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
		{
			time = null;
			monitorData = null;
			containsStart = false;
			startIndex = 0;
		}

		protected virtual void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
		{
			time = null;
			data = null;
			endOfData = true;
		}

		protected virtual void OnSystemStopTimeChanged()
		{
		}

		protected virtual IUCResources GetResources(string identifier)
		{
			// Matching is exact and case-sensitive for "config", "method" and "status". Anything
			// else, null or empty gives null.
			if (string.IsNullOrEmpty(identifier))
			{
				return null;
			}

			if (identifier.Equals("config"))
			{
				return this.ConfigResources;
			}
			else if (identifier.Equals("method"))
			{
				return this.MethodResources;
			}
			else if (identifier.Equals("status"))
			{
				return this.StatusResources;
			}

			return null;
		}

		protected virtual IUCResources ConfigResources
		{
			get
			{
				return null;
			}
		}

		protected virtual IUCResources MethodResources
		{
			get
			{
				return null;
			}
		}

		protected virtual IUCResources StatusResources
		{
			get
			{
				return null;
			}
		}

		protected virtual void InitializeForPreSequencePhase()
		{
		}

		protected virtual bool IsInitializedForPostSequencePhase()
		{
			return true;
		}

		protected virtual void OnEndSequenceRun()
		{
		}

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public RCControlIFBase()
		{
			// Status data is created first, because the status manager binds to it below and the
			// Notify methods write into it.
			_statusData = new TStatusData();

			_configManager = new TConfigPropertyManager();

			_methodManager = new TMethodPropertyManager();
			// Routes method property changes to OnNotfyMethodPropertyChanged.
			_methodManager.PropertyChanged += NotifyMethodPropertyChanged;

			_statusManager = new TStatusPropertyManager();
			_statusManager.DataSource = _statusData;

			#region actlog初期化
			// Each queue and event exists before its thread starts, because the threads use them
			// at once.
			_logErrorQueue = new Queue<ControlError>();
			_logErrorThreadEvent = new System.Threading.AutoResetEvent(false);
			_logErrorThread = new System.Threading.Thread(LogErrorThreadProc);
			// Background threads do not keep the process alive.
			_logErrorThread.IsBackground = true;
			_logErrorThread.Start();

			_deviceInitialized = false;

			_sequenceRunning = false;
			#endregion

			#region runstateevent初期化
			// Initial states are written to the fields directly, bypassing the setters, so
			// construction queues no notifications.
			_deviceConnectionState = EDeviceConnectionStates.eOffline;
			_deviceErrorState = EDeviceErrorStates.eUnknown;
			_deviceReadyState = EDeviceReadyStates.eUnknown;
			_deviceRunState = EDeviceRunStates.eUnknown;

			_notifyRunStateQueue = new Queue<ControlRunState>();
			_notifyRunStateThreadEvent = new System.Threading.AutoResetEvent(false);
			_notifyRunStateThread = new System.Threading.Thread(NotifyRunStateThreadProc);
			_notifyRunStateThread.IsBackground = true;
			_notifyRunStateThread.Start();
			#endregion

			_deviceInitializedForRun = false;
			_deviceInitializedForPreview = false;
			_deviceRunComplete = false;
			// An empty string means no method has been downloaded yet.
			_lastDownloadedMethod = string.Empty;
		}

		~RCControlIFBase()
		{
			// The finalizer stops the threads through the same path as Dispose.
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			// The disposing argument is not checked; both paths stop the threads. The fields are
			// then set to null, so a repeated call does nothing.
			if (_notifyRunStateThread != null)
			{
				_notifyRunStateThread.Abort();
				_notifyRunStateThread = null;
			}
			if (_logErrorThread != null)
			{
				_logErrorThread.Abort();
				_logErrorThread = null;
			}
		}

		protected void OfflineDevice()
		{
			// Reset all statuses
			DeviceConnectionState = EDeviceConnectionStates.eOffline;
			// Each setter queues a notification only when its value changes. A device that is
			// already offline with unknown states queues nothing.
			DeviceErrorState = EDeviceErrorStates.eUnknown;
			DeviceReadyState = EDeviceReadyStates.eUnknown;
			DeviceRunState = EDeviceRunStates.eUnknown;

			// The subclass hook runs after the states are reset.
			OnOfflineDevice();
		}

		protected virtual void OnOfflineDevice() { }

		protected TMethodData GetLastDownloadedMethodData()
		{
			// Returns null when nothing has been downloaded since construction or since the
			// pre-sequence reset.
			if (string.IsNullOrEmpty(_lastDownloadedMethod))
			{
				return null;
			}

			XmlSerializer serializer = GetMethodDataSerializer();
			if (serializer == null)
			{
				DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCControlIFBase.GetLastDownloadedMethodData. type:" + typeof(TMethodData).ToString());
				serializer = new XmlSerializer(typeof(TMethodData));
			}

			object result;
			// The stored text is parsed again on every call, giving a fresh object. Failure gives
			// null here, whereas DownloadSettings throws.
			if (!XmlUtil.TryParse(_lastDownloadedMethod, serializer, out result))
			{
				return null;
			}

			// A direct cast, so a parsed object of another type throws here instead of becoming
			// null.
			return (TMethodData)result;
		}

		protected virtual XmlSerializer GetConfigDataSerializer()
		{
			// Null makes callers build a default XmlSerializer for the data type.
			return null;
		}

		protected virtual XmlSerializer GetMethodDataSerializer()
		{
			return null;
		}

		protected virtual XmlSerializer GetStatusDataSerializer()
		{
			return null;
		}


		private class ControlError
		{
			/// <summary>
			/// A queued log record pairing the code with localized and English text, read by
			/// LogErrorThreadProc.
			/// </summary>
			public ELogErrorCodes Code { get; set; }
			public string Message { get; set; }
			public string EnMessage { get; set; }

			public ControlError()
			{
				Code = ELogErrorCodes.eUnknown;
				Message = string.Empty;
				EnMessage = string.Empty;
			}

			public ControlError(ELogErrorCodes code, string message, string enMessage)
			{
				this.Code = code;
				this.Message = message;
				this.EnMessage = enMessage;
			}
		}

		private class ControlRunState
		{
			/// <summary>
			/// Each constructor sets Type to match the enum it stores, which NotifyControlRunState
			/// relies on when casting.
			/// </summary>
			public EnumControlRunStateType Type { get; set; }
			public object Value { get; set; }

			public ControlRunState(EDeviceConnectionStates state)
			{
				this.Type = EnumControlRunStateType.ConnectionState;
				this.Value = state;
			}

			public ControlRunState(EDeviceErrorStates state)
			{
				this.Type = EnumControlRunStateType.ErrorState;
				this.Value = state;
			}

			public ControlRunState(EDeviceReadyStates state)
			{
				this.Type = EnumControlRunStateType.ReadyState;
				this.Value = state;
			}

			public ControlRunState(EDeviceRunStates state)
			{
				this.Type = EnumControlRunStateType.RunState;
				this.Value = state;
			}
		}

		private enum EnumControlRunStateType
		{
			ConnectionState,
			ErrorState,
			ReadyState,
			RunState
		}

		/// <summary>
		/// Device initialized
		/// </summary>
		protected bool DeviceInitialized
		{
			get
			{
				return _deviceInitialized;
			}
		}

		/// <summary>
		/// There are a sequence running.
		/// </summary>
		protected bool SequenceRunning
		{
			get
			{
				return _sequenceRunning;
			}
		}

		/// <summary>
		/// Device initialize for run
		/// </summary>
		protected bool DeviceInitializedForRun
		{
			get
			{
				return _deviceInitializedForRun;
			}
		}

		/// <summary>
		/// Device initialize for preview
		/// </summary>
		protected bool DeviceInitializedForPreview
		{
			get
			{
				return _deviceInitializedForPreview;
			}
		}

		protected string InjectionLocation
		{
			get
			{
				// Null until DownloadSettings or InitializeDeviceForRun first sets it, because the
				// constructor does not assign it.
				return _injectionLocation;
			}
		}

		/// <summary>
		/// Device run complete
		/// </summary>
		protected bool DeviceRunComplete
		{
			get
			{
				return _deviceRunComplete;
			}
		}

		protected EDeviceConnectionStates DeviceConnectionState
		{
			get
			{
				return _deviceConnectionState;
			}
			set
			{
				// An equal assignment is silent. For example, setting eOnline twice queues one
				// notification.
				if (value != _deviceConnectionState)
				{
					_deviceConnectionState = value;
					NotifyConnectionState(_deviceConnectionState);
				}
			}
		}

		protected EDeviceErrorStates DeviceErrorState
		{
			get
			{
				return _deviceErrorState;
			}
			set
			{
				if (value != _deviceErrorState)
				{
					_deviceErrorState = value;
					NotifyErrorState(_deviceErrorState);
				}
			}
		}

		protected EDeviceReadyStates DeviceReadyState
		{
			get
			{
				return _deviceReadyState;
			}
			set
			{
				if (value != _deviceReadyState)
				{
					_deviceReadyState = value;
					NotifyReadyState(_deviceReadyState);
				}
			}
		}

		protected EDeviceRunStates DeviceRunState
		{
			get
			{
				return _deviceRunState;
			}
			set
			{
				if (value != _deviceRunState)
				{
					_deviceRunState = value;
					NotifyRunState(_deviceRunState);
				}
			}
		}

		protected double SystemStopTime
		{
			get
			{
				// Zero until SetDeviceRuntime is called.
				return _systemStopTime;
			}
		}

		#region [virtual method]
		protected virtual void OnDoDirectControl(string xmlDirectInfo)
		{
		}

		protected virtual string OnDoRequestResponse(string xmlRequest)
		{
			// No request is handled by default, so every request gets an empty response.
			return string.Empty;
		}
		#endregion
	}
}
