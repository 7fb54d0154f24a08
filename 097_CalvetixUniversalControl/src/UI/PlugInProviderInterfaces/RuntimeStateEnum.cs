namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    /// <summary>
    /// Runtime State
    /// </summary>
    public enum RuntimeStateEnum
    {
        /// <summary>
        /// Idle is zero, the default state.
        /// </summary>
        Idle,
        Active
    }
}
