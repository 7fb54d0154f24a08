namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// Interface for checking/setting dirty and read only states to the virtual auto configuration models.
    /// </summary>
    public interface IVirtualAutoConfigurationModifyState : IVirtualAutoConfigurationEvents
    {
        /// <summary>
        /// Gets a value indicating whether the property/data is changed or not.
        /// </summary>
        /// <returns>True if the property/data is changed, otherwise false.</returns>
        bool IsDirty();

        /// <summary>
        /// Clears the dirty status.
        /// </summary>
        void ClearDirty();
    
        /// <summary>
        /// Gets or sets value indicating whether the property/data can be changed or not.
        /// </summary>
        bool ReadOnly { get; set; }
    }

}
