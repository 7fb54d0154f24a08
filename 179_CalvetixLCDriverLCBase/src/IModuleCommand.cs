/*
 * Contract that converts a time-program command (CommandBase, brought in from TimeProgramData by a
 * static using) into a key-value.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
namespace Calvetix.LCDriver.LCBase
{
    public interface IModuleCommand
    {
        IUCKeyValue GetTimeProgramCommandValue(CommandBase src);
    }
}
