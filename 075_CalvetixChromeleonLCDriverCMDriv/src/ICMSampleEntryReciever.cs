using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Interface for sample sequence control engine
    /// </summary>
    public interface ICMSampleEntryReciever
    {
        /// <summary>
        /// Notity sequence start info
        /// </summary>
        /// <param name="sequencePreflight">sequence</param>
        void NotifySequenceStart(ISequencePreflight sequencePreflight);

        /// <summary>
        /// Notify sequence change info
        /// </summary>
        /// <param name="nextNumber">next number</param>
        /// <param name="sequencePreflight">sequence</param>
        void NotifySequenceChange(int nextNumber, ISequencePreflight sequencePreflight);
    }
}
