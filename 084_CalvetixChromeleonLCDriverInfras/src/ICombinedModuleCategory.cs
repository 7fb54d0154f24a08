namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Combined module category information.
    /// </summary>
    public interface ICombinedModuleCategory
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
        /// Component information for a combined config user interface (.NET Framework)
        /// </summary>
        IComponentInfo CombinedConfigUI { get; }

        /// <summary>
        /// Component information for a combined config interface (for the driver side, .NET Standard)
        /// </summary>
        IComponentInfo CombinedConfigIF { get; }

        /// <summary>
        /// Sub module categories
        /// </summary>
        IEnumerable<IModuleCategory> SubModuleCategory { get; }

        /// <summary>
        /// Bitmap
        /// </summary>
        Bitmap Bitmap { get; }

        /// <summary>
        /// Indicates whether it is an available module type for a scan-only sequence or not.
        /// </summary>
        bool ScanOnly { get; }
    }
}
