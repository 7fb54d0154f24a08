/*
 * Gives access to a program's elements and its total time.
 */
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IGCZProgramTotalTime
    {
        IIDDataCollection GetPGMElements();
        IIDData GetTotalTime();
    }
}
