using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// メソッドのリソース操作クラス。取得・設定の方法は MethodPropertyManager に従う。
    /// </summary>
    internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
