using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// 装置構成モジュールのリソースを管理します。
    /// </summary>
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        #region Constructor

        /// <summary>クラスのインスタンスを初期化します。
        /// </summary>
        public ConfigResources() : base()
        {
        }

        #endregion
    }
}
