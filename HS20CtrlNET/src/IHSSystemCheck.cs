using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// System checks are started with settings, then polled for status and result. Start and stop
    /// throw when refused; a result that cannot be read comes back null.
    /// </summary>
    public interface IHSSystemCheck
    {
        void StartSystemCheck(HS20SystemCheckSettings settings);
        void StopSystemCheck();
        void GetSystemCheckStatus(out HS20SystemCheckStatus systemCheckStatus);
        void GetSystemCheckResult(out HS20SystemCheckResult systemCheckResult);
    }
}
