/*
 * Declares a three-state connection summary and an interface through which a view model receives
 * it together with the GC-side unified-run configuration flag.
 */
namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 統一操作状態
    /// </summary>
    public enum EGCZUnifiedConnection
    {
        AllConnected,
        SomeConnected,
        NoConnected
    }

    /// <summary>GCZ ViewModel統一操作状態操作インターフェイス</summary>
    public interface IGCZViewModelUnifiedRunState
    {
        /// <summary>統一操作設定</summary>
        /// <param name="connectionState">EGCZUnifiedConnection</param>
        /// <param name="isUnifiedRun">GC側のコンフィグが統一操作の設定になっているか</param>
        void SetUnifiedState(EGCZUnifiedConnection connectionState, bool isUnifiedRun);
    }
}
