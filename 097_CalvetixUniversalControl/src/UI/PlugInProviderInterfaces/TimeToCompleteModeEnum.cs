namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    /// <summary>
    /// Time to Complete Mode
    /// </summary>
    public enum TimeToCompleteModeEnum
    {
        /// <summary>
        /// Infinity marks an action with no set end time.
        /// </summary>
        Time,
        Infinity
    }
}
