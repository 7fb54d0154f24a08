using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for LC module configuration models those have multiple component selection support.
    /// </summary>
    public interface IVirtualAutoConfigurationMultipleModules : IVirtualAutoConfigurationModelBase, IVirtualAutoConfigurationModifyState
    {
        /// <summary>
        /// Initializes the model.
        /// </summary>
        /// <param name="maxPortNumber">Maximum number of port.</param>
        /// <param name="initialComponents">Initial components of the LC module.</param>
        void InitializeModulesSettings( int maxPortNumber, List<Component> initialComponents );

        /// <summary>
        /// Event handling for module added(moduleInfo) message.
        /// </summary>
        /// <param name="moduleInfo">Module information.</param>
        void ModuleAdded( ModuleInformation moduleInfo );

        /// <summary>
        /// Event handling for module removed(moduleInfo) message.
        /// </summary>
        /// <param name="moduleInfo">Module information.</param>
        void ModuleRemoved( ModuleInformation moduleInfo );

        /// <summary>
        /// Creates default module information.
        /// </summary>
        /// <param name="moduleID">Module ID.</param>
        /// <returns>Created module information.</returns>
        ModuleInformation CreateDefaultModuleInformation(int moduleID);

        /// <summary>
        /// Gets available LC components.
        /// </summary>
        List<Component> AvailableLCComponents { get; }

        /// <summary>
        /// Gets or sets initial LC components.
        /// </summary>
        List<Component> InitialLCComponents { get; set; }

        /// <summary>
        /// Sets the initial module list to the model.
        /// </summary>
        /// <param name="moduleList">Module information list set differ from GetModuleList() method.</param>
        void SetInitialModuleList( List<ModuleInformation> moduleList );

        /// <summary>
        /// Gets whether can add a module.
        /// </summary>
        /// <returns>true:can add module, false:can't add module.</returns>
        bool CanAddModule();

        /// <summary>
        /// Gets module information list.
        /// </summary>
        /// <returns>Module information list.</returns>
        List<ModuleInformation> GetModuleList();

        /// <summary>
        /// Gets module user interface data, such as model names.
        /// </summary>
        /// <param name="moduleInfo">Module information.</param>
        /// <returns>Module user interface data.</returns>
        ModuleUIData GetModuleUIData( ModuleInformation moduleInfo );

        /// <summary>
        /// Gets available module types.
        /// </summary>
        /// <param name="moduleID">Module ID.</param>
        /// <returns>List of module types.</returns>
        List<ModelType> GetAvailableModelTypes( int moduleID );

        /// <summary>
        /// Specifies the module information on user interface while editing.
        /// </summary>
        /// <param name="moduleInfo">Module information.</param>
        void SpecifyModuleInfoEditing( ModuleInformation moduleInfo );

    }

}
