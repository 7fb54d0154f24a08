/*
 * Asks an implementer to refresh its status or to handle a disconnection.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface IStatusControl
    {
        void UpdateStatus();

        void NotifyDisconnected();
    }
}
