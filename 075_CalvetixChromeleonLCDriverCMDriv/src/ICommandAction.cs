using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// interface for getting method and status property
    /// for saving internal property
    /// </summary>
    public interface ICommandAction
    {
        /// <summary>
        /// execute the command
        /// </summary>
        /// <param name="args">command event args</param>
        void Execute(CommandEventArgs args);
    }
}
