using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// リソース管理
    /// </summary>
    class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
