namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Provides the configuration of a device
    /// </summary>
    public interface IUCControlGetConfig : IUCControlIFBase
    {
        /// <summary>
        /// Returns the configuration settings
        /// </summary>
        /// <param name="xmlConfig">[out] The configuration settings</param>
        void GetConfigSettings(out string xmlConfig);
    }
}
