using Calvetix.ChromeleonLCDriver.DeviceControl;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Abstruct interface for engine calss operation
    /// </summary>
    public interface ICMControlEngine
    {
        /// <summary>
        /// get instance uid number to Driver
        /// </summary>
        /// <returns>uid number</returns>
        int GetDeviceNumber();

        /// <summary>
        /// set parent device number
        /// </summary>
        /// <param name="parentDeviceNumber">parent device number</param>
        void SetParentDeviceNumber(int parentDeviceNumber);

        /// <summary>
        /// Set the termination timeout time
        /// </summary>
        /// <param name="timeout">timeout</param>
        void SetTerminationTimeout(int timeout);

        /// <summary>
        /// add one sub device
        /// </summary>
        /// <param name="subControl"></param>
        void AddSubOne(ICMControlEngine subControl);

        /// <summary>
        /// notify injected after Inject command
        /// Stopwatch starts at 1st injection of sequence.
        /// </summary>
        void NotifyInjected();

        /// <summary>
        /// Switches manual acquisition mode on or off for this engine.
        /// </summary>
        void SetManualAcqMode(bool isManual);

        /// <summary>
        /// Launch communication lost handling
        /// </summary>
        /// <param name="handler">handler</param>
        void SetLostCommunicationHandler(ILostConnectionHandler handler);
    }

    /// <summary>
    /// driver status
    /// </summary>
    public interface ICMControlEngineStatus : ICMControlEngine
    {
        /// <summary>
        /// Update monitoring property
        /// </summary>
        void UpdateStatus();

        /// <summary>
        /// Lets the status engine react after the device connection is gone.
        /// </summary>
        void NotifyDisconnected();
    }

    /// <summary>
    /// driver system
    /// </summary>
    public interface ICMControlEngineSystem : ICMControlEngine
    {
        /// <summary>
        /// connect device
        /// </summary>
        /// <returns></returns>
        bool Connect();

        /// <summary>
        /// disconnect device
        /// </summary>
        void Disconnect();
    }

    /// <summary>
    /// Engine that drives a device through a sample sequence; it also receives sequence changes and
    /// remote start signals.
    /// </summary>
    public interface ICMControlEngineSampleSequence : ICMControlEngine, ICMSampleEntryReciever, ICMRemortPortReciever
    {
        /// <summary>
        /// Mirrors the device's readiness into the Ready property.
        /// </summary>
        void UpdateReadyProperty(bool isReady);

        /// <summary>
        /// When true, termination is held back instead of running straight away.
        /// </summary>
        void SetDelayTermination(bool enabledDelay);

        /// <summary>
        /// Passes the current DDK run state on to the engine.
        /// </summary>
        void UpdateDDKRunState(DDKRunState ddkRunState);

        bool IsUCDeviceRunStatusRun();

        /// <summary>
        /// Must be called before a run; IsDeviceInitializedForRun reports whether it finished.
        /// </summary>
        void InitializeDeviceForRun(Calvetix.UniversalControl.DataInterfaces.IUCInitializeDeviceFlags initializeDeviceFlag);

        bool IsDeviceInitializedForRun();

        /// <summary>
        /// Checked before injecting; the sample should not be injected while this is false.
        /// </summary>
        bool IsReadyForInjection();

        void SystemIsReadyForRun();

        /// <summary>
        /// Starts the run for the given sample entry.
        /// </summary>
        void Start(SampleEntry sampleEntry);

        void AcquisitionIsComplete();

        /// <summary>
        /// Reports whether the device has finished its part of the current run.
        /// </summary>
        bool IsDeviceRunComplete();

        /// <summary>
        /// Abort run and printed sample information
        /// </summary>
        void AbortRun();

        /// <summary>
        /// Decides from the method whether channel data may be updated now.
        /// </summary>
        bool CanUpdateChannelData(SystemMethodInfo methodInfo);

        /// <summary>
        /// Sets acquisition info on the channels from the system method before data arrives.
        /// </summary>
        void SetDataAcquisitionInfos(SystemMethodInfo methodInfo);

        /// <summary>
        /// Check acquisiiton is idle.
        /// </summary>
        /// <returns></returns>
        bool IsAcquisitionIdle();

        /// <summary>
        /// Notice no more data to all devices.
        /// </summary>
        void SendNoMoreData();

        /// <summary>
        /// Builds the action that runs before log entries are written.
        /// </summary>
        Calvetix.ChromeleonLCDriver.Infrastructure.IActionBeforeLogging CreateLoggingAction();

        /// <summary>
        /// Ready trigerring acquisition
        /// </summary>
        void Acquire(SampleEntry currentSample);

        /// <summary>
        /// Checks for end of data on abort and flushes pending trace data; returns the check
        /// result.
        /// </summary>
        bool CheckEODAndFlushTraceDataForAbort(SampleEntry currentSample);

        /// <summary>
        /// Download setting for device
        /// </summary>
        /// <param name="systemMethodInfo">system method</param>
        /// <param name="downloadInfo">download information</param>
        void Download(SystemMethodInfo systemMethodInfo, Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo downloadInfo);

        /// <summary>
        /// Runtime this device needs for the given method.
        /// </summary>
        double GetDeviceRuntime(SystemMethodInfo systemMethodInfo);

        /// <summary>
        /// Records the runtime for the given sample entry.
        /// </summary>
        void UpdateRunInfo(SampleEntry sampleEntry, double runtime);

        /// <summary>
        /// Overrides the runtime the device uses.
        /// </summary>
        void SetDeviceRuntime(double runtime);

        /// <summary>
        /// Sets the receiver that sequence notifications are forwarded to.
        /// </summary>
        void SetReciever(ICMSampleEntryReciever reciever);

        /// <summary>
        /// Devices controlled by this engine during a sequence.
        /// </summary>
        System.Collections.Generic.List<IDeviceControlSequence> DeviceControlSequenceList { get; }
    }
}
