namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Events to report the basic run states of a device
    /// </summary>
    public interface IUCControlBasicRunStatesEvents : IUCIFBase
    {
        /// <summary>
        /// Raised when the ready state of the device changes
        /// </summary>
        event ReadyStateEventHandler SetDeviceReadyState;

        /// <summary>
        /// Raised when the error state of the device changes
        /// </summary>
        event ErrorStateEventHandler SetDeviceErrorState;

        /// <summary>
        /// Raised when the connection state of the device changes
        /// </summary>
        event ConnectionStateEventHandler SetDeviceConnectionState;

        /// <summary>
        /// Raised when the run state of the device changes
        /// </summary>
        event RunStateEventHandler SetDeviceRunState;
    }
}
