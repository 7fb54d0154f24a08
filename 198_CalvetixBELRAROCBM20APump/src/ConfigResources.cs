using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Methods;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonUI.Interface;
using Calvetix.BELRARO.CBM20A.CommonUI.Parts;
using Calvetix.UniversalControl.GUIKey.GUIKey;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.GUIKey;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Ties the pump's configuration data to its property manager through the generic resource
    /// base. All behaviour comes from that base.
    /// </summary>
    class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
    }
}
