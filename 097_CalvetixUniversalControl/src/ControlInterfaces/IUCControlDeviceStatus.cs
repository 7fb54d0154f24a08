namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Provides the status of a device
    /// </summary>
    public interface IUCControlDeviceStatus : IUCControlIFBase
    {
        /// <summary>
        /// Returns the status of the device
        /// </summary>
        /// <param name="xmlStatus">[out] The device status</param>
        void GetDeviceStatus(out string xmlStatus);
    }
}
