using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.UniversalControl.AutoConfigControlInterfaces
{
    /// <summary>
    /// Interface for providing connection information to auto config device. Implement this in addition to the normal IUCAutoConfigControlIF if you
    /// want to provide connection information from outside
    /// </summary>
    public interface IUCSilentAutoConfig : IUCAutoConfigControlIF
    {
        /// <summary>
        /// Set the connection description that should be used for the silent auto configuration. This information is needed for some drivers
        /// to open connections to devices they are not normally observing via PNP.
        /// </summary>
        /// <param name="connectionInfo">The connection info</param>
        void SetConnectionInfo(IUCConnectionInfo connectionInfo);
    }
}
