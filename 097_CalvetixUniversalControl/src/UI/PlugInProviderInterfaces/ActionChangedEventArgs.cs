namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    /// <summary>
    /// Args for the info about the active device action 
    /// </summary>
    public class ActionChangedEventArgs : RuntimeChangedEventArgs
    {
        /// <summary>
        /// Get/Set the text for the current action (e.g. equilibrating)
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets/Set the description for the action
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionChangedEventArgs(RuntimeStateEnum runtimeState, TimeToCompleteModeEnum timeToCompleteMode, double timeToComplete, double elapsedTime, string deviceName)
            : base(runtimeState, timeToCompleteMode, timeToComplete, elapsedTime, deviceName)
        {
        }

    }
}
