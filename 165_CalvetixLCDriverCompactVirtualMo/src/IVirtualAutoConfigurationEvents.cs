using System;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for events in the virtual auto configuration models.
    /// </summary>
    public interface IVirtualAutoConfigurationEvents
    {
        /// <summary>
        /// Property/data changed event.
        /// </summary>
        event EventHandler DirtyEvent;

        /// <summary>
        /// Read only property changed event.
        /// </summary>
        event EventHandler ReadOnlyChanged;

        /// <summary>
        /// System controller data changed event.
        /// </summary>
        event EventHandler DataChanged;
    }

}
