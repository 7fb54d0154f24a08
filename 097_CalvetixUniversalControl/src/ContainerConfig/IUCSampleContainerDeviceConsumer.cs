namespace Calvetix.UniversalControl.ContainerConfig
{
    /// <summary>
    /// Interface for consumers of sample container device information
    /// </summary>
    public interface IUCSampleContainerDeviceConsumer
    {
        /// <summary>
        /// Begins the configuration of the sample containers
        /// </summary>
        void BeginConfiguration();

        /// <summary>
        /// Sets the sample container definitions
        /// </summary>
        /// <param name="containerDefinitions">Container definitions</param>
        void SetSampleContainers(string[] containerDefinitions);

        /// <summary>
        /// Sets the sample container device
        /// </summary>
        /// <param name="containerDevice">ID of the container device</param>
        void SetSampleContainerDevice(string containerDevice);

        /// <summary>
        /// Ends the configuration of the sample containers
        /// </summary>
        void EndConfiguration();
    }
}
