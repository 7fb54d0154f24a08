using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// ステータスモジュールUI用のエレメントファクトリ
    /// </summary>
    public interface IStatusUIElementFactory
    {
        /// <summary>対象のステータスUIのインスタンスを作成する</summary>
        /// <param name="moduleID">作成対象のモジュールID</param>
        /// <returns>ステータスUIのインスタンス</returns>
        IStatusUIElement Craete(ExtStatusModuleID moduleID);
    }

    /// <summary>ステータス拡張UIに他のUIを拡張するためのインターフェイス</summary>
    public interface IUnifiedStatusUIExtAdd
    {
        /// <summary>ステータス拡張UIから追加した拡張UIをクリアする</summary>
        void ResetExtUI();

        /// <summary>ステータス拡張UIに他のUIを拡張する</summary>
        /// <param name="dllID">DLLID</param>
        /// <param name="uiElement">拡張UIエレメント</param>
        void AddExtUI(EDllID dllID, IStatusUIElement uiElement);
    }
}
