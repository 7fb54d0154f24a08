using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// Resource holder for ConfigData, managed by ConfigPropertyManager.
	/// </summary>
	class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
	{
        public ConfigResources()
        {
        }
	}
}
