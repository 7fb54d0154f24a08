/*
 * Dashboard provider with device control. It declares unified direct-control and request-response
 * events carrying a device number, and ReturnedRequestResponse hands an XML reply back for a
 * device.
 */
namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using Calvetix.UniversalControl.ComponentProvider;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.UI.DashboardPlugInInterfaces;

    /// <summary>
    /// IUCStatusDashboardPlugInProviderControl IF
    /// </summary>
    public interface IUCStatusDashboardPlugInProviderControl : IUCComponentProviderBase, IUCComponentProviderBaseEvents, IUCStatusDashboardPlugInProviderEvents
    {
        void ReturnedRequestResponse(int deviceNum, string xmlResponse);
    }
}
