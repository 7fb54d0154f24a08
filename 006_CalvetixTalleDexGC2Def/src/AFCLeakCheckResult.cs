namespace Calvetix.TalleDex.GC2Def{ //[MKM] RSNG AFC リークチェック
    /// <summary>
    /// NoResult is zero, so an unset field reads as no result, never Pass.
    /// </summary>
    public enum AFCLeakCheckResult{
        /// <summary>
        /// 結果を持たない。（未実行なり、中断して結果が残っていない場合）
        /// </summary>
        NoResult = 0,
        /// <summary>
        /// OK
        /// </summary>
        Pass = 1,
        /// <summary>
        /// Fail リークレート規格値 NG
        /// </summary>
        Fail_Type1 = 2,
        /// <summary>
        /// Fail VOPターゲット設定圧未到達
        /// </summary>
        Fail_Type2 = 3
    }
}
