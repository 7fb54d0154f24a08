/*
 * Extends the base device contract with the steps of a run. These are readiness checks,
 * initialization, method download, injection readiness, start, completion, abort and auxiliary
 * trace retrieval as time and value arrays. Run state changes are published through
 * SetDeviceRunStateEvent.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;


namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlRun : IDeviceControl
    {

        #region Methods

        bool IsReadyForRun();
        void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags);
        bool IsDeviceInitializedForRun();
        void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation);
        bool IsReadyForInjection();
        void SystemIsReadyForRun();
        void StartRun(bool isManualRun);
        void AcquisitionIsComplete();
        bool IsDeviceRunComplete();
        void AbortRun();
        void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo);
        void SetContorlDeviceRuntime(double runtime);
        void RunHasBeenTriggered();
        event RunStateEventHandler SetDeviceRunStateEvent;
        #endregion Methods
    }
}
