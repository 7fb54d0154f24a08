using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.PropertyGridInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// ステータス情報ResourceDataクラス
    /// </summary>
    class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
