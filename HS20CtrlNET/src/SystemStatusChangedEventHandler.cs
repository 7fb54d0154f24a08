/*
 * Delegate type of SystemStatusChanged, raised by SystemStatusWatcher after a poll.
 */
namespace Calvetix.GCDriver.HS20CtrlNET
{
    public delegate void SystemStatusChangedEventHandler(object sender, SystemStatusChangedEventArgs e);
}
