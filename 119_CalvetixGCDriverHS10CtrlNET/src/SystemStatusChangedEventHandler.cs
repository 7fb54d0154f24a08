/*
 * Signature for handlers notified of system status changes.
 */
namespace Calvetix.GCDriver.HS10CtrlNET
{
    public delegate void SystemStatusChangedEventHandler(object sender, SystemStatusChangedEventArgs e);
}
