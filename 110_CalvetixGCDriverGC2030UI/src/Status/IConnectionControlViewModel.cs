using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>拡張接続ステータスモジュールの接続コントロールを追加操作するためのインターフェイス</summary>
    public interface IConnectionControlViewModel
    {
        /// <summary>接続コントロールにステータスユニットを追加する</summary>
        /// <param name="controller">接続コントロール</param>
        void AddConnectionController(IExtensionUIStatusControlConnection controller);
    }
}
