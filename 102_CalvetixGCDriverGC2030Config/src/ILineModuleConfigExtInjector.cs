namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// ラインに接続された外部インジェクタ（HSSなど）の設定データクラス
    /// </summary>
    public interface ILineModuleConfigExtInjector : ILineModuleConfig
    {
    }
}
