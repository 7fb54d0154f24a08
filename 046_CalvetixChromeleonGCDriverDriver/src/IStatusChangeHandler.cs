/*
 * Receives lost-communication notices and messages with an audit level and a skipOnError flag.
 */
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface IStatusChangeHandler
    {
        void NotifyLostCommunication();

        void NotifyMessage(EAuditLevel level, string message, bool skipOnError);
    }
}
