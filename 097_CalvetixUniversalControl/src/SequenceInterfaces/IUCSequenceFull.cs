/*
 * Multi-device counterpart of the full-sequence control interfaces. Each method here takes a
 * device number as its first argument, so one implementation can serve several devices. The lock
 * event reports the device as well as the locked line number.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.SequenceInterfaces
{
    public delegate void UnifiedControlSequenceLockEventHandler(int deviceNum, int lockedLineNumber);

    /// <summary>
    /// IUCUnifiedControlFullSequence
    /// </summary>
    public interface IUCUnifiedControlFullSequence : IUCIFBase
    {
        void StartFullSequenceMode(int deviceNum);

        void EndFullSequenceMode(int deviceNum, ESequenceModeEndReason reason);

        /// <summary>
        /// Returns a result rather than throwing, so a caller can tell a locked or invalid start
        /// line, or an update already in progress, apart from eSuccess.
        /// </summary>
        eBeginSequenceUpdateResult BeginSequenceUpdate(int deviceNum, int nStartLineNumber);

        void EndSequenceUpdate(int deviceNum);

        void AddMethodSettings(int deviceNum, int idMethod, string xmlSettings, string methodName);

        void AddPretreatSettings(int deviceNum, int idPretreat, string xmlSettings, string pretreatName);

        void DownloadSequence(int deviceNum, IUCSequence sequence);

        int RequestLockedLineNumber(int deviceNum);
    }

    public interface IUCUnifiedControlFullSequenceDownloadEvents
    {
        event UnifiedControlSequenceLockEventHandler sequenceLock;
    }

    public interface IUCUnifiedControlFullSequenceError : IUCUnifiedControlFullSequence
    {
        void SkipLine(int deviceNum, int line);
    }

    /// <summary>
    /// Adds Pause and Resume for one device on top of the full-sequence methods; Resume names no
    /// line.
    /// </summary>
    public interface IUCUnifedControlFullSequencePause : IUCUnifiedControlFullSequence
    {
        void Pause(int deviceNum, int line);

        void Resume(int deviceNum);
    }
}
