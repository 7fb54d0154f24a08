/*
 * Specializes the generic RCResources base for ConfigData and ConfigPropertyManager, adding
 * nothing of its own.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	internal class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
	{
		public ConfigResources()
		{

		}
	}
}
