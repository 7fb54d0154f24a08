/*
 * Pseudo run control: start, stop, and query whether one is active.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    public interface IGCZ_PseudoRun
    {
        void StartPseudoRun();
        bool IsPseudoRun();
        void StopPseudoRun();
    }
}
