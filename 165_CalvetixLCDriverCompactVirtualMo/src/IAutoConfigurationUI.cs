using System;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for AutoConfigurationUI class.
    /// </summary>
    public interface IAutoConfigurationUI
    {
        /// <summary>
        /// Sets the model corresponding to the input interface for the UI.
        /// The UI originates its inputs and requests individual configuration data from this model.
        /// </summary>
        /// <param name="model">The model has this interface.</param>
        void SetModel(IVirtualAutoConfigurationModel model);

        /// <summary>
        /// Collects the settings to enable validation, configuration is disallowed on invalid settings.
        /// </summary>
        /// <returns>true: valid settings, false: invalid settings</returns>
        bool ValidateSettings();

        /// <summary>
        /// Sets the read-only state for the UI. The Controls will be disabled when read-only is true.
        /// </summary>
        /// <param name="readOnly">boolean: read-only state</param>
        void SetReadOnly(bool readOnly);

        /// <summary>
        /// This method will return true if the UI elements are out of sync with the model data,
        /// in other words the settings change took place after the config data was retrieved from
        /// the model. If the object gets deleted without clearing the dirty state first, the 
        /// parent panel/screen will likely prompt the user to save/cacncel the changes.
        /// </summary>
        /// <returns>true:there exists a difference between the config data owned by the UI and the data in the model.
        /// false:the config data owned by the UI and the data in the model are identical.</returns>
        bool IsDirty();
        /// <summary>
        /// Clears the dirty state, when changes are saved to the model.
        /// </summary>
        void ClearDirty();

        /// <summary>
        /// This event will be triggered when there is a change in the user's input, which leaves the current instance out of sync with the settings used to populate it.
        /// </summary>
        event System.EventHandler DirtyEvent;
    }

}
