using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Delegate to notify the instrument control of a changed connection state
    /// </summary>
    /// <param name="state">The new connection state</param>
    public delegate void ConnectionStateEventHandler(EDeviceConnectionStates state);

    /// <summary>
    /// Delegate to send a device notification to the instrument control
    /// </summary>
    /// <param name="notifyID">ID of the notification</param>
    /// <param name="xmlNotify">Notification content</param>
    public delegate void DeviceNotificationEventHandler(EDeviceNotification notifyID, string xmlNotify);

    /// <summary>
    /// Delegate to notify the instrument control of a changed error state
    /// </summary>
    /// <param name="state">The new error state</param>
    public delegate void ErrorStateEventHandler(EDeviceErrorStates state);
}
