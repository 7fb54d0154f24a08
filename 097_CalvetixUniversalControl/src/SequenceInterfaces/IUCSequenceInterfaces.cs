/*
 * Single-device full-sequence control. A driver enters and leaves full-sequence mode, receives
 * method and pretreat settings and then the sequence, and can be asked for its locked line.
 * Optional derived interfaces add line skipping and pause/resume.
 */
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.SequenceInterfaces
{
    /// <summary>
    /// eSuccess is 0, and each of the other three values names one reason the update could not
    /// begin.
    /// </summary>
    public enum eBeginSequenceUpdateResult
    {
        eSuccess = 0,
        eStartLineNumberAlreadyLocked = 1,
        eInvalidStartLineNumber = 2,
        eSequenceUpdateAlreadyStarted = 3
    }

    /// <summary>
    /// Passed to EndFullSequenceMode to tell normal completion apart from a stop or an abort.
    /// </summary>
    public enum ESequenceModeEndReason
    {
        NormalCompletion = 0,
        SequenceStopped = 1,
        SequenceAborted = 2
    }

    /// <summary>
    /// Single-device form of the lock delegate, so it carries only the locked line number.
    /// </summary>
    public delegate void SequenceLockEventHandler(int lockedLineNumber);

    public interface IUCControlFullSequence : IUCIFBase
    {
        void StartFullSequenceMode();

        void EndFullSequenceMode(ESequenceModeEndReason reason);

        eBeginSequenceUpdateResult BeginSequenceUpdate(int nStartLineNumber);

        void EndSequenceUpdate();

        void AddMethodSettings(int idMethod, string xmlSettings, string methodName);

        void AddPretreatSettings(int idPretreat, string xmlSettings, string pretreatName);

        void DownloadSequence(IUCSequence sequence);

        int RequestLockedLineNumber();
    }

    public interface IUCFullSequenceDownloadEvents
    {
        event SequenceLockEventHandler sequenceLock;
    }

    public interface IUCControlFullSequenceError : IUCControlFullSequence
    {
        void SkipLine(int line);
    }

    public interface IUCControlFullSequencePause : IUCControlFullSequence
    {
        void Pause(int line);

        void Resume();
    }
}
