using System.Resources;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// カラムオーブンの設定情報を保持するクラスです。
    /// </summary>
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigResources()
        {

        }
    }
}
