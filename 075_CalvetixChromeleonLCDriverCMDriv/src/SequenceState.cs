/*
 * Lifecycle states of a sequence, listed from scheduled to complete.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    // Sequence state
    public enum SequenceState
    {
        None,
        Scheduled,
        PreSequence,
        Executing,
        PostSequence,
        Complete
    }
}
