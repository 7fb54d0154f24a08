/*
 * Three overlap timings relative to the end of analysis, held as a short from 0 to 2.
 */
namespace Calvetix.TalleDex.GC2Def{ //[MKM] Overlap
    public enum AOCOverlapType:short {
        Immediate = 0,
        BeforeEndAnalysis = 1,
        AfterEndAnalysis = 2,
    }
}
