namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes the mechanism for creating some control for config view.
    /// </summary>
    public interface IConfigControlFactory
    {
        /// <summary>
        /// Creates the rack control
        /// </summary>
        /// <returns></returns>
        IRackControlUI CreateRackControl();

        /// <summary>
        /// Creates the demo control
        /// </summary>
        /// <returns></returns>
        IInstrumentsControlUI CreateDemoControl();
    }
}
