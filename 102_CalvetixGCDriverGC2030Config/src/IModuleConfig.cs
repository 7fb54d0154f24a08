namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// モジュールの設定データクラス
    /// </summary>
    public interface IModuleConfig
    {
        /// <summary>
        /// 使用可能なモジュールか
        /// </summary>
        bool IsAvailableModule();
    }
}
