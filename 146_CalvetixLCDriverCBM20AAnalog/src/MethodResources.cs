using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// メソッド情報リソース情報
    /// </summary>
    internal class MethodResources
        : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
