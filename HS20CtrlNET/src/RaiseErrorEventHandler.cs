/*
 * Delegate type of the ErrorOccurred event, carrying RaiseErrorEventArgs.
 */
namespace Calvetix.GCDriver.HS20CtrlNET
{
    public delegate void RaiseErrorEventHandler(object sender, RaiseErrorEventArgs e);
}
