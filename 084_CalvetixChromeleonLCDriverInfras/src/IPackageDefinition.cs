namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Package definition
    /// </summary>
    public interface IPackageDefinition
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
        /// Bitmap
        /// </summary>
        Bitmap Bitmap { get; }

        /// <summary>
        /// Order
        /// </summary>
        int Order { get; }

        /// <summary>
        /// Module category
        /// </summary>
        IEnumerable<IModuleCategory> ModuleCategory { get; }

        /// <summary>
        /// Combined module category
        /// </summary>
        IEnumerable<ICombinedModuleCategory> CombinedModuleCategory { get; }

        /// <summary>
        /// Auto config
        /// </summary>
        IEnumerable<IAutoConfig> AutoConfig { get; }

        /// <summary>
        /// Role
        /// </summary>
        IEnumerable<IRole> Role { get; }

        /// <summary>
        /// Connection
        /// </summary>
        IEnumerable<IConnection> Connection { get; }
    }
}
