using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// ステータス情報ResourceDataクラス
    /// </summary>
    class StatusResources : RCResources<StatusData, StatusPropertyManager>
    {
    }
}
