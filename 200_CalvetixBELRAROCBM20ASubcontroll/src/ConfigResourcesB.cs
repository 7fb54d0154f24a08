using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// Resource holder for ConfigDataB, managed by ConfigPropertyManagerB.
	/// </summary>
	class ConfigResourcesB : RCResources<ConfigDataB, ConfigPropertyManagerB>
	{
        public ConfigResourcesB()
        {
        }
	}
}
