/*
 * Declares a factory that creates the rack control UI and the instruments control UI.
 */
namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigControlFactory
    {
        IRackControlUI CreateRackControl();
        IInstrumentsControlUI CreateDemoControl();
    }
}
