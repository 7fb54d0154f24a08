using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// デリゲートメソッドを格納したアクセス用クラス（状態データ用）
    /// </summary>
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
