namespace Calvetix.TalleDex.GC2Def {
    /// <summary>
    /// No explicit values: None is 0, Positive is 1, Negative is 2.
    /// </summary>
    public enum DetPolarity {
        /// <summary>
        /// 極性はない
        /// </summary>
        None,
        /// <summary>
        /// 正極
        /// </summary>
        Positive,
        /// <summary>
        /// 負極
        /// </summary>
        Negative
    }
}
