/*
 * Writes audit entries at a given EAuditLevel, with or without an exception, plus plain trace
 * messages.
 */
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using System;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface ILoggingAndSystemAudit
    {
        void Execute(EAuditLevel auditlevel, string message);

        void Execute(EAuditLevel auditlevel, string message, Exception ex);

        void Trace(string message);
    }
}
