using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// interface for setting property
    /// for saving internal property
    /// </summary>
    public interface ISetRampAction
    {
        /// <summary>
        /// execute the command
        /// </summary>
        /// <param name="args">ramp event args</param>
        void Execute(SetRampEventArgs args);
    }
}
