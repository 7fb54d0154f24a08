/*
 * Wraps one parameterless action whose Execute call returns a bool.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IPageTransitionAction
    {
        bool Execute();
    }
}
