/*
 * Internal set of read-only switches and logger assembly and class names. It has getters only, so
 * every value comes from the implementer.
 */
namespace Calvetix.TalleDex.DALTENIX
{
    internal interface IOptionalSettings
    {
        bool SendCurrentTime { get; }
        bool TraceMonitorThreadProcessTime { get; }
        string LoggerAssemblyName { get; }
        string LoggerClassName { get; }
        bool EnabledWriteMonitorDataToWhiteBoard { get; }
        bool LogDownloadParam { get; }
        bool SendSafetyCheckStatusClearCommand { get; }
        bool EnableAdhocRunDefaultValue { get; }
    }
}
