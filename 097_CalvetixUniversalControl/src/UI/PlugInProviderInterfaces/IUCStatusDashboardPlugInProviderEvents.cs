namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCStatusDashboardPlugInProviderEvents IF
    /// </summary>
    public interface IUCStatusDashboardPlugInProviderEvents : IUCIFBase
    {
        /// <summary>
        /// UnifiedDirectControl Event
        /// </summary>
        event UnifiedDirectControlEventHandler UnifiedDirectControl;

        /// <summary>
        /// UnifiedRequestResponse Event
        /// </summary>
        event UnifiedRequestResponseEventHandler UnifiedRequestResponse;
    }
}
