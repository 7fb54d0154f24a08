using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes the GUI operations of instruments control.
    /// </summary>
    public interface IInstrumentsControlUI
    {
        /// <summary>
        /// Loads the control from the configuration; UpdateConfiguration writes the edits back to
        /// it.
        /// </summary>
        void Initialize(IConfiguration configuration);
        void UpdateConfiguration();

    }
}
