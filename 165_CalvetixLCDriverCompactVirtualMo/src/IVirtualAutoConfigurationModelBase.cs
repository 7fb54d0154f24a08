using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for base class to every virtual auto configuration models.
    /// </summary>
    public interface IVirtualAutoConfigurationModelBase
    {
        /// <summary>
        /// Intializes this instance of auto configuration model.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Commits the ModuleInformation to storage.
        /// </summary>
        /// <param name="moduleInfo">Module infomation to be commited to storage.</param>
        void CommitModuleInfo(ModuleInformation moduleInfo);
    }

}
