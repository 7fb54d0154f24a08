/*
 * Declares the COM-visible contracts through which one unified control object drives several
 * devices. Calls that concern one device take its device number. Calls for the whole group, such
 * as InitializeDevice, StartRun, AbortRun or PerformInjection, take none. Every control interface
 * derives from IUCUnifiedControlIFBase, so each also carries the connection, configuration, run
 * start and abort calls and the log, notification and request events. The resources provider and
 * activity state interfaces stand alone. Trace data come back as arrays marked for marshalling as
 * SAFEARRAYs.
 */
using System.Runtime.InteropServices;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.UnifiedControlInterfaces
{
    /// <summary>
    /// The control interfaces of a unified control: one object controls several devices, and each
    /// call names the device by its number. Each interface is the IUCControl one of the same name
    /// with the device number added.
    /// </summary>
    public interface IUCUnifiedControlIFBaseEvents : IUCIFBase
    {
        event UnifiedLogErrorEventHandler LogError;
        event UnifiedDeviceNotificationEventHandler DeviceNotification;
        event UnifiedDriverRequestEventHandler DriverRequest;
    }

    /// <summary>Basic control of the devices (see IUCControlIFBase).</summary>
    public interface IUCUnifiedControlIFBase : IUCUnifiedControlIFBaseEvents
    {
        /// <summary>
        /// Connection info and config settings are set per device, while InitializeDevice and
        /// TerminateDevice act on all devices at once.
        /// </summary>
        void SetConnectionInfo(int deviceNum, IUCConnectionInfo connectionInfo);
        void SetConfigSettings(int deviceNum, string xmlConfigSettings);
        void InitializeDevice();
        void DownloadConfigSettings(int deviceNum, string xmlConfigSettings);
        void TerminateDevice();
        void StartRun();
        void AbortRun();
        /// <summary>
        /// Takes no device number, so the temp path and instrument ID apply to the whole unified
        /// control.
        /// </summary>
        void SetInstrumentInfo(string tempPath, string instID);
    }

    /// <summary>Run state events of the devices (see IUCControlBasicRunStatesEvents).</summary>
    public interface IUCUnifiedControlBasicRunStatesEvents : IUCIFBase
    {
        /// <summary>
        /// Kept apart from the base so that only IUCUnifiedControlRun adds these events to a
        /// control.
        /// </summary>
        event UnifiedReadyStateEventHandler SetDeviceReadyState;
        event UnifiedErrorStateEventHandler SetDeviceErrorState;
        event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
        event UnifiedRunStateEventHandler SetDeviceRunState;
    }

    /// <summary>See IUCControlDeviceStatus.</summary>
    public interface IUCUnifiedControlDeviceStatus : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// The status of one device comes back as XML through the out parameter.
        /// </summary>
        void GetDeviceStatus(int deviceNum, out string xmlStatus);
    }

    /// <summary>See IUCControlRun.</summary>
    public interface IUCUnifiedControlRun : IUCUnifiedControlIFBase, IUCUnifiedControlBasicRunStatesEvents
    {
        /// <summary>
        /// Run preparation, readiness and completion are asked of the whole group. Only
        /// DownloadSettings names a device, so each device's method XML takes its own call.
        /// </summary>
        void InitializeDeviceForRun(IUCInitializeDeviceFlags flags);
        bool IsDeviceInitializedForRun();
        void DownloadSettings(int deviceNum, string xmlMethod, IUCDownloadInfo downloadInfo);
        EDeviceReadyForInjection IsDeviceReadyForInjection();
        void SystemIsReadyForRun();
        void RunHasBeenTriggered();
        void AcquisitionIsComplete();
        bool IsDeviceRunComplete();
    }

    /// <summary>See IUCControlMethodUpload.</summary>
    public interface IUCUnifiedControlMethodUpload : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// Returns the method XML of one device, the same kind of string DownloadSettings takes.
        /// </summary>
        void UploadSettings(int deviceNum, out string xmlMethod);
    }

    /// <summary>See IUCControlChromTraces.</summary>
    public interface IUCUnifiedControlChromTraces : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// A trace is named by device number and trace number together. Time and chromData come
        /// back as parallel SAFEARRAYs with one info object for the trace.
        /// </summary>
        void GetChromTraceData(int deviceNum, int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] chromData, out IUCChromTraceDataInfo traceDataInfo);
        /// <summary>
        /// The start offset of the same trace is fetched in a separate call as a time value.
        /// </summary>
        void GetChromTraceDataStartOffset(int deviceNum, int traceNumber, out double offsetTime);
    }

    /// <summary>See IUCControlAuxTraces.</summary>
    public interface IUCUnifiedControlAuxTraces : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// Aux trace collection is set per device and trace, together with the run time to collect
        /// for.
        /// </summary>
        void SetCollectAuxTraceInfo(int deviceNum, int traceNum, double auxRunTime);
        void GetAuxTraceData(int deviceNum, int traceNumber, [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] data, out IUCAuxTraceDataInfo traceDataInfo);
    }

    /// <summary>See IUCControlUVSpectrumTraces.</summary>
    public interface IUCUnifiedControlUVSpectrumTraces : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// Spectra come back as a SAFEARRAY of IUCUVSpectra objects rather than doubles, with one
        /// info object for the whole trace.
        /// </summary>
        void GetUVSpectrumRunTraceData(int deviceNum, int traceNumber,
            [MarshalAs(UnmanagedType.SafeArray)] out IUCUVSpectra[] UVSpectraArray,
            out IUCUVSpectrumTraceDataInfo traceDataInfo);
        void GetUVSpectrumRunTraceDataStartOffset(int deviceNum, int traceNumber, out double offSetTime);
    }

    /// <summary>See IUCControlMonitorTrace.</summary>
    public interface IUCUnifiedControlMonitorTrace : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// Unlike the chrom and aux trace calls, the info object comes first here and the time and
        /// data arrays after it.
        /// </summary>
        void GetMonitorTraceData(int deviceNum, int traceNumber, out IUCMonitorTraceDataInfo signalInfo,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] time,
            [MarshalAs(UnmanagedType.SafeArray)] out double[] data);
    }

    /// <summary>See IUCControlSpectraMonitorTrace.</summary>
    public interface IUCUnifiedControlSpectraMonitorTrace : IUCUnifiedControlIFBase
    {
        void GetSpectraMonitorTraceData(int deviceNum, int traceNumber, out IUCMonitorTraceDataInfo signalInfo,
            [MarshalAs(UnmanagedType.SafeArray)] out IUCMonitoringSpectra[] data);
    }

    /// <summary>See IUCControlAutosampler.</summary>
    public interface IUCUnifiedControlAutosampler : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// Injections take no device number and act on the group; only DownloadPretreatSettings
        /// names a device.
        /// </summary>
        void PerformInjection(IUCInjectionInfo injectInfo);
        void PerformPretreatInjection(IUCInjectionInfo injectInfo);
        void DownloadPretreatSettings(int deviceNum, string xmlPretreat);
    }

    /// <summary>See IUCControlPreSequencePhase.</summary>
    public interface IUCUnifiedControlPreSequencePhase : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// Each sequence phase offers the same four calls, prepare, check prepared, perform and
        /// check complete, all for the whole group.
        /// </summary>
        void InitializeDeviceForPreSequencePhase();
        bool IsDeviceInitializedForPreSequencePhase();
        void PerformPreSequencePhase();
        bool IsPreSequencePhaseComplete();
    }

    /// <summary>See IUCControlPostSequencePhase.</summary>
    public interface IUCUnifiedControlPostSequencePhase : IUCUnifiedControlIFBase
    {
        void InitializeDeviceForPostSequencePhase();
        bool IsDeviceInitializedForPostSequencePhase();
        void PerformPostSequencePhase();
        bool IsPostSequencePhaseComplete();
    }

    /// <summary>See IUCControlDeviceGroupRuntime.</summary>
    public interface IUCUnifiedControlDeviceGroupRuntime : IUCUnifiedControlIFBase
    {
        void SetDeviceRuntime(int nDeviceNum, double deviceRuntime);
    }

    /// <summary>See IUCResourcesProvider.</summary>
    public interface IUCUnifiedControlResourcesProvider
    {
        /// <summary>
        /// Doesn't derive from the base, so it can be offered without the control calls. Resources
        /// are looked up by device number and identifier string.
        /// </summary>
        void GetResourceInterface(int deviceNum, string identifier, out IUCResources resources);
    }

    /// <summary>See IUCControlDeviceControl.</summary>
    public interface IUCUnifiedControlDeviceControl : IUCUnifiedControlIFBase
    {
        /// <summary>
        /// DoDirectControl sends XML to one device without a reply, while DoRequestResponse returns
        /// that device's XML answer.
        /// </summary>
        void DoDirectControl(int deviceNum, string xmlDirectInfo);
        void DoRequestResponse(int deviceNum, string xmlRequest, out string xmlResponse);
    }

    /// <summary>See IUCControlDeviceActivityState.</summary>
    public interface IUCUnifiedControlDeviceActivityState
    {
        /// <summary>
        /// Also stands apart from the base interface and sets the activity state of one device.
        /// </summary>
        void SetDeviceActivityState(int deviceNum, ERCDeviceActivityState eState);
    }
}
