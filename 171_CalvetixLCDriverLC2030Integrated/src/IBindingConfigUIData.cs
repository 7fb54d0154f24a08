using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Configuration UI data that also carries connection information.
    /// </summary>
    public interface IBindingConfigUIData : IBindingUIData
    {
        /// <summary>
        /// Set connection information
        /// </summary>
        /// <param name="connectionInfo">Connection information</param>
        void SetConnectionInfo(ConnectionInfo connectionInfo);

        /// <summary>
        /// Get connection information
        /// </summary>
        /// <param name="connectionInfo">Connection information</param>
        void GetConnectionInfo(out ConnectionInfo connectionInfo);
    }
}
