using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// ラインモジュールの設定データクラス
    /// </summary>
    public interface ILineModuleConfig : IModuleConfig
    {
        // ラインNOを返す
        ELineNo GetLineNo();
    }
}
