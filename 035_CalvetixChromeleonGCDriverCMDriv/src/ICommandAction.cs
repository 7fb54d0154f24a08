/*
 * Contract for an action run with a DDK command's event args.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICommandAction
    {
        void Execute(CommandEventArgs args);
    }
}
