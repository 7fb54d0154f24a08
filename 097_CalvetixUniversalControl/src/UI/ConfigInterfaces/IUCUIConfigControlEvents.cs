namespace Calvetix.UniversalControl.UI.ConfigInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIConfigControlEvents IF
    /// </summary>
    public interface IUCUIConfigControlEvents : IUCIFBase
    {
        /// <summary>
        /// Direct Control Event
        /// </summary>
        event DirectControlEventHandler DirectControl;

        /// <summary>
        /// Request Response Event
        /// </summary>
        event RequestResponseEventHandler RequestResponse;
    }
}
