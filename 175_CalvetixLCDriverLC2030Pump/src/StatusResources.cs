using Calvetix.LCDriver.LC2030.Pump.ValDat;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// ポンプユニットステータス情報をリソース化したクラス．
    /// </summary>
    internal class StatusResources : UCResources<StatusData, StatusPropertyManager>
    {
    }
}
