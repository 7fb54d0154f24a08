/*
 * Column kinds with Capillary as 0 and Packed as 1, so an unset value reads as Capillary.
 */
namespace Calvetix.TalleDex.GC2Def{                // (2009.05.13)ColumnType追加
    public enum ColumnType{
        Capillary = 0,
        Packed = 1,
    }
}
