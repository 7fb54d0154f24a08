using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.AutoConfigControlInterfaces
{
    /// <summary>
    /// Events raised during the automatic configuration
    /// </summary>
    public interface IUCAutoConfigControlIFBaseEvents : IUCIFBase
    {
        /// <summary>
        /// Raised when the driver makes a request
        /// </summary>
        event DriverRequestEventHandler driverRequest;
    }
}
