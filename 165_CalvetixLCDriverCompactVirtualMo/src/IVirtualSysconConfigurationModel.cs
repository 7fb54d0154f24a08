using System;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for model of system controller of virtual autoconfiguration.
    /// </summary>
    public interface IVirtualSysconConfigurationModel : IVirtualAutoConfigurationSingleModule, IVirtualAutoConfigurationModelBase, IVirtualAutoConfigurationModifyState
    {
        /// <summary>
        /// Occurs when the controller type changed.
        /// </summary>
        event EventHandler ControllerTypeChanged;
        /// <summary>
        /// Checks whether the LCM data reset needed in the current configuration.
        /// </summary>
        /// <param name="modelID">Current model id.<remarks>Provided by the caller, since their are different model ids for different company's.</remarks></param>
        /// <returns>true if reset needed, false othewise.</returns>
        bool DataResetConfirmationRequired(int modelID);

        /// <summary>
        /// SysconSettings used for commiting the settings.
        /// </summary>
        SysconSettings SysconSettings { get; set; }
        /// <summary>
        /// Commits Syscon settings.
        /// </summary>
        /// <param name="settings">SysconSettings.</param>
        void CommitSysconSettings(SysconSettings settings);
    }
}
