/*
 * Dashboard plug-in provider built on the component provider base and its events. It receives
 * device status as XML together with a device ID.
 */
namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using Calvetix.UniversalControl.ComponentProvider;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.UI.DashboardPlugInInterfaces;

    /// <summary>
    /// IUCStatusDashboardPlugInProviderBase IF
    /// </summary>
    public interface IUCStatusDashboardPlugInProviderBase : IUCComponentProviderBase, IUCComponentProviderBaseEvents
    {
        void SetDeviceStatus(int deviceId, string xmlStatus);
    }
}
