using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Sets the activity state of a device
    /// </summary>
    public interface IUCControlDeviceActivityState
    {
        /// <summary>
        /// Sets the activity state of the device
        /// </summary>
        /// <param name="eState">The new activity state</param>
        void SetDeviceActivityState(ERCDeviceActivityState eState);
    }
}
