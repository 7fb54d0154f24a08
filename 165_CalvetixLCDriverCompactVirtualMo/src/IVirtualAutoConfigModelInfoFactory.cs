using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Builds module data from an integer module ID; other members here take the same ID, so one ID
    /// should yield matching ModuleInformation and supported model types.
    /// </summary>
    public interface IVirtualAutoConfigModelInfoFactory
    {
        /// <summary>
        /// Create ModuleInformation from moduleID
        /// </summary>
        /// <param name="moduleID">module id</param>
        ModuleInformation CreateModuleInformation(int moduleID);

        /// <summary>
        /// Create Supported Models from module id
        /// </summary>
        /// <param name="moduleID">module id</param>
        List<ModelType> CreateSupportedModules(int moduleID);

        /// <summary>
        /// Create SystemConfiguration
        /// </summary>
        SystemConfiguration CreateSystemConfigurations();
    }
}
