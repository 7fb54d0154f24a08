using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Auto Configuration's interface.
    /// </summary>
    public interface IAutoConfigurationIF
    {
        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        /// <returns>Configuration data.</returns>
        VirtualAutoConfigurationData GetVirtualAutoConfigurationData();

        /// <summary>
        /// Sets the configuration data.
        /// </summary>
        /// <param name="data">Configuration data.</param>
        void SetVirtualAutoConfigurationData( VirtualAutoConfigurationData data );

        /// <summary>
        /// Gets Config Stand alone LC's IP address.
        /// </summary>
        /// <param name="ipAddress">LC's IP address.</param>
        /// <param name="ipAddressPDA">LCM IP address.</param>
        void GetConnectionInfo( out string ipAddress, out string ipAddressPDA);
  
        /// <summary>
        /// Sets stand alone LC's IP address.
        /// </summary>
        /// <param name="ipAddress">Sets LC's IP address.</param>
        /// <param name="pdaIpAddress">Sets LCM IP address.</param>
        void SetConnectionInfo(string ipAddress, string pdaIpAddress);

        /// <summary>
        /// Sets the virtual auto configuration model.
        /// </summary>
        /// <param name="model">Virtual auto configuration model.</param>
        void SetModel( IVirtualAutoConfigurationModel model );
    }

}
