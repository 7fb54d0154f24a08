using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Controls the run of a device
    /// </summary>
    public interface IUCControlRun : IUCControlIFBase, IUCControlBasicRunStatesEvents
    {
        /// <summary>
        /// Initializes the device for a run
        /// </summary>
        void InitializeDeviceForRun(IUCInitializeDeviceFlags flags);

        /// <summary>
        /// Returns true if the device is initialized for a run
        /// </summary>
        bool IsDeviceInitializedForRun();

        /// <summary>
        /// Downloads the method settings to the device
        /// </summary>
        void DownloadSettings(string method, IUCDownloadInfo downloadInfo);

        /// <summary>
        /// Returns whether the device is ready for injection
        /// </summary>
        EDeviceReadyForInjection IsDeviceReadyForInjection();

        /// <summary>
        /// Tells the device that the system is ready for the run
        /// </summary>
        void SystemIsReadyForRun();

        /// <summary>
        /// Tells the device that the run has been triggered
        /// </summary>
        void RunHasBeenTriggered();

        /// <summary>
        /// Tells the device that the acquisition is complete
        /// </summary>
        void AcquisitionIsComplete();

        /// <summary>
        /// Returns true if the run of the device is complete
        /// </summary>
        bool IsDeviceRunComplete();
    }
}
