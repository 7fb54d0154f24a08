using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// ステータスのリソース操作クラス
    /// </summary>
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
