using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// リソース機能クラス
    /// </summary>
    class MethodResources : RCResources<MethodData, MethodPropertyManager>
    {
    }
}
