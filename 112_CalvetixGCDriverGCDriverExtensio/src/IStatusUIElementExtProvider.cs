/*
 * Supplies a status UI with an extension's summary, error list, connection flag and system-check
 * status.
 */
using System.Collections.Generic;

namespace Calvetix.GCDriver.GCDriverExtension
{
    public interface IStatusUIElementExtProvider : IExtension
    {
        IExtensionStatusSummary GetSummary();
        List<ExtErrorData> GetError();
        bool GetConnetion();
        ExtSysCheckStatus GetSystemCheckStatus();
    }
}
