/*
 * Hands out the configuration UI controls: the rack control is built around the configuration
 * captured at construction, while the instruments control is built empty.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// コンフィグ制御用コントロールを生成する工場クラス
    /// </summary>
    class ConfigControlFactory : IConfigControlFactory
    {
        private IConfiguration _configuration;

        public ConfigControlFactory(IConfiguration configuration)
        {
            _configuration = configuration;
        }


        #region IConfigControlFactory メンバ

        public IRackControlUI CreateRackControl()
        {
            return new RackControlUI(_configuration) ;
        }

        public IInstrumentsControlUI CreateDemoControl()
        {
            // No configuration is passed here; the caller supplies it later through Initialize.
            return new InstrumentsControlUI();
        }

        #endregion
    }
}
