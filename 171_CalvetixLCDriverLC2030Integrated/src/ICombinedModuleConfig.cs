using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Configuration shared by the modules of an integrated system.
    /// </summary>
    public interface ICombinedModuleConfig
    {

        /// <summary>
        /// インティグレーションコンフィグの初期化に利用
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        string GetDefaultConfigSettings(EnumIntegratedLCModel model);

        /// <summary>
        /// Set model name
        /// </summary>
        /// <param name="modelName">model name</param>
        void SetModelName(string modelName);

        /// <summary>
        /// Set serial number
        /// </summary>
        /// <param name="serialNumber">Serial number</param>
        void SetSerialNumber(string serialNumber);

        /// <summary>
        /// Set rom version
        /// </summary>
        /// <param name="romVersion">Rom version</param>
        void SetRomVersion(string romVersion);
    }
}
