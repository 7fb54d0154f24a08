using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// Method クラスリソースの処理を定義します。
    /// データの取得・設定方法は、MethodProperyManager
    ///<seealso cref="MethodPropertyManager"/>を参照して下さい。
    /// </summary>
    class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {


    }
}
