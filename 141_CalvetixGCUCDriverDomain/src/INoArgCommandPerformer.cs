/*
 * Runs a command that takes no argument, from its CommandInfo alone.
 */
namespace Calvetix.GCUCDriverDomain
{
    public interface INoArgCommandPerformer
    {
        ICommandResult Perform(CommandInfo commandInfo);
    }
}
