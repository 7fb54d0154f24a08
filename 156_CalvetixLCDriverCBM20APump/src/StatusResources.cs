using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// プロパティとリソースの管理クラス
    /// </summary>
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
