/*
 * A set-ramp action whose Execute receives the event arguments and does nothing.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class SetRampAction : ISetRampAction
    {
        public void Execute(Dionex.Chromeleon.Symbols.SetRampEventArgs args)
        {
        }
    }
}
