using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// FLDモジュールのパラメータ構成ファイルのリソース群クラスです。
    /// </summary>
    class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public ConfigResources()
            :base()
        {
        }
    }
}
