/*
 * Event handler signatures for the driver and UI interfaces. Most Unified handlers mirror a plain
 * handler with a device number added, either first or right after sender. The Unified
 * driver-request and log-entry handlers keep the plain parameters unchanged.
 */
namespace Calvetix.UniversalControl.Types
{
    /// <summary>
    /// driverRequestList is passed by ref, so a handler can assign a new array and the code raising
    /// the event sees that array after the call.
    /// </summary>
    public delegate void DriverRequestEventHandler(string[] identifiers, ref DataInterfaces.IUCDriverRequest[] driverRequestList);
    public delegate void LogEntryEventHandler(string strLogMessage, string strENErrorMessage);
    public delegate void UpdateExpectedTraceEventHandler(int nTraceNumber, double[] dTime, double[] dData);
    public delegate void RequestResponseEventHandler(string xmlData);
    public delegate void DirectControlEventHandler(string xmlData);
    /// <summary>
    /// Takes no arguments, so a handler learns only that a change happened, not what changed.
    /// </summary>
    public delegate void DirtyEventHandler();
    public delegate void DataChangedNotificationEventHandler(EDeviceNotification notifyID, string xmlNotify);
    public delegate void ControlLogError2EventHandler(object sender, ExtendedLogEventArg eventArgs);
    public delegate void SampleContainerDeviceChangedHandler(object sender, SampleContainerDeviceChangedEventArgs eventArgs);

    public delegate void UnifiedDriverRequestEventHandler(string[] identifiers, ref DataInterfaces.IUCDriverRequest[] DriverRequestList);
    public delegate void UnifiedReadyStateEventHandler(int nDeviceNum, EDeviceReadyStates eState);
    public delegate void UnifiedConnectionStateEventHandler(int nDeviceNum, EDeviceConnectionStates eState);
    public delegate void UnifiedErrorStateEventHandler(int nDeviceNum, EDeviceErrorStates eState);
    public delegate void UnifiedRunStateEventHandler(int nDeviceNum, EDeviceRunStates eState);
    public delegate void UnifiedLogEntryEventHandler(string strLogMessage, string strENErrorMessage);
    /// <summary>
    /// nErrorCode takes ELogErrorCodes values, which range from aborting the sequence or the
    /// current run to warning and information messages.
    /// </summary>
    public delegate void UnifiedLogErrorEventHandler(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage);
    public delegate void UnifiedRequestResponseEventHandler(int nDeviceNum, string xmlData);
    public delegate void UnifiedDirectControlEventHandler(int nDeviceNum, string xmlData);
    public delegate void UnifiedDeviceNotificationEventHandler(int nDeviceNum, EDeviceNotification eNotifyID, string xmlNotify);
    public delegate void UnifiedControlLogError2EventHandler(object sender, int nDeviceNum, ExtendedLogEventArg eventArgs);
    public delegate void UnifiedSampleContainerDeviceChangedHandler(object sender, int deviceNum, SampleContainerDeviceChangedEventArgs eventArgs);
}
