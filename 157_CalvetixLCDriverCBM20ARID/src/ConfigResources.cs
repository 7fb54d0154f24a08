using System.Resources;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.LCDriver.CBM20A.RID.ValDat;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// リソース
    /// </summary>
	internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
    }
}
