/*
 * Short-backed control modes; Pressure is 0 here but Press is 2 in CARCtrlMode, so casting between
 * the two enums changes the mode.
 */
namespace Calvetix.TalleDex.GC2Def{                                                // (2009.05.06)AddFlow制御追加
    public enum CarrierFlowCtrlMode : short{
        Pressure = 0,
        LinerVelocity = 1,
        TotalFlow = 2,                                      // (2009.05.11) GC-MS ColumnFlow→TotalFlowに変更
        ColumnFlow = 3
    }
}
