using System.Runtime.InteropServices;


namespace Calvetix.UniversalControl.AutoConfigControlInterfaces
{
    /// <summary>
    /// Interface for the automatic configuration of devices
    /// </summary>
    public interface IUCAutoConfigControlIF : IUCAutoConfigControlIFBaseEvents
    {
        /// <summary>
        /// Sets the information used for the automatic configuration
        /// </summary>
        /// <param name="xmlAutoConfigInfo">Auto configuration information</param>
        void SetAutoConfigInfo(string xmlAutoConfigInfo);

        /// <summary>
        /// Returns the devices found with their auto configuration settings
        /// </summary>
        /// <param name="deviceID">[out] Device IDs</param>
        /// <param name="autoConfigSettings">[out] Auto configuration settings per device</param>
        void GetDeviceInformation([MarshalAs(UnmanagedType.SafeArray)] out string[] deviceID,
            [MarshalAs(UnmanagedType.SafeArray)] out string[] autoConfigSettings);
    }
}
