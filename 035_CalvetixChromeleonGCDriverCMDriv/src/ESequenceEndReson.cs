namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// Sequence終了理由
    /// </summary>
    public enum ESequenceEndReson
    {
        /// <summary>
        /// 正常完了
        /// </summary>
        NormalCompletion,
        /// <summary>
        /// Sequence停止
        /// </summary>
        SequenceStopped,
        /// <summary>
        /// Sequence中断
        /// </summary>
        SequenceAborted
    }
}
