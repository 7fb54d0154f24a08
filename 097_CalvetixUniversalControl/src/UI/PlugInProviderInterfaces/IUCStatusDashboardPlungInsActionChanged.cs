namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using System;
    using Calvetix.UniversalControl.ComponentProvider;
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// IUCStatusDashboardPlugInsActionChanged IF
    /// </summary>
    public interface IUCStatusDashboardPlugInsActionChanged : IUCComponentProviderBase, IUCComponentProviderBaseEvents
    {
        /// <summary>
        /// Action Changed Event
        /// </summary>
        event EventHandler<ActionChangedEventArgs> ActionChangedEvent;    
    }
}
