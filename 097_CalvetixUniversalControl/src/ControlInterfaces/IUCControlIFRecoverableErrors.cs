using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Sets the behavior for recoverable errors
    /// </summary>
    public interface IUCControlIFRecoverableErrors
    {
        /// <summary>
        /// Sets the behavior for the recoverable errors
        /// </summary>
        /// <param name="behavior">Behavior per recoverable error</param>
        void SetRecoverableErrorsBehavior(IUCRecoverableErrorBehavior[] behavior);
    }
}
