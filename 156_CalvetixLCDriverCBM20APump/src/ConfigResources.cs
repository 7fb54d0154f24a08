using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// コンフィグリソースを定義するクラス。
    /// </summary>
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager> { }
}
