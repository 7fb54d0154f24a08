namespace Calvetix.BELRARO.CBM20A.Oven
{
    using Calvetix.BELRARO.DataHelper;
    
    /// <summary>
    /// LC カラムオーブンのリソースです。
    /// </summary>
    internal class MethodResources : RCResources<MethodData, MethodPropertyManager>
    {
    }
}
