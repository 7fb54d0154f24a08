namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// Selects which field of one step in a method program is meant: the rate of change, the final
    /// value reached, or the time held at that value. No explicit values are given, so the members
    /// are numbered 0, 1 and 2 in order, and inserting a member shifts the numbers of those after
    /// it.
    /// </summary>
    public enum MethodProgramValueType
    {
        /// <summary>
        /// レート
        /// </summary>
        Rate,

        /// <summary>
        /// 最終値
        /// </summary>
        FinalValue,

        /// <summary>
        /// 保持時間
        /// </summary>
        HoldTime
    }
}
