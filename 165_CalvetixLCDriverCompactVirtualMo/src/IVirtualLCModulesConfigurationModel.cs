namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for model of LC modules of virtual autoconfiguration (several modules, each chosen from the components).
    /// </summary>
    public interface IVirtualLCModulesConfigurationModel : IVirtualAutoConfigurationMultipleModules, IVirtualAutoConfigurationModelBase, IVirtualAutoConfigurationModifyState
    {
    }
}
