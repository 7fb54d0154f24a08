namespace Calvetix.UniversalControl.UI.ConfigInterfaces
{
    /// <summary>
    /// IUCUIConfigControl IF
    /// </summary>
    public interface IUCUIConfigControl : IUCUIConfigBase, IUCUIConfigControlEvents
    {
        /// <summary>
        /// Returned Request Response
        /// </summary>
        /// <param name="xmlResponse">XML Response</param>
        void ReturnedRequestResponse(string xmlResponse);
    }
}
