namespace Calvetix.UniversalControl.UI.MethodInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIMethodControlEvents IF
    /// </summary>
    public interface IUCUIMethodControlEvents : IUCIFBase
    {
        /// <summary>
        /// Driect Control Event
        /// </summary>
        event DirectControlEventHandler DirectControl;

        /// <summary>
        /// Request Response Event
        /// </summary>
        event RequestResponseEventHandler RequestResponse;
    }
}
