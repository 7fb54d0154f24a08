using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Methods;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonUI.Interface;
using Calvetix.BELRARO.CBM20A.CommonUI.Parts;
using Agilent.RapidControl.GUIKey.GUIKey;
using Calvetix.BELRARO.DataHelper;
using Agilent.RapidControl.GUIKey;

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
