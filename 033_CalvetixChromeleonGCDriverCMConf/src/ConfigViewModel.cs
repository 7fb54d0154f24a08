/*
 * Declares an internal class whose only member is a private configuration property.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
  internal class ConfigViewModel
  {
    #region

    private IConfiguration Configuration
    {
      get;
      set;
    }
    #endregion
  }
}
