namespace Calvetix.UniversalControl.UI.DashboardPlugInInterfaces
{
    using Calvetix.UniversalControl.ConfigInterfaces;

    /// <summary>
    /// Device Header Information
    /// </summary>
    public interface IUCDeviceHeaderInformation
    {
        /// <summary>
        /// Device Icon
        /// </summary>
        /// <remarks>
        /// Recommended Image Format: "PNG"
        /// </remarks>
        object DeviceIcon { get;} 
       
        /// <summary>
        /// Driver Module Description
        /// </summary>
        IUCConfigModuleDescriptionDriverVersion ModuleDescription { get;}

        /// <summary>
        /// Sub Module Descriptions
        /// </summary>
        IUCConfigModuleDescriptionDriverVersion[] SubModuleDescriptions { get;}

        /// <summary>
        /// Plugin Area Visibility
        /// </summary>
        PluginAreaVisibilityEnum PluginAreaVisibility { get;set;}
    }
}
