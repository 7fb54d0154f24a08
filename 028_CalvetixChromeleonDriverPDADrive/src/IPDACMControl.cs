/*
 * Declares the internal contract a caller uses to drive the device: connection calls, run and
 * sequence-phase calls, trace-data retrieval, and property and status access. It also declares the
 * delegate for the LostCommunication event and the StatusDescriptions enum that GetStatus returns.
 * Most phase steps come as a void call paired with a bool query, which lets a caller start a step
 * and then check it. Trace data is returned through out parameters rather than a return value.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal interface IPDACMControl
    {
        /*****
         * DDK low-level functions
         *****/
        bool Connect();
        void Disconnect();
        DDKConnectionState ConnectionState { get; }
        /// <summary>
        /// Handlers receive a single string message, as defined by LostCommunicationEventHandler.
        /// </summary>
        event LostCommunicationEventHandler LostCommunication;
        EDeviceRunStates DeviceRunState { get; }
        bool IsManualRun { get; set; }
        bool DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation);
        bool IsReadyForRun();
        bool IsReadyForInjection();
        void SystemIsReadyForRun();
        void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags);
        bool IsDeviceInitializedForRun();
        void StartRun(bool isManualRun);
        void AbortRun();
        /// <summary>
        /// Returns time and chromData as separate arrays, along with a trace-info object, for the
        /// given traceNumber.
        /// </summary>
        void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo);
        void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo);
        bool IsDeviceRunComplete();
        void AcquisitionIsComplete();
        DDKRunState DDKRunState { get; set; }
        void InitializeDeviceForPreSequencePhase();
        bool IsDeviceInitializedForPreSequencePhase();
        void PerformPreSequencePhase();
        bool IsPreSequencePhaseComplete();
        void InitializeDeviceForPostSequencePhase();
        bool IsDeviceInitializedForPostSequencePhase();
        void PerformPostSequencePhase();
        bool IsPostSequencePhaseComplete();

        /*****
         * High-level functions
         *****/
        bool SetProperty(RCResourceIdentifier resourceID, IUCKeyValue value);
        IUCKeyValue GetProperty(RCResourceIdentifier resourceID, string rcKey);
        StatusDescriptions GetStatus();
        void ClearError();
        void FlushMonitorTrace();
    }

    internal delegate void LostCommunicationEventHandler(string message);

    /// <summary>
    /// Each value is set explicitly, so reordering the members does not change their numbers; the
    /// negative values fall below NotConnected.
    /// </summary>
    internal enum StatusDescriptions
    {
        NotInitialized = -2,
        Offline = -1,
        NotConnected = 0,
        FatalError = 1,
        FlowCellIsNotConnected = 2,
        FlowCellIDIsNotRegistered = 3,
        ExposureTimeIsNotAdjusted = 4,
        WavelengthIsNotCalibrated = 5,
        Error = 6,
        PerformingSystemCheck = 7,
        Standby = 8,
        Measuring = 9,
        Running = 10,
        TurningOnOffLamp = 11,
        WaitFlowCellThermostat = 12,
        Ready = 13,
    };
}
