/*
 * Ties the generic resource base to the sampler's config and property manager types.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
	{
		public ConfigResources()
				: base()
		{
		}
	}
}
