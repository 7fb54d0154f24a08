using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Events raised by a driver during control
    /// </summary>
    public interface IUCControlIFBaseEvents : IUCIFBase
    {
        /// <summary>
        /// Raised to log an error
        /// </summary>
        event LogErrorEventHandler LogError;

        /// <summary>
        /// Raised to send a device notification
        /// </summary>
        event DeviceNotificationEventHandler DeviceNotification;

        /// <summary>
        /// Raised when the driver makes a request
        /// </summary>
        event DriverRequestEventHandler DriverRequest;
    }
}
