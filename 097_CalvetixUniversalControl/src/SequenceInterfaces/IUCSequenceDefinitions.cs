/*
 * Defines the shape of a sequence: an ID and an array of entries. Each entry carries a line
 * number, repetitions, method and pretreat IDs and injection info.
 */
namespace Calvetix.UniversalControl.SequenceInterfaces
{
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.DataInterfaces;

    public interface IUCSequence
    {
        string SequenceID { get; set; }

        IUCSequenceEntry[] SequenceEntries { get; set; }
    }

    public interface IUCSequenceEntry
    {
        int LineNumber { get; set; }
        int Repetitions { get; set; }

        int MethodId { get; set; }
        int PretreatId { get; set; }

        IUCInjectionInfo InjectionInfo { get; set; }
    }

    public interface IUCSequenceEntry_RecoverableError : IUCSequenceEntry
    {
        /// <summary>
        /// Has only a getter, unlike the other entry members, so consumers can read the per-error
        /// reactions but not replace them.
        /// </summary>
        IUCRecoverableErrorBehavior[] ErrorBehavior { get; }
    }
}
