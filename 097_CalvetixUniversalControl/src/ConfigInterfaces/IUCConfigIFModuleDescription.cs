namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides the description of a module and its sub modules
    /// </summary>
    public interface IUCConfigIFModuleDescription
    {
        /// <summary>
        /// Returns the description of the module
        /// </summary>
        IUCConfigModuleDescription ModuleDescription { get; }

        /// <summary>
        /// Returns the descriptions of the sub modules
        /// </summary>
        IUCConfigModuleDescription[] SubModuleDescriptions { get; }
    }
}
