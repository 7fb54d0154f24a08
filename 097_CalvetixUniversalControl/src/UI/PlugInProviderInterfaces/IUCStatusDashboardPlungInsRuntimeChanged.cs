namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using System;
    using Calvetix.UniversalControl.ComponentProvider;
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// IUCStatusDashboardPlugInsRuntimeChanged IF
    /// </summary>
    public interface IUCStatusDashboardPlugInsRuntimeChanged: IUCComponentProviderBase, IUCComponentProviderBaseEvents
    {
        /// <summary>
        /// Runtime Changed Event
        /// </summary>
        event EventHandler<RuntimeChangedEventArgs> RuntimeChangedEvent;    
    }
}
