namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Autoconfig information
    /// </summary>
    public interface IAutoConfig
    {
        /// <summary>
        /// ID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; }
        
        /// <summary>
        /// Indicates whether to be selected or not by default on the 
        /// Edit Module Categories dialog.
        /// </summary>
        bool InitiallySelected { get; }

        /// <summary>
        /// Indicates whether to use combined configuration or not.
        /// </summary>
        bool UseCombinedConfig { get; }

        /// <summary>
        /// Component information for an autoconfig user interface (.NET Framework)
        /// </summary>
        IComponentInfo AutoConfigUI { get; }

        /// <summary>
        /// Component information for an autoconfig user interface in offline mode (.NET Framework)
        /// </summary>
        IComponentInfo OfflineAutoConfigUI { get; }

        /// <summary>
        /// Component information for an autoconfig interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo AutoConfigIF { get; }

        /// <summary>
        /// Component information for a post autoconfig user interface (.NET Framework)
        /// </summary>
        IComponentInfo PostAutoConfigUI { get; }

        /// <summary>
        /// Component information for a post autoconfig interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo PostAutoConfigIF { get; }

        /// <summary>
        /// Connection
        /// </summary>
        IConnectionInfo Connection { get; }
    }
}
