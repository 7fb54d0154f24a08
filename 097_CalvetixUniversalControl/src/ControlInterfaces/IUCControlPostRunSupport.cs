namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Supports acquisition after a run
    /// </summary>
    public interface IUCControlPostRunSupport : IUCControlIFBase
    {
        /// <summary>
        /// Starts the post run acquisition
        /// </summary>
        void StartPostRunACQ();
    }
}
