namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Supports a phase after a sequence
    /// </summary>
    public interface IUCControlPostSequencePhase : IUCControlIFBase
    {
        /// <summary>
        /// Initializes the device for the post sequence phase
        /// </summary>
        void InitializeDeviceForPostSequencePhase();

        /// <summary>
        /// Returns true if the device is initialized for the post sequence phase
        /// </summary>
        bool IsDeviceInitializedForPostSequencePhase();

        /// <summary>
        /// Performs the post sequence phase
        /// </summary>
        void PerformPostSequencePhase();

        /// <summary>
        /// Returns true if the post sequence phase is complete
        /// </summary>
        bool IsPostSequencePhaseComplete();
    }
}
