namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 拡張UIの基本インターフェース
    /// 装置ID・名称の取得（IExtension）と読み取り専用状態の切り替え（IUIReadWriteControl）を持つ
    /// </summary>
    public interface IExtensionUI : IExtension, IUIReadWriteControl
    {
    }
}
