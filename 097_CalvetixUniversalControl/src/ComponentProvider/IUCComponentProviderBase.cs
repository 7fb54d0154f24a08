using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ComponentProvider
{
    /// <summary>
    /// Interface for components provider
    /// </summary>
    public interface IUCComponentProviderBase : IUCComponentProviderBaseEvents
    {
        #region Provider Configuration calls

        /// <summary>
        /// This call begins the process of configuring all calls.  At the end of the
        /// configuration process, the call <see cref="EndConfiguration"/> will be made
        /// </summary>
        void BeginConfiguration();

        /// <summary>
        /// Sets the configuration settings for the device.  This may be called multiple times
        /// for a single device.
        /// </summary>
        /// <param name="deviceId">Id of the device configuration </param>
        /// <param name="xmlConfigSettings">Settings to send </param>
        void SetConfigSettings(int deviceId, string xmlConfigSettings);

        /// <summary>
        /// Updates the specified device with the provided configuration settings.
        /// </summary>
        /// <param name="deviceId">The device to update </param>
        /// <param name="xmlConfigSettings">New settings </param>
        void UpdateConfigSettings(int deviceId, string xmlConfigSettings);

        /// <summary>
        /// This call makes it possible for all component providers to start making
        /// calls into the unified control after the configuration data has been transmitted
        /// and analyzed.  The component provider will not be called before this is made.  However 
        /// it is possible that the component provider may be unloaded after this call and never asked to
        /// be loaded.
        /// </summary>
        void EndConfiguration();

        #endregion
    }
}
