namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    using System.Drawing;

    /// <summary>
    /// Information about a component for a module category
    /// </summary>
    public interface IModuleCategory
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
        /// Auto Configuration ID for identification of autoconfiguration process.
        /// For example, when the process displays autoconfiguration user interface 
        /// or label columns/sheets for the result of an auto configuration.
        /// </summary>
        string AutoConfigID { get; }

        /// <summary>
        /// RoleID
        /// </summary>
        string RoleID { get; }

        /// <summary>
        /// Component information for the configuration user interface (.NET Framework)
        /// </summary>
        IComponentInfo ConfigUI { get; }

        /// <summary>
        /// Component information for the soft configuration user interface (.NET Framework)
        /// </summary>
        IComponentInfo SoftConfigUI { get; }

        /// <summary>
        /// Component information for the method user interface (.NET Framework)
        /// </summary>
        IComponentInfo MethodUI { get; }

        /// <summary>
        /// Component information for the pretreatment user interface (.NET Framework)
        /// </summary>
        IComponentInfo PretreatmentUI { get; }

        /// <summary>
        /// Component information for the status user interface (.NET Framework)
        /// </summary>
        IComponentInfo StatusUI { get; }

        /// <summary>
        /// Component information for the status user interface which supports 
        /// multiple programs and multiple detection types (.NET Framework)
        /// (Available from Chromeleon 7.2.6)
        /// </summary>
        IComponentInfo UnifiedStatusUI { get; }

        /// <summary>
        /// Component information for the configuration interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo ConfigIF { get; }

        /// <summary>
        /// Component information for the control interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo ControlIF { get; }

        /// <summary>
        /// Component information for the unified control interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo UnifiedControlIF { get; }

        /// <summary>
        /// Component information for the process interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo ProcessIF { get; }

        /// <summary>
        /// Component information for the generic interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo GenericIF { get; }

        /// <summary>
        /// Connection ID
        /// </summary>
        string ConnectionID { get; }

        /// <summary>
        /// Injector information
        /// </summary>
        IInjector Injector { get; }

        /// <summary>
        /// FractionCollector information
        /// </summary>
        IFractionCollector FractionCollector { get; }

        /// <summary>
        /// Bitmap
        /// </summary>
        Bitmap Bitmap { get; }

        /// <summary>
        /// Order
        /// </summary>
        int Order { get; }

        /// <summary>
        /// Indicates whether the module category is selected as the master.
        /// When a module category is selected as the master, it becomes the default module category 
        /// for the editors when a new sequence is created.
        /// In the Edit Module Categories dialog box, only one module category can be selected 
        /// as the master.
        /// </summary>
        bool IsMaster { get; }

        /// <summary>
        /// Indicates whether it is an available module type for a scan-only sequence or not.
        /// </summary>
        bool ScanOnly { get; }
    }
}
