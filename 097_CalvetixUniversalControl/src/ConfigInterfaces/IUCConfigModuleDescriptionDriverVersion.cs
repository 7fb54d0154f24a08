namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Interface which describes a module in a device.
    /// </summary>
    /// <description>
    /// This may or may not be the same as the device, depending on the module in question.
    /// </description>
    public interface IUCConfigModuleDescriptionDriverVersion : IUCConfigModuleDescription
    {

        /// <summary>
        /// Returns the driver version (XYZ).
        /// </summary>
        string DriverVersion { get; }
    }
}
