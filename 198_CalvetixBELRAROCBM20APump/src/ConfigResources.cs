/*
 * Binds the shared resource base to ConfigData and ConfigPropertyManager.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
    }
}
