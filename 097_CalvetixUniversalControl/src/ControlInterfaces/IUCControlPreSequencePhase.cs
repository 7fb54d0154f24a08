namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Supports a phase before a sequence
    /// </summary>
    public interface IUCControlPreSequencePhase : IUCControlIFBase
    {
        /// <summary>
        /// Initializes the device for the pre sequence phase
        /// </summary>
        void InitializeDeviceForPreSequencePhase();

        /// <summary>
        /// Returns true if the device is initialized for the pre sequence phase
        /// </summary>
        bool IsDeviceInitializedForPreSequencePhase();

        /// <summary>
        /// Performs the pre sequence phase
        /// </summary>
        void PerformPreSequencePhase();

        /// <summary>
        /// Returns true if the pre sequence phase is complete
        /// </summary>
        bool IsPreSequencePhaseComplete();
    }
}
