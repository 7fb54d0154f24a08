/*
 * Closes the generic RCResources base over ConfigData and ConfigPropertyManager; the class adds no
 * members of its own.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
    }
}
