using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Basic control calls supported by every driver
    /// </summary>
    public interface IUCControlIFBase : IUCControlIFBaseEvents
    {
        /// <summary>
        /// Sets the connection information of the device
        /// </summary>
        void SetConnectionInfo(IUCConnectionInfo connectionInfo);

        /// <summary>
        /// Sets the configuration settings
        /// </summary>
        void SetConfigSettings(string xmlConfigSettings);

        /// <summary>
        /// Initializes the device
        /// </summary>
        void InitializeDevice();

        /// <summary>
        /// Downloads the configuration settings to the device
        /// </summary>
        void DownloadConfigSettings(string xmlConfigSettings);

        /// <summary>
        /// Terminates the device
        /// </summary>
        void TerminateDevice();

        /// <summary>
        /// Starts a run
        /// </summary>
        void StartRun();

        /// <summary>
        /// Aborts a run
        /// </summary>
        void AbortRun();

        /// <summary>
        /// Sets the instrument information
        /// </summary>
        /// <param name="tempPath">Temporary path</param>
        /// <param name="instID">Instrument ID</param>
        void SetInstrumentInfo(string tempPath, string instID);
    }
}
