using System.Linq;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for model of PDA of Virtual configuration.
    /// </summary>
    public interface IVirtualPDAConfigurationModel : IVirtualAutoConfigurationSingleModule, IVirtualAutoConfigurationModelBase, IVirtualAutoConfigurationModifyState
    {
        /// <summary>
        /// Gets or sets whether PDA is supported.
        /// </summary>
        bool Supported { get; set; }

        /// <summary>
        /// Gets and sets PDA settings.
        /// </summary>
        PDASettings PDASettings { get; set; }

        /// <summary>
        /// Removes PDA from virtual configuration.
        /// </summary>
        void RemovePDA();

        /// <summary>
        /// Commits the ModuleInformation to storage.
        /// </summary>
        /// <param name="moduleInfo">Module information containing selected controller types.</param>
        /// <param name="ipAddress">IP address for LCM.</param>
        void CommitModuleInfo(ModuleInformation moduleInfo, string ipAddress);
    }
}
