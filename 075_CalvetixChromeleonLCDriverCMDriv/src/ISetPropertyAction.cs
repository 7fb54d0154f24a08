using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// interface for setting property
    /// for saving internal property
    /// </summary>
    public interface ISetPropertyAction
    {
        /// <summary>
        /// execute the command
        /// </summary>
        /// <param name="args">property event args</param>
        void Execute(SetPropertyEventArgs args);
    }
}
