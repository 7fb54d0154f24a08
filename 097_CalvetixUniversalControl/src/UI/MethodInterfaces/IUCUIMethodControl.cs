namespace Calvetix.UniversalControl.UI.MethodInterfaces
{
    /// <summary>
    /// IUCUIMethodControl IF
    /// </summary>
    public interface IUCUIMethodControl : IUCUIMethodBase, IUCUIMethodControlEvents
    {
        /// <summary>
        /// Set Device Status
        /// </summary>
        void SetDeviceStatus(string xmlStatus);

        /// <summary>
        /// Returned Request Response
        /// </summary>
        void ReturnedRequestResponse(string xmlResponse);
    }
}
