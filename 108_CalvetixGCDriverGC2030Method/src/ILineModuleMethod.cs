/*
 * Reports which line number a module's method belongs to.
 */
using Calvetix.GCDriver.GC2030Definitions;
namespace Calvetix.GCDriver.GC2030Method
{
    public interface ILineModuleMethod
    {
        ELineNo GetLineNo();
    }
}
