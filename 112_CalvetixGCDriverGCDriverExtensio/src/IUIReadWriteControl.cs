namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 主にコンフィグ画面の読み取り専用状態を切り替えたい場合に使用してください。
    /// GCDLL側から、読み取り専用状態を切り替えます。
    /// 切り替えのタイミングは、GCDLLでの通信状態に依存します。
    /// ODS時の状態は、GCDLLからは取得できないので、必要に応じてGCDLL内部に保持するか、
    /// DLLが初期化情報をロードするタイミングでコンフィグを取得することになります。
    /// （あまり良い方法ではなかったかもしれません。）
    /// </summary>
    public interface IUIReadWriteControl
    {
        /// <summary>
        /// Switching timing follows the parent DLL's communication state, so implementations should
        /// accept repeated calls with either value.
        /// </summary>
        void SetReadonly(bool isReadonly);
    }
}
