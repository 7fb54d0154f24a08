/*
 * Contract for an engine that drives sample runs. It receives the DDK run state, initializes
 * devices for a run, reports readiness for injection, starts and acquires a sample entry, reports
 * completion and can abort. It also downloads system method info, derives and sets the device
 * runtime, configures data acquisition from the method, and exposes the device control sequences
 * it works on.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// CMのサンプルシーケンス制御エンジンのインターフェース
    /// </summary>
    public interface ICMControlEngineSampleSequence : ICMControlEngine, ICMSampleEntryReciever
    {
        void UpdateDDKRunState(DDKRunState ddkRunState);

        bool IsUCDeviceRunStatusRun(bool isBlank);

        void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlag);

        bool IsDeviceInitializedForRun();

        bool IsReadyForInjection();

        void SystemIsReadyForRun();

        void Start(SampleEntry sampleEntry);

        void AcquisitionIsComplete();

        bool IsDeviceRunComplete();

        bool CanDisconnectForRest();
        
        void AbortRun();

        bool CanUpdateChannelData(SystemMethodInfo methodInfo);

        void SetDataAcquisitionInfos(SystemMethodInfo methodInfo);

        bool IsAcquisitionIdle();

        void SendNoMoreData();
        IActionBeforeLogging CreateLoggingAction();
        void Acquire(SampleEntry currentSample);
        /// <summary>
        /// Returns a bool for the given sample during abort handling, covering the end-of-data
        /// check and flushing of trace data.
        /// </summary>
        bool CheckEODAndFlushTraceDataForAbort(SampleEntry currentSample);
        void Download(SystemMethodInfo systemMethodInfo, IUCDownloadInfo downloadInfo);

        List<IDeviceControlSequence> DeviceControlSequenceList { get; }

        double GetDeviceRuntime(SystemMethodInfo systemMethodInfo);
        void UpdateRunInfo(SampleEntry sampleEntry, double runtime);
        void SetDeviceRuntime(double runtime);

        /// <summary>
        /// The receiver is an ICMSampleEntryReciever, the same interface this contract itself
        /// extends.
        /// </summary>
        void SetReciever(ICMSampleEntryReciever reciever);
    }
}
