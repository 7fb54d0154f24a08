using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Interface which describes a module in a device.
    /// </summary>
    /// <description>
    /// This may or may not be the same as the device, depending on the module in question.
    /// </description>
    public interface IUCConfigModuleDescription
    {
        /// <summary>
        /// Returns the vendor description of the device.
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Returns the serial number of the device.
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Returns the firmware revision of the device
        /// </summary>
        string FirmwareRevision { get; }

        /// <summary>
        /// Returns the device driver ID of the device
        /// </summary>
        string ModuleID { get; }


        /// <summary>
        /// Returns the X-Analytical device driver name of the device.
        /// </summary>
        string ModuleDisplayName { get; }

        /// <summary>
        /// Returns the driver connection info.
        /// </summary>
        Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo ConnectionInfo { get; }


        /// <summary>
        /// Returns list of id/value pairs that describe the devices
        /// </summary>
        IUCKeyValueString[] AdditionalDescriptions { get; }

    }
}
