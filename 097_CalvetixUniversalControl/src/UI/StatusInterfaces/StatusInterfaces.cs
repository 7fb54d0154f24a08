namespace Calvetix.UniversalControl.UI.StatusInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// The status user interface of a device: it is given the configuration and the device
    /// status and shows them.
    /// </summary>
    public interface IUCUIStatusBase : IUCUIStatusBaseEvents
    {
        void SetConfigSettings(string xmlConfigSettings);
        void SetDeviceStatus(string xmlStatus);
        void ShowHelp();
    }

    /// <summary>Events of the status user interface toward the host.</summary>
    public interface IUCUIStatusBaseEvents : IUCIFBase
    {
        event DriverRequestEventHandler DriverRequest;
        event LogEntryEventHandler LogEntry;
    }

    /// <summary>A status user interface that also controls the device (direct control, request/response).</summary>
    public interface IUCUIStatusControl : IUCUIStatusBase, IUCUIStatusControlEvents
    {
        void ReturnedRequestResponse(string xmlResponse);
    }

    /// <summary>Control events of the status user interface.</summary>
    public interface IUCUIStatusControlEvents : IUCIFBase
    {
        event DirectControlEventHandler DirectControl;
        event RequestResponseEventHandler RequestResponse;
    }
}
