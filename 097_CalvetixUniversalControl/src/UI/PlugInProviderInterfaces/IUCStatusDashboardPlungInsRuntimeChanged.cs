namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using System;
    using Calvetix.UniversalControl.ComponentProvider;
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// RuntimeChangedEventArgs
    /// </summary>
    public class RuntimeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Runtime State
        /// </summary>
        public RuntimeStateEnum RuntimeState { get; set;}

        /// <summary>
        /// Elapsed Time
        /// </summary>
        public double ElapsedTime { get; set;}
    }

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
