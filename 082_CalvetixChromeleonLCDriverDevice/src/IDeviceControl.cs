/*
 * These interfaces define the contracts the driver uses to talk to a device control, from
 * connection and run state down to trace and status data. IDeviceControl is the base: it exposes
 * connection and run state, status queries, a queue of monitor traces and a lost-communication
 * event. The connection, run and sequence interfaces extend it. The autosampler, direct-control,
 * trace, UV-spectrum, unified and ready-check interfaces do not inherit it, so a class adds them
 * next to one of the derived interfaces. IDeviceControlFactory returns only the base type, so a
 * caller must cast or test the result to reach any other capability.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
	/// <summary>
	/// Handlers receive only a text message, with no device number or error code.
	/// </summary>
	public delegate void LostCommunicationEventHandler(string message);

	public enum DDKConnectionState
	{
		Offline,
		Connecting,
		Online,
		Disconnecting
	}

	public enum DDKRunState
	{
		Idle,
		RunTriggered,
		Running
	}

	/// <summary>
	/// Values of this type are passed into the demo response factory when it builds status XML and
	/// changes property values, so each value can yield a different simulated status.
	/// </summary>
	public enum DemoRunStatus
	{
		NotConnected,
		IDLE,
		Preparing,  // When start runing
		Running,   // When reach for necessary Time
		PerformTimeProgram
	}

	//DDKでは全ての制御インターフェースのベースになる。IDeviceControlに実装したら、IDeviceControlConectionにも実装する。
	// IDeviceControlを作ったら、IDeviceControlFactoryのCreateにも適切を処理を追加する
	public interface IDeviceControl
	{
		/// <summary>
		/// The state properties below sit apart from each other: the connection state is read-only,
		/// while the run state and the manual-run flag can be written from outside.
		/// </summary>
		bool IsController();
		DDKConnectionState ConnectionState { get; }
		DDKRunState DDKRunState { get; set; }
		bool IsManualRun { get; set; }
		bool IsSimulationMode { get; }
		EDeviceRunStates DeviceRunState { get; }
		event LostCommunicationEventHandler LostCommunication;

		/// <summary>
		/// The name says the call removes what it returns, so two callers polling one device would
		/// each get only part of the trace data.
		/// </summary>
		List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace();
		/// <summary>
		/// The key-value ID selects one status entry; what comes back for an unknown ID is left to
		/// the implementation.
		/// </summary>
		IUCKeyValue GetStatusKeyValue(string keyValueID);
		/// <summary>
		/// The flag selects between the device's own status and its parent's status text.
		/// </summary>
		string GetInstrumentStatus(bool isParentStatus);
		void UpdateInstrumentStatusXml();
	}

	public interface IMissingVialHandler
	{
		void NotifyMissingVial(string errorMessage);
	}

	//IDeviceControlの派生で、接続が必要なIAMの場合に使用する
	public interface IDeviceControlConnection : IDeviceControl
	{
		/// <summary>
		/// The bool result lets a caller tell a refused connection apart from one that succeeded.
		/// </summary>
		bool Connect();
		void Disconnect();
	}

	//Additional interfaces for auto-sampler module
	public interface IDeviceControlAutosampler
	{
		IUCInjectorInfo GetInjectorInfo();
		void SetMissingVialHandler(IMissingVialHandler handler);
	}

	public interface IDeviceControlDirect
	{
		void SetControllerDeviceNumber(int controllerDeviceID);
		/// <summary>
		/// The flag chooses whether the XML goes to this device or to the controller whose number
		/// was set through SetControllerDeviceNumber.
		/// </summary>
		void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice);
		/// <summary>
		/// The response XML comes back through an out parameter, so the call works synchronously as
		/// seen by the caller.
		/// </summary>
		void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice);
		bool SetProperty(string identifer, IUCKeyValue setValue);
		IUCKeyValue GetProperty(string identifer, string resourceID);
	}

	public interface IDeviceControlFactory
	{
		void Initialize();
		/// <summary>
		/// The simulation flag is fixed at creation, which matches the read-only IsSimulationMode
		/// on the created control.
		/// </summary>
		IDeviceControl Create(string instrumentName, string packageKey, IDeviceSettings deviceSettings, bool isSimultaionMode, IActionBeforeLogging action);
	}

	public interface IDeviceControlRun : IDeviceControl
	{
		bool IsReadyForRun();
		void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags);
		bool IsDeviceInitializedForRun();
		void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation);
		bool IsReadyForInjection();
		void SystemIsReadyForRun();
		void StartRun(bool isManualRun);
		bool PerformInjectionEnabled { get; set; }
		void PerformInjection(IUCInjectionInfo injectionInfo);
		void AcquisitionIsComplete();
		bool IsDeviceRunComplete();
		void AbortRun();
		/// <summary>
		/// The time and aux arrays come back as parallel arrays, one time value for each data value
		/// of the selected trace.
		/// </summary>
		void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo);
		void SetContorlDeviceRuntime(double runtime);
		void RunHasBeenTriggered();
	}

	public interface IDeviceControlRunChromTrace
	{
		void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo);
	}

	public interface IDeviceControlRunUVSpectrum
	{
		void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo);
	}

	public interface IDeviceControlSequence : IDeviceControl
	{
		void InitializeDeviceForPreSequencePhase();
		bool IsDeviceInitializedForPreSequencePhase();
		void PerformPreSequencePhase();
		bool IsPreSequencePhaseComplete();
		void InitializeDeviceForPostSequencePhase();
		bool IsDeviceInitializedForPostSequencePhase();
		void PerformPostSequencePhase();
		bool IsPostSequencePhaseComplete();
	}

	public interface IDeviceControlUnified
	{
		object unifiedControlIF { get; }
	}

	public interface IDeviceReadyCheck
	{
		/// <summary>
		/// The check takes the device control as an argument, so one checker can judge several
		/// devices.
		/// </summary>
		bool IsReady(IDeviceControl deviceControl);
	}

}
