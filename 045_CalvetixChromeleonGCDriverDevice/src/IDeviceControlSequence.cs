/*
 * Extends the base device contract with pre- and post-sequence phases. Each phase is split into
 * initialize, check initialized, perform and check complete, so callers can poll the bool queries
 * between steps.
 */
namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlSequence : IDeviceControl
    {
        #region Methods

        void InitializeDeviceForPreSequencePhase();
        bool IsDeviceInitializedForPreSequencePhase();
        void PerformPreSequencePhase();
        bool IsPreSequencePhaseComplete();
        void InitializeDeviceForPostSequencePhase();
        bool IsDeviceInitializedForPostSequencePhase();
        void PerformPostSequencePhase();
        bool IsPostSequencePhaseComplete();

        #endregion Methods
    }
}
