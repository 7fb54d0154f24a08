using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// Self-check control used both by the lab data system side and by the driver.
    /// </summary>
    public interface ISystemCheckControl
    {
        /// <summary>
        /// True when the instrument is simulated.
        /// </summary>
        bool IsSimulationMode { get; }

        /// <summary>
        /// System Check will be start with delay
        /// </summary>
        void StartSystemCheck();

        /// <summary>
        /// Stops a running self-check.
        /// </summary>
        void AbortSystemCheck();

        /// <summary>
        /// this is for LCSolutions
        /// </summary>
        /// <returns></returns>
        SystemCheckState GetSystemCheckState();

        /// <summary>
        /// this is used by driver
        /// </summary>
        /// <returns></returns>
        bool IsReadyForSystemCheck();

        /// <summary>
        /// Sets the options for the next self-check.
        /// </summary>
        void SetSystemCheckOption(CMSystemCheckOptionData option);

        /// <summary>
        /// Current status data of the self-check.
        /// </summary>
        CMSystemCheckStatusData GetSystemCheckStatus();

        /// <summary>
        /// Self-check result as a string.
        /// </summary>
        string GetSystemCheckResult();
    }
}
