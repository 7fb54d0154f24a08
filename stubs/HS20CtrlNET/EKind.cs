// Stands in for the HS-20 headspace sampler's native controller library (not part of this code), compiled into HS20CtrlNET.
namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Event kinds the controller passes to IHS20CtrlEventWrap.OnEvent (eventKind). SubInfo carries
    /// the batch line number for SamplingLogCreated and is 0 otherwise.
    /// </summary>
    internal enum EKind : ushort
    {
        BatchStarted = 1,
        BatchFinished = 2,
        Disconnect = 3,
        SamplingLogCreated = 4,
        ErrorOccurred = 5,
        CheckPowerPlug = 6,
    }
}
