using Calvetix.UniversalControl.DataInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Phases of a sequence, in order from scheduling to completion.
    /// </summary>
    public enum SequenceState
    {
        None,
        Scheduled,
        PreSequence,
        Executing,
        PostSequence,
        Complete,
    }

    /// <summary>
    /// Phases of one sample within a sequence.
    /// </summary>
    public enum SampleState
    {
        None,
        Preparing,
        Running,
        Finishing,
    }

    public enum MethodOverlapModes
    {
        None,
        Enabled,
        Disabled,
    }

    public enum SampleType
    {
        /// <summary>
        /// Standard sample.
        /// </summary>
        ManualRun,

        /// <summary>
        /// Blank sample.
        /// </summary>
        BlankRun,

        /// <summary>
        /// Blank Run without injection.
        /// </summary>
        NoInject,

        /// <summary>
        /// Injection is required.
        /// </summary>
        Injection,
    }
    /// <summary>
    /// Basic device control shared by the sample and sequence engines.
    /// </summary>
    public interface IControlEngine
    {
        /// <summary>
        /// Performs a PAC_Connect call.
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        /// <remarks>
        /// A PAC_Disconnect call is always required in case of a failed PAC_Connect attempt.
        /// </remarks>
        bool Connect();

        /// <summary>
        /// Performs a PAC_Disconnect call.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Terminate control engine state.
        /// </summary>
        void Terminate();

        /// <summary>
        /// Initialize device before download.
        /// </summary>
        void Download(SystemMethodInfo systemMethodInfo,IUCDownloadInfo downloadInfo);
    }

    /// <summary>
    /// Per-sample control. The members are listed in the order a run moves through them: device
    /// initialization, readiness for injection, start, acquisition, completion, with abort possible
    /// along the way.
    /// </summary>
    public interface IControlEngineSample : IControlEngine
    {
        /// <summary>
        /// Updates the value of ddkRunState property.
        /// </summary>
        /// <param name="ddkRunState">DDK run state.</param>
        void UpdateDDKRunState(DDKRunState ddkRunState);

        /// <summary>
        /// Checks whether the instrument run cycle started, during acquisition of chromatographic data.
        /// </summary>
        /// <returns>True if started, false otherwise.</returns>
        bool IsUCDeviceRunStatusStarted();

        /// <summary>
        /// Reports whether the device's own run state is "run". This is separate from
        /// IsUCDeviceRunStatusStarted.
        /// </summary>
        bool IsUCDeviceRunStateRun();

        /// <summary>
        /// Only requests initialization; callers poll IsDeviceInitializedForRun to see when it has
        /// finished.
        /// </summary>
        void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlag);

        bool IsDeviceInitializedForRun();


        bool IsReadyForInjection();

        void SystemIsReadyForRun();

        void Start(SampleEntry sampleEntry);

        void AcquisitionIsComplete();

        bool IsDeviceRunComplete();

        /// <summary>
        /// Returns results only for the channel IDs given for the current sample.
        /// </summary>
        List<AcquireResult> Acquire(SampleEntry currentSample, List<ControlChannelID> channelIDs);

        void AbortRun();

        void UpdateRunInfo(ISystemDeviceControl deviceSymbols, SampleEntry targetSampleEntry);
        /// <summary>
        /// Applies the run time from the sample entry to the device.
        /// </summary>
        void SetDeviceRuntime(SampleEntry sampleEntry);
    }

    /// <summary>
    /// Sequence-level control. Each pre- and post-sequence phase has an initialize step, then a
    /// perform step, and each is followed by a polled completion check.
    /// </summary>
    public interface IControlEngineSequence : IControlEngine
    {
        void StopWaitForReadyToStartSequence();

        /// <summary>
        /// Returns false when the sequence could not be started for the given entries.
        /// </summary>
        bool StartSequence(SampleEntries targetEntries);

        /// <summary>
        /// The isAborted value tells a user or device abort apart from normal completion.
        /// </summary>
        void EndSequence(bool isAborted);

        void InitializeDeviceForPreSequencePhase();

        void InitializeDeviceForPostSequencePhase();

        bool IsDeviceInitializedForPreSequencePhase();

        bool IsDeviceInitializedForPostSequencePhase();

        void PerformPreSequencePhase();

        void PerformPostSequencePhase();

        bool IsPreSequencePhaseComplete();

        bool IsPostSequencePhaseComplete();
    }
}
