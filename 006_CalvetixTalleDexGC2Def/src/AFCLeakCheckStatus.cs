namespace Calvetix.TalleDex.GC2Def{ //[MKM] RSNG AFC リークチェック
    /// <summary>
    /// Idle is zero, so an unset status reads as not running.
    /// </summary>
    public enum AFCLeakCheckStatus {
        /// <summary>
        /// 停止中
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 実行中
        /// </summary>
        Executing = 1,
        /// <summary>
        /// 正常終了
        /// </summary>
        Finished = 2,
        /// <summary>
        /// 中断終了
        /// </summary>
        Aborted = 3
    }
}
