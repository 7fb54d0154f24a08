namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Provides direct control of a device
    /// </summary>
    public interface IUCControlDeviceControl : IUCControlIFBase
    {
        /// <summary>
        /// Performs a direct control command
        /// </summary>
        /// <param name="xmlDirectInfo">Direct control information</param>
        void DoDirectControl(string xmlDirectInfo);

        /// <summary>
        /// Sends a request to the device and returns its response
        /// </summary>
        /// <param name="xmlRequest">The request</param>
        /// <param name="xmlResponse">[out] The response</param>
        void DoRequestResponse(string xmlRequest, out string xmlResponse);
    }
}
