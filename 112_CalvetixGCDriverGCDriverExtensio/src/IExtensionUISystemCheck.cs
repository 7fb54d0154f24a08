/*
 * Declares a system-check contract built on direct control: read and write settings, stop or
 * request results, and build reports and statuses from XML strings.
 */
using System.Collections.Generic;

namespace Calvetix.GCDriver.GCDriverExtension
{
    public interface IExtensionUISystemCheck : IExtensionUIDirectControl
    {
        List<ExtSysCheckSetting> GetSettings();
        void SetSettings(List<ExtSysCheckSetting> settings);
        void Stop();
        bool GetStopResult(string responseXML);
        void RequestResult();
        ExtSysCheckReport GetReport(string responseXML);
        ExtSysCheckStatus CreateStatus(string statusXML);
        ExtSysCheckStatus CreateDefaultStatus();
        void SetSystemCheckReady();
    }
}
