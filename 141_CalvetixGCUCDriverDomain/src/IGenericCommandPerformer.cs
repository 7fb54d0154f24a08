/*
 * Runs a command described by CommandInfo with an argument of a class type that implements
 * IValueAbstruct, returning the command result.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCUCDriverDomain
{
    public interface IGenericCommandPerformer<valueType> where valueType : class, IValueAbstruct
    {
        ICommandResult Perform(CommandInfo commandInfo, valueType argument);
    }
}
