namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// Read-only view of the optional settings of the CBM20A modules (OptionalSettings_CBM20A.Settings).
    /// </summary>
    public interface IOptionalSettings_CBM20A
    {
        /// <summary>
        /// Configuration from the auto configuration file of each unit is offered.
        /// </summary>
        bool OfflineAutoConfigurationEnabled { get; }
        /// <summary>
        /// Configuration from an imported virtual device file is offered.
        /// </summary>
        bool VirtualAutoConfigurationEnabled { get; }
        /// <summary>
        /// The supported virtual types, each as comma-separated enum member names.
        /// </summary>
        string SupportedVirtualSysconTypes { get; }
        string SupportedVirtualPumpTypes { get; }
        string SupportedVirtualSamplerTypes { get; }
        string SupportedVirtualOvenTypes { get; }
        string SupportedVirtualDetectorTypes { get; }
        string SupportedVirtualAnalogTypes { get; }
        string SupportedVirtualSubControllerTypes { get; }
        string SupportedVirtualPDADetectorTypes { get; }
        /// <summary>
        /// Help file names, without a path.
        /// </summary>
        string HelpFileName { get; }
        string IntegratedLCHelpFileName { get; }
        /// <summary>
        /// A fraction collector may be configured.
        /// </summary>
        bool FractionCollectorSupported { get; }
    }
}
