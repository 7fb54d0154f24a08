namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides functions to access sample container device and
    /// locke usage settings.
    /// </summary>
    public interface IUCConfigIFSampleContainerDevice : IUCConfigIFBase
    {
        /// <summary>
        /// Calls GetConfigSettings of the extended interface IUCConfigIFBase.
        /// The setting has default values, so a call to SetConfigSettings()
        /// is not necessary.
        /// </summary>
        /// <returns>The identifier of the default container device, or <see cref="String.Empty"/> if no default container device exists</returns>
        string[] GetDefaultSampleContainer();

        /// <summary>
        /// Return the devices that are able to offer sample container information, if this is not defined the function will return an empty array
        /// </summary>
        string[] GetPossibleSampleContainerDevices();
    }
}
