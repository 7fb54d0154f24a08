namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Sets the runtime of a device group
    /// </summary>
    public interface IUCControlDeviceGroupRuntime : IUCControlIFBase
    {
        /// <summary>
        /// Sets the runtime of the device
        /// </summary>
        /// <param name="deviceRuntime">The runtime</param>
        void SetDeviceRuntime(double deviceRuntime);
    }
}
