/*
 * Signature for handlers notified when a sampling log is created.
 */
namespace Calvetix.GCDriver.HS10CtrlNET
{
    public delegate void SamplingLogCreatedEventHandler(object sender, SamplingLogCreatedEventArgs e);
}
