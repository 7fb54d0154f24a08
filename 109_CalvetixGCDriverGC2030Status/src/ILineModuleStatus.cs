/*
 * Lets a status type report the line it belongs to through GetLineNo.
 */
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030Status
{
    public interface ILineModuleStatus
    {
        ELineNo GetLineNo();
    }
}
