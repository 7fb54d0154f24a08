/*
 * Receives sequence notifications: one at the start and one per change with the next number. Each
 * notification carries the sequence preflight.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMSampleEntryReciever
    {
        void NotifySequenceStart(ISequencePreflight sequencePreflight);
        void NotifySequenceChange(int nextNumber, ISequencePreflight sequencePreflight);
    }
}
