// Stands in for the HS-10 headspace sampler's native controller library (not part of this code), compiled into part 119.
namespace Calvetix.GCDriver.HS10CtrlNET
{
    /// <summary>
    /// Event kinds the controller passes to IHS10CtrlEventWrap.OnEvent (eventKind). SubInfo carries
    /// the batch line number for SamplingLogCreated and is 0 otherwise.
    /// </summary>
    internal enum EKind : ushort
    {
        BatchStarted = 1,
        BatchFinished = 2,
        Disconnect = 3,
        SamplingLogCreated = 4,
        ErrorOccurred = 5,
    }
}
