using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Events of a sample container device
    /// </summary>
    public interface IUCControlSampleContainerDeviceEvents : IUCIFBase
    {
        /// <summary>
        /// Raised when the sample container device has changed
        /// </summary>
        event SampleContainerDeviceChangedHandler SampleContainerDeviceChanged;
    }
}
