/*
 * Runs a command described by CommandInfo with a value-type argument, returning its result.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public interface IEnumCommandPerformer<T> where T: struct
    {
        ICommandResult Perform(CommandInfo commandInfo, T argument);
    }
}
