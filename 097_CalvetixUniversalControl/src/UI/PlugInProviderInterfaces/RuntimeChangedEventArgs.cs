using System;


namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    /// <summary>
    /// Args for the info about current runtime states
    /// </summary>
    public class RuntimeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the run time state
        /// </summary>
        public RuntimeStateEnum RuntimeState { get; private set; }

        /// <summary>
        /// Gets the mode for the time to complete
        /// </summary>
        public TimeToCompleteModeEnum TimeToCompleteMode { get; private set; }

        /// <summary>
        /// Gets the the time to complete
        /// </summary>
        public double TimeToComplete { get; private set; }

        /// <summary>
        /// Gets the elapsed time
        /// </summary>
        public double ElapsedTime { get; private set; }

        /// <summary>
        /// Gets the name of the associated device
        /// </summary>
        public string DeviceName { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="runtimeState">Value for <see cref="RuntimeState"/></param>
        /// <param name="timeToCompleteMode">Value for <see cref="TimeToCompleteMode"/></param>
        /// <param name="timeToComplete">Value for <see cref="TimeToComplete"/></param>
        /// <param name="elapsedTime">Value for <see cref="ElapsedTime"/></param>
        /// <param name="deviceName">Value for <see cref="DeviceName"/></param>
        public RuntimeChangedEventArgs(RuntimeStateEnum runtimeState, TimeToCompleteModeEnum timeToCompleteMode, double timeToComplete,
            double elapsedTime, string deviceName)
        {
            // These five values are set only here. The private setters keep them fixed once the
            // event is raised, so every handler sees the same snapshot; subclasses add only their
            // own settable fields.
            RuntimeState = runtimeState;
            TimeToCompleteMode = timeToCompleteMode;
            TimeToComplete = timeToComplete;
            ElapsedTime = elapsedTime;
            // Stored as given, including null.
            DeviceName = deviceName;
        }
    }
}
