namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// 手動操作が可能かを判別するフラグのenum
    /// </summary>
    public enum ManualControlMode
    {
        /// <summary>
        /// 手動操作できない
        /// </summary>
        Never,

        /// <summary>
        /// Idle状態のみ手動操作できる
        /// </summary>
        IdleOnly,    

        /// <summary>
        /// いつでも手動操作できる
        /// </summary>
        Anytime, 
    }
}
