namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 行の状態
    /// </summary>
    public enum OperationEnum
    {
        /// <summary>
        /// 行追加
        /// </summary>
        Added,

        /// <summary>
        /// 行編集
        /// </summary>
        Changed,

        /// <summary>
        /// 行削除
        /// </summary>
        Deleted,

        /// <summary>
        /// 行移動
        /// </summary>
        Moved
    }
}
