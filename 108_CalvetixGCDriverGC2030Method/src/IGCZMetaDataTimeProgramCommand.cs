/*
 * Exposes the device name and command name for a time-program command.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IGCZMetaDataTimeProgramCommand
    {
        string GetTimeProgramDeviceName();
        string GetCommandName();
    }
}
