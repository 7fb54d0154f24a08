namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Chromeleon property for system
    /// </summary>
    public enum EnumCMSystemProperty
    {
        /// <summary>
        /// For system setting
        /// device housing termination
        /// </summary>
        IsShutdown,
        /// <summary>
        /// For system setting
        /// system online or offline
        /// </summary>
        OnlineFlow,
        /// <summary>
        /// For system setting
        /// Manual acquisition mode
        /// </summary>
        ManualAcquisition,
        KeyLockStatus,
        LineInStatus,
        /// <summary>
        /// For system check (System.Systemcheck.Result / .Status / .AuditInfo selectors)
        /// </summary>
        SysCheckResultSelector,
        SysCheckSummaryStatusSelector,
        AuditInfoSelector
    }
}
