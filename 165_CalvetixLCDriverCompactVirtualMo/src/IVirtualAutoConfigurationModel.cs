using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Virtual auto configuration model should have this interface.
    /// </summary>
    public interface IVirtualAutoConfigurationModel
    {
        /// <summary>
        /// Gets system controller instance's  model.
        /// </summary>
        IVirtualSysconConfigurationModel SysconModel { get; }

        /// <summary>
        /// Gets LC modules instance's model.
        /// </summary>
        IVirtualLCModulesConfigurationModel LCModulesModel { get; }

        /// <summary>
        /// Gets PDA instance's model.
        /// </summary>
        IVirtualPDAConfigurationModel PDAModel { get; }

        /// <summary>
        /// Gets auto configuration data model.
        /// </summary>
        /// <returns>Auto configuration data.</returns>
        VirtualAutoConfigurationData GetAutoConfigurationData();

        /// <summary>
        /// Sets auto configuration data model.
        /// </summary>
        /// <param name="data">Auto configuration data.</param>
        void SetAutoConfigurationData( VirtualAutoConfigurationData data );

        /// <summary>
        /// Sets IP address of single LC DDR system to the model.
        /// </summary>
        /// <param name="ipAddress">LC DDR system IP address.</param>
        /// <param name="pdaIpAddress">IP address for LCM.</param>
        void SetConnectionInfo( string ipAddress, string pdaIpAddress );
    }

}
