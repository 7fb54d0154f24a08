using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for LC module configuration models those have single model type.
    /// </summary>
    public interface IVirtualAutoConfigurationSingleModule : IVirtualAutoConfigurationModelBase, IVirtualAutoConfigurationModifyState
    {
        /// <summary>
        /// Sets the initial module information.
        /// </summary>
        /// <param name="moduleInformation">Module information.</param>
        void SetInitialModuleInformation( ModuleInformation moduleInformation );

        /// <summary>
        /// Gets the module information.
        /// </summary>
        /// <returns>Module information.</returns>
        ModuleInformation GetModuleInformation();

        /// <summary>
        /// Gets module user interface data, such as model names.
        /// </summary>
        /// <returns>Module user interface data.</returns>
        ModuleUIData GetModuleUIData();

        /// <summary>
        /// Gets available module types.
        /// </summary>
        /// <returns>List of module types.</returns>
        List<ModelType> GetAvailableModelTypes();
    }

}
