/*
 * Sequence validation and resource planning. A process interface receives settings and a sequence
 * through the shared base members, between StartSequenceValidation and EndSequenceValidation. It
 * then either validates the sequence or calculates its resources as an XML string. Reservation and
 * availability checks also take resources as XML, and they report problems through
 * IUCSequenceErrors.
 */
namespace Calvetix.UniversalControl.SequenceInterfaces
{
    public enum ESequenceValidationResult
    {
        Success = 0,
        RecoverableError = 1,
        FatalError = 2
    }

    public interface IUCSequenceError
    {
        string Reason { get; }
    }

    public interface IUCSequenceErrors
    {
        IUCSequenceError[] Errors { get; }
    }

    public interface IUCProcessIFFullSequenceBase
    {
        void StartSequenceValidation();
        void AddMethodSettings(int idMethod, string xmlMethodSettings);
        void AddPretreatSettings(int idPretreat, string xmlPretreatSettings);
        void SetSequence(IUCSequence sequence);
        void EndSequenceValidation();
    }

    public interface IUCProcessIFValidateSequence : IUCProcessIFFullSequenceBase
    {
        ESequenceValidationResult ValidateSequence(out IUCSequenceErrors errors);
    }

    public interface IUCControlFullSequenceResources
    {
        /// <summary>
        /// Returns a pass/fail flag and also fills errors, so the caller gets both the outcome and
        /// its reasons.
        /// </summary>
        bool Reserve(bool force, string xmlResources, out IUCSequenceErrors errors);

        void ResetReservations();

        void RemoveReservation(string xmlResources);
    }

    public interface IUCProcessIFResourceCalculation : IUCProcessIFFullSequenceBase
    {
        string CalculateResources();
    }

    /// <summary>
    /// Unlike ESequenceValidationResult, this has ReplenishRequired at 1. That moves
    /// RecoverableError to 2 and FatalError to 3, so the two enums do not match by value.
    /// </summary>
    public enum EResourceAvailabilityResult
    {
        Success = 0,
        ReplenishRequired = 1,
        RecoverableError = 2,
        FatalError = 3
    }

    public interface IUCProcessIFResourceAvailability
    {
        EResourceAvailabilityResult CheckResourceAvailability(string xmlResources, out IUCSequenceErrors errors);
    }
}
