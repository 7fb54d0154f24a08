namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// 差分に表示する処理種類
    /// </summary>
    public enum OperationEnum
    {
        /// <summary>
        /// 追加
        /// </summary>
        Added,

        /// <summary>
        /// 変更
        /// </summary>
        Changed,

        /// <summary>
        /// 削除
        /// </summary>
        Deleted,

        /// <summary>
        /// 移動
        /// </summary>
        Moved,
    }
}
