namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Control interface for baseline checks
    /// </summary>
    public interface IUCControlBaselineCheck : IUCControlIFBase
    {
        /// <summary>
        /// Tells the device that the current run is a baseline check
        /// </summary>
        void ThisIsABaselineCheck();
    }
}
