using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// The default implement of IConfigControlFactory.
    /// </summary>
    public class DefaultConfigControlFactory : IConfigControlFactory
    {
        #region Implementation of IConfigControlFactory

        /// <summary>
        /// Creates the rack control.
        /// </summary>
        /// <returns></returns>
        public IRackControlUI CreateRackControl()
        {
            // This implementation does not support physical rack configuration control.
            return null;
        }

        /// <summary>
        /// Creates the demo control.
        /// </summary>
        /// <returns></returns>
        public IInstrumentsControlUI CreateDemoControl()
        {
            // This implementation does not support simulation control.
            return null;
        }
        #endregion
    }
}
