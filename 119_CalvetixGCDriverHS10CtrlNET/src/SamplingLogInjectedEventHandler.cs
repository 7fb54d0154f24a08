/*
 * Signature for handlers notified when a sampling log is injected.
 */
namespace Calvetix.GCDriver.HS10CtrlNET
{
    public delegate void SamplingLogInjectedEventHandler(object sender, SamplingLogInjectedEventArgs e);
}
