using Calvetix.GCDriver.SupportedDevices;
namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 親DLLへのアクセスインタフェース
    /// 本インタフェースを経由してDLLに情報を伝達します
    /// </summary>
    /// <notice>
    /// add removeに同期制御はかかっていません
    /// </notice>
    public interface IParentDeviceConfig
    {
        /// <summary>
        /// Add and remove carry no synchronization, so callers must serialize them themselves.
        /// </summary>
        void AddExtension(IExtensionConfig extension);
        /// <summary>
        /// Removal is keyed by DLL identifier, not by instance.
        /// </summary>
        void RemoveExtension(EDllID dllID);
    }
}
