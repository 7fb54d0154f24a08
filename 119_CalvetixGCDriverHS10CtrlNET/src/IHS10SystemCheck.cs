/*
 * Starts and stops a system check and reads its status and result through the typed
 * HS10SystemCheck classes.
 */
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    public interface IHS10SystemCheck
    {
        void StartSystemCheck(HS10SystemCheckSettings settings);
        void StopSystemCheck();
        void GetSystemCheckStatus(out HS10SystemCheckStatus systemCheckStatus);
        void GetSystemCheckResult(out HS10SystemCheckResult systemCheckResult);
    }
}
