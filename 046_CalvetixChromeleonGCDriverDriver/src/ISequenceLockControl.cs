/*
 * Exposes the instrument ID and locks either the next sample or all samples.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public interface ISequenceLockControl
    {
        string GetInstrumentID();
        void LockNextSample();
        void LockAllSamples();
    }
}
