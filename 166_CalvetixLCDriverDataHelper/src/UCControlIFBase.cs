/*
 * Implements a driver base that turns the host's universal-control calls into typed configuration,
 * method and status objects, and gates run, injection and method-download requests on tracked
 * device state. Public interface methods check flags or arguments first, then call protected
 * virtual hooks, which derived drivers override to talk to the device. Connection, error, ready
 * and run state changes, and log and audit messages, are queued and raised to event subscribers by
 * two background threads that the constructor starts. The expected order is SetConfigSettings
 * before InitializeDevice, and InitializeDeviceForRun before StartRun or SystemIsReadyForRun.
 * Dispose stops both threads and unhooks the method property manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Xml.Serialization;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.Logger;



using SLogger = Calvetix.LCDriver.Logger.DriverLogger;
namespace Calvetix.LCDriver.DataHelper
{
	/// <summary>
	/// Every data type must be cloneable and have a parameterless constructor, and each property
	/// manager is tied to its data type. The constructor creates the status data and all three
	/// managers, while configuration and method data stay null until SetConfigSettings succeeds.
	/// </summary>
	public abstract class UCControlIFBase<TConfigData, TMethodData, TStatusData, TConfigPropertyManager, TMethodPropertyManager, TStatusPropertyManager>
		: IUCControlIFBase,
		IUCControlIFBaseEvents,
		IUCIFBase,
		IUCControlBasicRunStatesEvents,
		IUCControlDeviceStatus,
		IUCControlRun,
		IUCControlChromTraces,
		IUCControlAuxTraces,
		IUCControlMonitorTrace,
		IUCControlDeviceGroupRuntime,
		IUCResourcesProvider,
		IUCControlDeviceControl,
		IUCControlMethodUpload,
		IUCControlPreSequencePhase,
		IUCControlPostSequencePhase,
		IDisposable
		where TConfigData : class, ICloneable, new()
		where TMethodData : class, ICloneable, new()
		where TStatusData : UCStatusDataBase, ICloneable, new()
		where TConfigPropertyManager : UCPropertiyManager<TConfigData>, new()
		where TMethodPropertyManager : UCPropertiyManager<TMethodData>, new()
		where TStatusPropertyManager : UCPropertiyManager<TStatusData>, new()
	{
		#region IUCControlIFBase メンバ
		public void AbortRun()
		{
			// Only the hook runs here. No run or readiness flag is cleared, so
			// AcquisitionIsComplete is what resets them.
			OnAbortRun();
		}

		public void DownloadConfigSettings(string xmlConfigSettings)
		{
		}

		public void InitializeDevice()
		{
			// InitializeDevice requires a prior successful SetConfigSettings, because _configData
			// is only assigned there.
			if (_configData == null)
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
			OnInitializeDevice();
			// The flag is set after the hook returns, so if OnInitializeDevice throws,
			// DeviceInitialized stays false.
			_deviceInitialized = true;
		}

		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Configuration can be set once per instance. A second call throws, because nothing
			// shown here resets _configData to null.
			if (_configData != null)
				throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_ConfigAlreadySet, true);

			TConfigData config = default(TConfigData);

			object o;
			// A parse failure and an object of the wrong type both leave config null, and both
			// lead to the same argument exception below.
			if (XmlUtil.TryParse(xmlConfigSettings, ConfigDataSerializer, out o))
			{
				config = (o as TConfigData);
			}
			if (config == null)
				throw ExceptionHelper.CreateArgumentException(true);

			// The default hook accepts any configuration, so this check only rejects what a
			// derived driver rejects.
			if (ValidateConfigData(config) == false)
				throw ExceptionHelper.CreateArgumentException(Properties.Resources.Message_InvalidConfigSettings, true);

			// Storing the configuration also replaces any method data with a fresh default object.
			SetConfigData(config);
		}

		public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
		{
			// The address is stored before the hook runs, so OnSetConnectionInfo can read
			// _address.
			_address = connectionInfo.Address;
			OnSetConnectionInfo();
		}

		public void SetInstrumentInfo(string tempPath,string instID)
		{}

		public void StartRun()
		{
			// StartRun is silently ignored unless InitializeDeviceForRun has run since the last
			// AcquisitionIsComplete.
			if (_deviceInitializedForRun == false)
				return;

			OnStartRun();
		}

		public void TerminateDevice()
		{
			// The flag is cleared before the hook. OfflineDevice then resets all four states, and
			// each state that actually changes is queued for notification.
			_deviceInitialized = false;
			OnTerminateDevice();
			OfflineDevice();
		}
		#endregion

		#region IUCControlIFBaseEvents メンバ
		public event DeviceNotificationEventHandler DeviceNotification;
		public event DriverRequestEventHandler DriverRequest;
		public event LogErrorEventHandler LogError;
		private void FireDeviceNotification(EDeviceNotification eNotifyID, string xmlNotify)
		{
			// Each Fire helper does nothing when there are no subscribers. The run-state and
			// log-error helpers are called on the background threads, not on the caller's thread.
			if (DeviceNotification != null)
				DeviceNotification(eNotifyID, xmlNotify);
		}
		private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] DriverRequestList)
		{
			if (DriverRequest != null)
				DriverRequest(identifiers, ref DriverRequestList);
		}
		private void FireLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
		{
			if (LogError != null)
				LogError(nErrorCode, strErrorMessage, strENErrorMessage);
		}
		#endregion

		#region IUCControlBasicRunStatesEvents メンバ
		public event ConnectionStateEventHandler SetDeviceConnectionState;
		public event ErrorStateEventHandler SetDeviceErrorState;
		public event ReadyStateEventHandler SetDeviceReadyState;
		public event RunStateEventHandler SetDeviceRunState;
		private void FireConnectionState(EDeviceConnectionStates eState)
		{
			if (SetDeviceConnectionState != null)
				SetDeviceConnectionState(eState);
		}
		private void FireErrorState(EDeviceErrorStates eState)
		{
			if (SetDeviceErrorState != null)
				SetDeviceErrorState(eState);
		}
		private void FireReadyState(EDeviceReadyStates eState)
		{
			if (SetDeviceReadyState != null)
				SetDeviceReadyState(eState);
		}
		private void FireRunState(EDeviceRunStates eState)
		{
			if (SetDeviceRunState != null)
				SetDeviceRunState(eState);
		}
		#endregion

		#region IUCControlDeviceStatus メンバ
		public void GetDeviceStatus(out string xmlStatus)
		{
			// The status object is created in the constructor, so an empty result normally means
			// nothing. Otherwise the live status fields, which the Notify methods keep updated,
			// are serialized.
			xmlStatus = string.Empty;
			if (_statusData == null)
				return;
			xmlStatus = XmlUtil.GetSerializedString(StatusDataSerializer, _statusData);
		}
		#endregion

		#region IUCControlRun メンバ
		public void AcquisitionIsComplete()
		{
			// The hook runs while the run flags are still set. Afterwards a new
			// InitializeDeviceForRun is needed before StartRun or SystemIsReadyForRun will act
			// again.
			OnEndAcquisition();
			_statusData.SystemIsReadyForRun = false;
			_deviceInitializedForRun = false;
			_deviceInitializedForPreview = false;
		}

		public void DownloadSettings(string method, IUCDownloadInfo downloadInfo)
		{
			// The download is skipped without error when CanDownloadMethod refuses it. By default
			// it refuses when the device is not online or is neither idle nor in standby. It is
			// also skipped when the method text is null or empty.
			if (CanDownloadMethod() == false)
				return;

			if (string.IsNullOrEmpty(method))
				return;

			object o;
			// Text that cannot be parsed throws. Text that parses to another type gives null from
			// the as cast below.
			if (XmlUtil.TryParse(method, MethodDataSerializer, out o) == false)
				throw ExceptionHelper.CreateArgumentException(true);

			TMethodData data = o as TMethodData;

			bool newMethod = true;

			// New versus repeated is decided by exact text comparison, not by content. Re-sending
			// the identical string gives newMethod false, while any whitespace difference counts
			// as a new method.
			if (method == _lastDownloadedMethod)
				newMethod = false;

			// The injection location stays available to hooks through InjectionLocation until the
			// next InitializeDeviceForRun clears it.
			_injectionLocation = downloadInfo.InjectionLocation;

			DownloadMethodData(data, newMethod, downloadInfo.DownloadOnly);

			// The text is recorded only after the download hook returns, so a throwing hook leaves
			// the previous text in place.
			_lastDownloadedMethod = method;
		}

		public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
		{
			// PrepareRun runs first. If it throws, none of the run flags below change.
			PrepareRun(flags);
			_deviceInitializedForRun = true;
			_deviceInitializedForPreview = flags.Preview;
			// Resetting this flag makes the next IsDeviceReadyForInjection poll call
			// PrepareInjection exactly once for this run.
			_deviceInitializedForInjection = false;
			_injectionLocation = string.Empty;
		}

		public bool IsDeviceInitializedForRun()
		{
			// A derived driver's waiting status overrides every other condition.
			if (IsWaitingStatus())
				return false;

			if (_deviceInitializedForRun &&
				_deviceConnectionState == EDeviceConnectionStates.eOnline &&
				_deviceErrorState == EDeviceErrorStates.eNoError)
			{
				// Both idle and standby count as initialized for run. Any other run state returns
				// false.
				if (_deviceRunState == EDeviceRunStates.eRIdle ||
					_deviceRunState == EDeviceRunStates.eRStandby)
				{
					return true;
				}
			}

			return false;
		}

		public EDeviceReadyForInjection IsDeviceReadyForInjection()
		{
			// PrepareInjection runs on the first poll after InitializeDeviceForRun, even if the
			// device then reports not ready, and is not repeated on later polls.
			if (_deviceInitializedForRun && (_deviceInitializedForInjection == false))
			{
				PrepareInjection();
				_deviceInitializedForInjection = true;
			}

			if (IsWaitingStatus())
				return EDeviceReadyForInjection.eDeviceNotReady;

			// Injection needs the device online, error-free, ready (eReady) and idle (eRIdle).
			// Standby (eRStandby) is not enough here, although it is for IsDeviceInitializedForRun.
			if (_deviceInitializedForRun &&
				(DeviceConnectionState == EDeviceConnectionStates.eOnline) &&
				(DeviceErrorState == EDeviceErrorStates.eNoError) &&
				(DeviceReadyState == EDeviceReadyStates.eReady) &&
				(DeviceRunState == EDeviceRunStates.eRIdle))
			{
				return EDeviceReadyForInjection.eDeviceReady;
			}

			return EDeviceReadyForInjection.eDeviceNotReady;
		}

		public bool IsDeviceRunComplete()
		{
			if (IsWaitingStatus())
				return false;

			// Only these four active states mean the run is still going. Idle, standby and every
			// other state report complete, unless a waiting status is in effect.
			if (DeviceRunState == EDeviceRunStates.eRRun ||
				DeviceRunState == EDeviceRunStates.eRPrerun ||
				DeviceRunState == EDeviceRunStates.eRInjecting ||
				DeviceRunState == EDeviceRunStates.eRPostrun)
			{
				return false;
			}

			return true;
		}

		public void RunHasBeenTriggered()
		{
		}

		public void SystemIsReadyForRun()
		{
			// This call is ignored unless InitializeDeviceForRun has run, so the status flag is
			// raised only for a prepared run.
			if (_deviceInitializedForRun == false)
				return;
			OnReadyForRun();

			// The status flag is raised after the hook, so GetDeviceStatus shows it only once
			// OnReadyForRun has returned without throwing.
			_statusData.SystemIsReadyForRun = true;
		}

		public void UploadSettings(out string xmlMethod)
		{
			// SetConfigData fills _methodData with defaults, and derived hooks may replace it.
			// Before any configuration the result is an empty string.
			xmlMethod = string.Empty;
			if (_methodData == null)
				return;
			xmlMethod = XmlUtil.GetSerializedString(MethodDataSerializer, _methodData);
		}
		#endregion

		#region IUCControlChromTraces メンバ
		public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
		{
			// Trace numbers are 1-based and range from 1 to NumChromTraces. With NumChromTraces 2,
			// the values 1 and 2 pass and 0 or 3 throw. With the default count of 0, every call
			// throws.
			if ((traceNumber <= 0) || (NumChromTraces < traceNumber))
				throw ExceptionHelper.CreateArgumentException(true);
			time = null;
			chromData = null;
			// A new info object is made on each call, and only its EndOfData is filled, from the
			// hook's result.
			traceDataInfo = DataFactory.CreateChromTraceDataInfo();

			bool endOfData;
			GetChromTraceData(traceNumber, out time, out chromData, out endOfData);
			traceDataInfo.EndOfData = endOfData;

		}

		public void GetChromTraceDataStartOffset(int traceNumber, out double offsetTime)
		{
			if ((traceNumber <= 0) || (NumChromTraces < traceNumber))
				throw ExceptionHelper.CreateArgumentException(true);

			offsetTime = GetChromTraceDataStartOffset(traceNumber);
		}
		#endregion

		#region IUCControlAuxTraces メンバ
		public void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out IUCAuxTraceDataInfo traceDataInfo)
		{
			// Same 1-based range check as for chromatogram traces, using NumAuxTraces.
			if ((traceNumber <= 0) || (NumAuxTraces < traceNumber))
				throw ExceptionHelper.CreateArgumentException(true);
			time = null;
			data = null;
			traceDataInfo = DataFactory.CreateAuxTraceDataInfo();

			bool endOfData;
			GetAuxTraceData(traceNumber, out time, out data, out endOfData);
			traceDataInfo.EndOfData = endOfData;

		}
		public void SetCollectAuxTraceInfo(int traceNum, double auxRunTime) 
		{
			// Only the trace number is checked. The run time is not stored or passed on here.
			if ((traceNum <= 0) || (NumAuxTraces < traceNum))
				throw ExceptionHelper.CreateArgumentException(true);
		}
		#endregion

		#region IUCControlMonitorTrace メンバ
		public void GetMonitorTraceData(int traceNumber, out IUCMonitorTraceDataInfo signalInfo, out double[] time, out double[] monitorData)
		{
			if ((traceNumber <= 0) || (NumMonitorTraces < traceNumber))
				throw ExceptionHelper.CreateArgumentException(true);

			time = null;
			monitorData = null;
			// The info object comes from a hook, but ContainsStart and StartIndex are always
			// overwritten with what the data hook reports.
			signalInfo = GetMonitorTraceDataInfo(traceNumber);

			bool containsStart;
			int startIndex;
			GetMonitorTraceData(traceNumber, out time, out monitorData, out containsStart, out startIndex);
			signalInfo.ContainsStart = containsStart;
			signalInfo.StartIndex = startIndex;

		}
		#endregion

		#region IUCControlDeviceGroupRuntime メンバ
		public void SetDeviceRuntime(double deviceRuntime)
		{
			// The stored stop time is the given runtime divided by 60, so 90 becomes 1.5, before
			// the hook is told it changed.
			_systemStopTime = deviceRuntime / 60;
			OnSystemStopTimeChanged();
		}
		#endregion

		#region IUCResourcesProvider メンバ
		public void GetResourceInterface(string identifier, out IUCResources resources)
		{
			// The identifiers "config", "method" and "status" are matched case-sensitively. Any
			// other value gives null.
			resources = GetResources(identifier);
		}
		#endregion

		#region IUCControlPreSequencePhase メンバ
		public void InitializeDeviceForPreSequencePhase()
		{
			InitializeForPreSequencePhase();
			// Clearing the last method text makes the first download of a sequence count as new,
			// even if it repeats the previous text.
			_lastDownloadedMethod = string.Empty;
			_sequenceRunning = true;
		}

		public bool IsDeviceInitializedForPreSequencePhase()
		{
			// Reports true from pre-sequence initialization until IsPostSequencePhaseComplete is
			// polled.
			return _sequenceRunning;
		}

		public bool IsPreSequencePhaseComplete()
		{
			return true;
		}

		public void PerformPreSequencePhase()
		{
		}
		#endregion

		#region IUCControlPostSequencePhase メンバ
		public void InitializeDeviceForPostSequencePhase()
		{
		}

		public bool IsDeviceInitializedForPostSequencePhase()
		{
			return IsInitializedForPostSequencePhase();
		}

		public bool IsPostSequencePhaseComplete()
		{
			// Polling this has side effects. Each call runs OnEndSequenceRun and clears the
			// sequence flag.
			OnEndSequenceRun();
			_sequenceRunning = false;
			return true;
		}

		public void PerformPostSequencePhase()
		{
		}
		#endregion

		#region デストラクタ関連
		~UCControlIFBase()
		{
			// The finalizer passes false, but Dispose(bool) runs the same steps whatever the flag
			// is.
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			// Each field is set to null after its thread is stopped, so a second Dispose call
			// skips these steps.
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

			if (_methodManager != null)
			{
				// Unsubscribing stops property-change callbacks from reaching this object and its
				// hooks.
				_methodManager.PropertyChanged -= NotifyMethodPropertyChanged;
				_methodManager = null;
			}
		}
		#endregion

		#region コンフィグデータ処理
		private bool ValidateConfigData(TConfigData data)
		{
			return OnValidateConfigData(data);
		}

		private void SetConfigData(TConfigData data)
		{
			// Order matters. The configuration hooks run before method data is reset, so
			// OnMethodDataChanged sees the new default method object built for this configuration.
			_configData = data;
			OnSetConfigData(data);
			OnConfigDataChanged();

			_methodData = new TMethodData();
			// The new method object is handed to the method manager's SetDefaultPropertyValue
			// before derived code is notified.
			_methodManager.SetDefaultPropertyValue(_methodData);
			OnMethodDataChanged();
		}
		#endregion
		#region メソッドデータ処理
		private void NotifyMethodPropertyChanged(string id)
		{
			// Relays the identifier raised by the method manager's PropertyChanged event,
			// subscribed in the constructor, to the derived hook.
			OnNotfyMethodPropertyChanged(id);
		}
		#endregion

		#region 継承先のメソッド
		protected virtual void OnTerminateDevice()
		{
		}
		protected virtual void OnInitializeDevice()
		{
		}
		protected virtual void OnSetConnectionInfo()
		{
		}
		protected virtual bool OnValidateConfigData(TConfigData data)
		{
			// The default accepts every configuration.
			return true;
		}
		protected virtual void OnSetConfigData(TConfigData data)
		{
		}
		protected virtual void OnConfigDataChanged()
		{
		}
		protected virtual void OnMethodDataChanged()
		{
		}

		protected virtual void OnNotfyMethodPropertyChanged(string id)
		{
		}

		protected virtual void OnStartRun()
		{
		}
		protected virtual void OnAbortRun()
		{
		}
		#endregion

		#region エラー/ログ通知
		private void LogErrorThreadProc()
		{
			// The loop ends only if WaitOne throws. Otherwise the background thread runs for the
			// life of the process.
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


				// The queue is drained while locked, but events fire outside the lock, so a slow
				// handler cannot block NotifyControlError callers.
				List<ControlError> list = new List<ControlError>();
				lock (_logErrorQueue)
				{
					while (_logErrorQueue.Count > 0)
					{
						// Several Set calls before the thread wakes merge into one wake-up of the
						// AutoResetEvent. Draining the whole queue means no message is left
						// behind.
						list.Add(_logErrorQueue.Dequeue());
					}
				}

				foreach (ControlError s in list)
				{
					try
					{
						// Handler exceptions are swallowed, so one failing subscriber neither
						// stops the rest of the batch nor ends the thread.
						FireLogError(s.Code, s.Message, s.EnMessage);
					}
					catch (Exception)
					{
					}
				}
			}
		}
		protected void NotifyControlError(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage)
		{
			//ソフトにエラーと一緒にログを通知する。
			SLogger.LogMessage(errorCode, ENerrorMessage);

			// The event is set after the lock is released, so the woken thread can take the lock
			// right away.
			ControlError s = new ControlError(errorCode, errorMessage, ENerrorMessage);
			lock (_logErrorQueue)
			{
				_logErrorQueue.Enqueue(s);
			}
			_logErrorThreadEvent.Set();
		}

		protected void AddActivityLog(string message, string enMassage)
		{
			// Each activity entry is queued twice, first as an information message and then as an
			// audit trail entry.
			NotifyControlError(ELogErrorCodes.eLogInformationMessage, message, enMassage);
			NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, message, enMassage);
		}
		protected void AddActivityLog(ResourceManager manager, string id)
		{
			// The first lookup uses the current UI culture and the second uses the invariant
			// culture for the English text.
			string message = manager.GetString(id);
			string enMassage = manager.GetString(id, CultureInfo.InvariantCulture);
			AddActivityLog(message, enMassage);
		}
		protected void AddActivityLogWithLabel(ResourceManager manager, string label, string enLabel, string id)
		{
			// The label is placed into the shared activity-log format together with the resource
			// text looked up for the current culture.
			string message = string.Format(Properties.Resources.Format_ActivityLogWithLabel, label, manager.GetString(id));
			string enMassage = string.Format(Properties.Resources.Format_ActivityLogWithLabel, enLabel, manager.GetString(id, CultureInfo.InvariantCulture));
			AddActivityLog(message, enMassage);
		}

		protected virtual void OutputAuditLog(string instrumentLabel, string enInstrumentLabel, IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, ResourceManager resourceManager)
		{
			string oldValueString;
			string newValueString;
			// An unsupported description type, or values whose types don't match it, produces no
			// log entry.
			if (GetAuditValueString(description, oldValue, newValue, out oldValueString, out newValueString) == false)
				return;

			string name;
			string enName;
			GetAuditParameterName(description, resourceManager, out name, out enName);

			// The same formatted value strings are passed as both the localized and the English
			// values.
			AddAuditLog(instrumentLabel, enInstrumentLabel, name, enName, oldValueString, newValueString, oldValueString, newValueString);
		}

		protected void AddAuditLog(string instrumentLabel, string enInstrumentLabel, string name, string enName, string oldValueString, string newValueString, string enOldValueString, string enNewValueString)
		{
			// Values are compared as formatted text. With two decimal places, 1.231 and 1.234 both
			// give "1.23", so no entry is written.
			if (oldValueString == newValueString)
				return;

			string message = string.Format(Properties.Resources.Format_AuditLog, instrumentLabel, name, oldValueString, newValueString);
			// The English message fetches the format string for the invariant culture explicitly.
			string enMessage = string.Format(Properties.Resources.ResourceManager.GetString("Format_AuditLog", CultureInfo.InvariantCulture), enInstrumentLabel, enName, enOldValueString, enNewValueString);

			AddActivityLog(message, enMessage);
		}

		private bool GetAuditValueString(IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			// The type checks run in a fixed order, and the first interface that matches decides
			// the formatting. Bool is tested first.
			if (description is IUCKeyIdentificationBool)
				return GetAuditValueStringBool(oldValue, newValue, out oldValueString, out newValueString);

			if (description is IUCKeyIdentificationInt)
				return GetAuditValueStringInt(description, oldValue, newValue, out oldValueString, out newValueString);

			if (description is IUCKeyIdentificationDouble)
				return GetAuditValueStringDouble(description, oldValue, newValue, out oldValueString, out newValueString);

			if (description is IUCKeyIdentificationString)
				return GetAuditValueStringString(oldValue, newValue, out oldValueString, out newValueString);

			oldValueString = string.Empty;
			newValueString = string.Empty;
			return false;
		}

		private bool GetAuditValueStringBool(IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueBool oldv = oldValue as IUCKeyValueBool;
			IUCKeyValueBool newv = newValue as IUCKeyValueBool;
			if ((oldv == null) || (newv == null))
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			oldValueString = oldv.Value ? Properties.Resources.AuditLog_TrueLabel : Properties.Resources.AuditLog_FalseLabel;
			newValueString = newv.Value ? Properties.Resources.AuditLog_TrueLabel : Properties.Resources.AuditLog_FalseLabel;
			return true;
		}

		private bool GetAuditValueStringInt(IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueInt oldv = oldValue as IUCKeyValueInt;
			IUCKeyValueInt newv = newValue as IUCKeyValueInt;
			if ((oldv == null) || (newv == null))
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			// A unit is optional. Without it the plain integer text is used.
			IUCKeyIdentificationUnit unitDesc = description as IUCKeyIdentificationUnit;
			if (unitDesc == null)
			{
				oldValueString = oldv.Value.ToString();
				newValueString = newv.Value.ToString();
				return true;
			}

			oldValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit, oldv.Value, unitDesc.Unit);
			newValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit, newv.Value, unitDesc.Unit);
			return true;
		}

		private bool GetAuditValueStringDouble(IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueDouble oldv = oldValue as IUCKeyValueDouble;
			IUCKeyValueDouble newv = newValue as IUCKeyValueDouble;
			IUCKeyIdentificationFormattingDouble formatDesc = description as IUCKeyIdentificationFormattingDouble;
			// A double value is logged only when its description also supplies decimal places.
			// Without that, nothing is logged.
			if ((oldv == null) || (newv == null) || (formatDesc == null))
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			// With DecimalPlaces set to 3 the format is "F3", so 2.5 becomes "2.500", written with
			// the current culture's decimal separator.
			string format = "F" + formatDesc.DecimalPlaces;

			IUCKeyIdentificationUnit unitDesc = description as IUCKeyIdentificationUnit;
			if (unitDesc == null)
			{
				oldValueString = oldv.Value.ToString(format);
				newValueString = newv.Value.ToString(format);
				return true;
			}

			oldValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit,
				oldv.Value.ToString(format), unitDesc.Unit);
			newValueString = string.Format(Properties.Resources.AuditLog_VlaueFormat_WithUnit,
				newv.Value.ToString(format), unitDesc.Unit);
			return true;
		}

		private bool GetAuditValueStringString(IUCKeyValue oldValue, IUCKeyValue newValue, out string oldValueString, out string newValueString)
		{
			IUCKeyValueString oldv = oldValue as IUCKeyValueString;
			IUCKeyValueString newv = newValue as IUCKeyValueString;
			if ((oldv == null) || (newv == null))
			{
				oldValueString = string.Empty;
				newValueString = string.Empty;
				return false;
			}

			oldValueString = oldv.Value;
			newValueString = newv.Value;
			return true;
		}

		private void GetAuditParameterName(IUCKeyIdentification desc, ResourceManager resourceManger, out string name, out string engName)
		{
			// The resource key is "DESC_" followed by the ID. A missing resource gives an empty
			// name instead of null.
			string localizedName = resourceManger.GetString("DESC_" + desc.ID);
			string englishName = resourceManger.GetString("DESC_" + desc.ID, CultureInfo.InvariantCulture);
			if (localizedName == null)
				localizedName = string.Empty;
			if (englishName == null)
				englishName = string.Empty;

			name = localizedName;
			engName = englishName;
		}
		#endregion

		#region "IUCBasicRunStates応関連"
		private enum EnumControlRunStateType
		{
			/// <summary>
			/// These values tag a queued state so the notify thread knows which event to raise.
			/// </summary>
			ConnectionState,
			ErrorState,
			ReadyState,
			RunState
		}
		private class ControlRunState
		{
			public EnumControlRunStateType Type
			{
				get;
				set;
			}
			public object Value
			{
				get;
				set;
			}


			/// <summary>
			/// The enum is boxed into Value, and NotifyControlRunState casts it back according to
			/// Type.
			/// </summary>
			public ControlRunState(EDeviceConnectionStates state)
			{
				Type = EnumControlRunStateType.ConnectionState;
				Value = state;
			}
			public ControlRunState(EDeviceErrorStates state)
			{
				Type = EnumControlRunStateType.ErrorState;
				Value = state;

			}
			public ControlRunState(EDeviceReadyStates state)
			{
				Type = EnumControlRunStateType.ReadyState;
				Value = state;

			}
			public ControlRunState(EDeviceRunStates state)
			{
				Type = EnumControlRunStateType.RunState;
				Value = state;
			}
		}
		private void NotifyRunStateThreadProc()
		{
			// Works like the log thread. It waits, drains the queue under its lock, then raises
			// events outside the lock and swallows handler exceptions.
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


				List<ControlRunState> list = new List<ControlRunState>();
				lock (_notifyRunStateQueue)
				{
					while (_notifyRunStateQueue.Count > 0)
					{
						list.Add(_notifyRunStateQueue.Dequeue());
					}
				}

				foreach (ControlRunState s in list)
				{
					try
					{
						NotifyControlRunState(s);
					}
					catch (Exception)
					{
					}
				}
			}
		}
		private void NotifyControlRunState(ControlRunState state)
		{
			// A Type outside these four cases is dropped silently.
			switch (state.Type)
			{
				case EnumControlRunStateType.ConnectionState:
					FireConnectionState((EDeviceConnectionStates)state.Value);
					break;
				case EnumControlRunStateType.ErrorState:
					FireErrorState((EDeviceErrorStates)state.Value);
					break;

				case EnumControlRunStateType.ReadyState:
					FireReadyState((EDeviceReadyStates)state.Value);
					break;
				case EnumControlRunStateType.RunState:
					FireRunState((EDeviceRunStates)state.Value);
					break;
			}
		}


		protected void NotifyConnectionState(EDeviceConnectionStates state)
		{
			// The status object copies the field, and the queued notification carries the
			// parameter. The property setters assign the field before calling, so both hold the
			// same value.
			_statusData.ConnectionState = _deviceConnectionState;
			ControlRunState s = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(s);
			}
			_notifyRunStateThreadEvent.Set();
		}
		protected void NotifyErrorState(EDeviceErrorStates state)
		{
			_statusData.ErrorState = _deviceErrorState;
			ControlRunState s = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(s);
			}
			_notifyRunStateThreadEvent.Set();

		}
		protected void NotifyReadyState(EDeviceReadyStates state)
		{
			_statusData.ReadyState = _deviceReadyState;
			ControlRunState s = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(s);
			}
			_notifyRunStateThreadEvent.Set();

		}
		protected void NotifyRunState(EDeviceRunStates state)
		{
			_statusData.RunState = _deviceRunState;
			ControlRunState s = new ControlRunState(state);
			lock (_notifyRunStateQueue)
			{
				_notifyRunStateQueue.Enqueue(s);
			}
			_notifyRunStateThreadEvent.Set();
		}
		#endregion

		#region "IUCControlRun 応関連"
		protected virtual void OnEndAcquisition()
		{
		}

		protected virtual bool CanDownloadMethod()
		{
			// By default a method is accepted only while online and idle (eRIdle) or standby (eRStandby).
			if (DeviceConnectionState != EDeviceConnectionStates.eOnline)
				return false;
			if ((DeviceRunState != EDeviceRunStates.eRIdle) &&
				(DeviceRunState != EDeviceRunStates.eRStandby))
				return false;

			return true;
		}
		private void DownloadMethodData(TMethodData data, bool newMethod, bool downloadOnly)
		{
			// OnMethodDataChanged runs only when the download hook returns true. The default hook
			// always returns true.
			if (OnDownloadMethod(data, newMethod))
				OnMethodDataChanged();
		}
		protected virtual bool OnDownloadMethod(TMethodData data, bool newMethod)
		{
            return true;
		}

		protected virtual void PrepareRun(IUCInitializeDeviceFlags flags)
		{
		}

		protected virtual void PrepareInjection()
		{
		}

		protected virtual void OnReadyForRun()
		{
		}

		protected virtual bool IsWaitingStatus()
		{
			// By default the driver never reports a waiting status, so the readiness checks rely
			// on the state fields alone.
			return false;
		}
		#endregion

		#region "IUCControlChromTraces、AuxTraces 応関連"
		protected virtual int NumChromTraces
		{
			// A count of zero means every trace request throws. A derived driver overrides these
			// counts to enable its traces.
			get { return 0; }
		}

		protected virtual int NumAuxTraces
		{
			get { return 0; }
		}

		protected virtual int NumMonitorTraces
		{
			get { return 0; }
		}

		protected virtual void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
		{
			time = null;
			chromData = null;
			endOfData = true;
		}

		protected virtual double GetChromTraceDataStartOffset(int traceNumber)
		{
			return 0;
		}

		protected virtual IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int taraceNumber)
		{
			// Returns a new info object on each call, which the caller then fills in.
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
		#endregion

		#region "アノテーション更新"
		protected virtual void OnSystemStopTimeChanged()
		{
		}
		#endregion

		#region "リソース提供"
		protected virtual IUCResources GetResources(string identifier)
		{
			// A null or empty identifier gives null, the same result as an unknown identifier.
			if (string.IsNullOrEmpty(identifier))
				return null;

			if (identifier.Equals("config"))
				return ConfigResources;

			if (identifier.Equals("method"))
				return MethodResources;

			if (identifier.Equals("status"))
				return StatusResources;

			return null;
		}
		protected virtual IUCResources ConfigResources
		{
			get { return null; }
		}
		protected virtual IUCResources MethodResources
		{
			get { return null; }
		}

		protected virtual IUCResources StatusResources
		{
			get { return null; }
		}

		#endregion

		#region "シーケンス応関連"
		protected virtual void InitializeForPreSequencePhase()
		{
		}

		protected virtual bool IsInitializedForPostSequencePhase()
		{
			// By default the device always reports being ready for the post-sequence phase.
			return true;
		}
		protected virtual void OnEndSequenceRun()
		{
		}
		#endregion

		#region 通炉
		public UCControlIFBase()
		{
			// The status data is created before the status manager so it can be bound as the
			// manager's DataSource. Each queue and event is created before its thread starts, so
			// the thread procedures never see null.
			_statusData = new TStatusData();
			_configManager = new TConfigPropertyManager();
			_methodManager = new TMethodPropertyManager();
			// This subscription is removed in Dispose.
			_methodManager.PropertyChanged += NotifyMethodPropertyChanged;
			_statusManager = new TStatusPropertyManager();
			_statusManager.DataSource = _statusData;
			_logErrorQueue = new Queue<ControlError>();
			_logErrorThreadEvent = new AutoResetEvent(false);
			_logErrorThread = new Thread(LogErrorThreadProc);
			// Background threads do not keep the process alive after the host exits.
			_logErrorThread.IsBackground = true;
			_logErrorThread.Start();
			_deviceInitialized = false;
			_sequenceRunning = false;
			// The initial states are written to the fields directly, so construction queues no
			// notifications.
			_deviceConnectionState = EDeviceConnectionStates.eOffline;
			_deviceErrorState = EDeviceErrorStates.eUnknown;
			_deviceReadyState = EDeviceReadyStates.eNotReady;
			_deviceRunState = EDeviceRunStates.eRIdle;
			_notifyRunStateQueue = new Queue<ControlRunState>();
			_notifyRunStateThreadEvent = new AutoResetEvent(false);
			_notifyRunStateThread = new Thread(NotifyRunStateThreadProc);
			_notifyRunStateThread.IsBackground = true;
			_notifyRunStateThread.Start();
			_deviceInitializedForRun = false;
			_deviceInitializedForPreview = false;
			_deviceInitializedForInjection = false;
			_deviceRunComplete = false;
			_lastDownloadedMethod = string.Empty;
		}

		#endregion

		#region パブリックプロパティ

		protected void OfflineDevice()
		{
			// Going through the setters means only states that actually change are queued, in this
			// order: connection, error, ready, run.
			DeviceConnectionState = EDeviceConnectionStates.eOffline;
			DeviceErrorState = EDeviceErrorStates.eUnknown;
			DeviceReadyState = EDeviceReadyStates.eNotReady;
			DeviceRunState = EDeviceRunStates.eRIdle;

			OnOfflineDevice();
		}
		protected virtual void OnOfflineDevice()
		{ }


		protected TMethodData GetLastDownloadedMethodData()
		{
			// The stored XML text is parsed again on every call, giving a new object each time.
			// The result is null when nothing has been downloaded, when pre-sequence
			// initialization cleared the text, or when parsing fails.
			if (string.IsNullOrEmpty(_lastDownloadedMethod))
				return default(TMethodData);

			object o;
			if (XmlUtil.TryParse(_lastDownloadedMethod, MethodDataSerializer, out o) == false)
				return default(TMethodData);

			// A direct cast is used here, so an object of another type throws instead of returning
			// null.
			return (TMethodData)o;
		}
		#endregion
		#region シリアライザを取得するメソッド
		protected XmlSerializer ConfigDataSerializer
		{
			get
			{
				// When no custom serializer is supplied, each access builds a new XmlSerializer
				// and writes an info log line.
				XmlSerializer serializer = GetConfigDataSerializer();
				if (serializer == null)
				{
					SLogger.LogMessage(SLogger.LogLevel.Info, "There is no custom serializer. type:" + typeof(TConfigData).ToString());
					serializer = new XmlSerializer(typeof(TConfigData));
				}

				return serializer;
			}
		}

		protected virtual XmlSerializer GetConfigDataSerializer()
		{
			return null;
		}

		protected XmlSerializer MethodDataSerializer
		{
			get
			{
				XmlSerializer serializer = GetMethodDataSerializer();
				if (serializer == null)
				{
					SLogger.LogMessage(SLogger.LogLevel.Info, "There is no custom serializer. type:" + typeof(TMethodData).ToString());
					serializer = new XmlSerializer(typeof(TMethodData));
				}

				return serializer;
			}
		}

		protected virtual XmlSerializer GetMethodDataSerializer()
		{
			return null;
		}

		protected XmlSerializer StatusDataSerializer
		{
			get
			{
				XmlSerializer serializer = GetStatusDataSerializer();
				if (serializer == null)
				{
					SLogger.LogMessage(SLogger.LogLevel.Info, "There is no custom serializer. type:" + typeof(TStatusData).ToString());
					serializer = new XmlSerializer(typeof(TStatusData));
				}

				return serializer;
			}
		}

		protected virtual XmlSerializer GetStatusDataSerializer()
		{
			return null;
		}
		#endregion
		#region 保護されたフィールド
		protected TConfigData _configData = default(TConfigData);
		protected TMethodData _methodData = default(TMethodData);
		protected TStatusData _statusData = default(TStatusData);
		protected TConfigPropertyManager _configManager = default(TConfigPropertyManager);
		protected TMethodPropertyManager _methodManager = default(TMethodPropertyManager);
		protected TStatusPropertyManager _statusManager = default(TStatusPropertyManager);
		#endregion

		#region プライベートメンバ
		private bool _deviceInitialized;
		private bool _sequenceRunning;
		private EDeviceConnectionStates _deviceConnectionState;
		private EDeviceErrorStates _deviceErrorState;
		private EDeviceReadyStates _deviceReadyState;
		private EDeviceRunStates _deviceRunState;

		private Thread _logErrorThread;
		private AutoResetEvent _logErrorThreadEvent;
		private Queue<ControlError> _logErrorQueue;
		private class ControlError
		{
			public ELogErrorCodes Code
			{
				get;
				set;
			}
			public string Message
			{
				get;
				set;
			}
			public string EnMessage
			{
				get;
				set;
			}
			/// <summary>
			/// The default constructor gives an unknown code and empty texts rather than null.
			/// </summary>
			public ControlError()
			{
				Code = ELogErrorCodes.eUnknown;
				Message = string.Empty;
				EnMessage = string.Empty;
			}
			public ControlError(ELogErrorCodes code, string message, string enMessage)
			{
				Code = code;
				Message = message;
				EnMessage = enMessage;
			}
		}
		private Thread _notifyRunStateThread;
		private AutoResetEvent _notifyRunStateThreadEvent;
		private Queue<ControlRunState> _notifyRunStateQueue;


		private bool _deviceInitializedForRun;
		private bool _deviceInitializedForPreview;
		private bool _deviceInitializedForInjection;
		private bool _deviceRunComplete;
		private string _lastDownloadedMethod;
		private string _injectionLocation;

		protected string _address;
		#endregion

		#region プロテクトプロパティ
		protected bool DeviceInitialized
		{
			get
			{
				return _deviceInitialized;
			}
		}

		protected bool SequenceRunning
		{
			get
			{
				return _sequenceRunning;
			}
		}

		protected bool DeviceInitializedForRun
		{
			get { return _deviceInitializedForRun; }
		}

		protected bool DeviceInitializedForPreview
		{
			get { return _deviceInitializedForPreview; }
		}

		protected string InjectionLocation
		{
			get { return _injectionLocation; }
		}

		protected bool DeviceRunComplete
		{
			get { return _deviceRunComplete; }
		}
		protected EDeviceConnectionStates DeviceConnectionState
		{
			get { return _deviceConnectionState; }
			set
			{
				// Assigning the current value does nothing. Only a real change updates the field
				// and queues a notification.
				if (value != _deviceConnectionState)
				{
					_deviceConnectionState = value;
					NotifyConnectionState(_deviceConnectionState);
				}
			}
		}

		protected EDeviceErrorStates DeviceErrorState
		{
			get { return _deviceErrorState; }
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
			get { return _deviceReadyState; }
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
			get { return _deviceRunState; }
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
				// Holds the value derived in SetDeviceRuntime, which is the host's runtime divided
				// by 60.
				return _systemStopTime;
			}
		}
		private double _systemStopTime;

		public void DoDirectControl(string xmlDirectInfo)
		{
			// Null or empty text is rejected before the hook sees it.
			if (string.IsNullOrEmpty(xmlDirectInfo))
			{
				throw ExceptionHelper.CreateArgumentException(Properties.Resources.Exception_InvalidRequestXml, true);
			}

			OnDoDirectControl(xmlDirectInfo);
		}
	
		protected virtual void OnDoDirectControl(string xmlDirectInfo)
		{ 
		}

		public void DoRequestResponse(string xmlRequest, out string xmlResponse)
		{
			if (string.IsNullOrEmpty(xmlRequest))
			{
				throw ExceptionHelper.CreateArgumentException(Properties.Resources.Exception_InvalidRequestXml, true);
			}

			// The default hook returns an empty response.
			xmlResponse = OnDoRequestResponse(xmlRequest);
		}

		protected virtual string OnDoRequestResponse(string xmlRequest)
		{
			return string.Empty;
		}

		#endregion
	}
}
