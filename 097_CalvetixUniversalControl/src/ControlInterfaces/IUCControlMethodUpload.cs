namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Uploads the method settings from the device
    /// </summary>
    public interface IUCControlMethodUpload : IUCControlIFBase
    {
        /// <summary>
        /// Uploads the method settings
        /// </summary>
        /// <param name="xmlMethod">[out] The method settings</param>
        void UploadSettings(out string xmlMethod);
    }
}
