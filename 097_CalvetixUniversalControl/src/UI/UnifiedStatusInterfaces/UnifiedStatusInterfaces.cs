namespace Calvetix.UniversalControl.UI.UnifiedStatusInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// The status user interface of a unified control: the status interfaces with the device
    /// number added (see UI.StatusInterfaces).
    /// </summary>
    public interface IUCUIUnifiedStatusBase : IUCUIUnifiedStatusBaseEvents
    {
        void SetConfigSettings(int deviceNum, string xmlConfigSettings);
        void SetDeviceStatus(int deviceNum, string xmlStatus);
        void ShowHelp();
    }

    /// <summary>Events of the unified status user interface toward the host.</summary>
    public interface IUCUIUnifiedStatusBaseEvents : IUCIFBase
    {
        event UnifiedDriverRequestEventHandler DriverRequest;
        event UnifiedLogEntryEventHandler LogEntry;
    }

    /// <summary>A unified status user interface that also controls the devices.</summary>
    public interface IUCUIUnifiedStatusControl : IUCUIUnifiedStatusBase, IUCUIUnifiedStatusControlEvents
    {
        void ReturnedRequestResponse(int deviceNum, string xmlResponse);
    }

    /// <summary>Control events of the unified status user interface.</summary>
    public interface IUCUIUnifiedStatusControlEvents : IUCIFBase
    {
        event UnifiedDirectControlEventHandler UnifiedDirectControl;
        event UnifiedRequestResponseEventHandler UnifiedRequestResponse;
    }
}
