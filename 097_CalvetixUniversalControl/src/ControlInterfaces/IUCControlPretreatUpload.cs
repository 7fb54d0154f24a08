namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Uploads the pretreatment settings from the device
    /// </summary>
    public interface IUCControlPretreatUpload : IUCControlIFBase
    {
        /// <summary>
        /// Uploads the pretreatment settings
        /// </summary>
        /// <param name="xmlPretreat">[out] The pretreatment settings</param>
        void UploadPretreatSettings(out string xmlPretreat);
    }
}
