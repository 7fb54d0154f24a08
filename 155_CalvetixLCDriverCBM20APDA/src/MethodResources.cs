using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// メソッドのリソース操作クラス。取得・設定の方法は MethodPropertyManager に従う。
    /// </summary>
    class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
