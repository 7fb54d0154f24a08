#region

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;


#endregion

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// ステムコン機種のメソッドリソースを操作する標準クラス。
    /// </summary>
    internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {   
    }
}
