namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// interface for system check operation used by device driver.
    /// </summary>
    public interface ICMSystemCheck
    {
        /// <summary>
        /// abort system check.
        /// </summary>
        void Abort();

        /// <summary>
        /// get system check running state
        /// </summary>
        CMSystemCheckRunState CMSystemCheckRunState { get; }

        /// <summary>
        /// update system check monitoring info.
        /// </summary>
        void UpdateStatus();
    }
}
