namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    /// <summary>
    /// Args for the post time data
    /// </summary>
    public class PosttimeChangedEventArgs : RuntimeChangedEventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PosttimeChangedEventArgs(RuntimeStateEnum runtimeState, TimeToCompleteModeEnum timeToCompleteMode, double timeToComplete,
            double elapsedTime, string deviceName)
            : base(runtimeState, timeToCompleteMode, timeToComplete, elapsedTime, deviceName)
        {
        }
    }
}
