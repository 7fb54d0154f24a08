using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// ステータス情報ResourceDataクラス
    /// </summary>
    class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
