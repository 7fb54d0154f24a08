namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using System;
    using Calvetix.UniversalControl.UI.DashboardPlugInInterfaces;

    /// <summary>
    /// IUCStatusDashboardPlugInProviderPlugInAccess IF
    /// </summary>
    public interface IUCStatusDashboardPlugInProviderPlugInAccess 
    {
        /// <summary>
        /// Get PlugIns
        /// </summary>
        /// <returns>PlugIn Array</returns>
        IUCStatusDashboardPlugIn[] GetPlugIns();

        /// <summary>
        /// IUCStatusDashboardPlugInProviderBasicStates
        /// </summary>
        IUCStatusDashboardPlugInProviderBasicStates BasicStates { get;}

        /// <summary>
        /// BasicStates Changed Event
        /// </summary>
        event EventHandler<System.EventArgs> BasicStatesChangedEvent;
    }
}
