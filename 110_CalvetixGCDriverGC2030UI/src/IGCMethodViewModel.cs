namespace Calvetix.GCDriver.GC2030UI
{
    /// <summary>
    /// GCメソッド画面のViewModel用インターフェイス
    /// </summary>
    public interface IGCMethodViewModel
    {
        /// <summary>
        /// 通知対象設定
        /// </summary>
        /// <param name="target">通知対象</param>
        void SetNotifyTarget(IGCRootDataUINotifyUpdate target);
    }

    /// <summary>
    /// GCでRootDataUI::NotifyUpdateを使用するためのインターフェイス
    /// </summary>
    public interface IGCRootDataUINotifyUpdate : Calvetix.GCGenericUI.IRootDataUI
    {
        /// <summary>
        /// データ更新通知
        /// </summary>
        void NotifyUpdate();
    }
}
