/*
 * Declares a view model with a private IConfiguration property and an empty constructor.
 */
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	class ConfigViewModel
	{
		IConfiguration Configuration { get; set; }

		public ConfigViewModel(){}

	}
}
