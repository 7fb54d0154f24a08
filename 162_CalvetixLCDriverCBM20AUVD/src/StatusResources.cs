using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.UVD.Resources;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// 状态数据缺省值定义类
    /// </summary>
    class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {

    }
}
