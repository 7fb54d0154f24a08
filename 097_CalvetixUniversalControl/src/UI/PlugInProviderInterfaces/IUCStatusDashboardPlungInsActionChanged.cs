namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using System;
    using Calvetix.UniversalControl.ComponentProvider;
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// ActionChangedEventArgs
    /// </summary>
    public class ActionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// is Control Running
        /// </summary>
        public bool IsControlRunning { get; set;}

        /// <summary>
        /// TimeToCompleteMode
        /// </summary>
        public TimeToCompleteModeEnum TimeToCompleteMode { get; set;}

        /// <summary>
        /// Start Time
        /// </summary>
        public double StartTime { get; set;}

        /// <summary>
        /// End Time
        /// </summary>
        public double EndTime { get; set;}
    }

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
